using System;
using System.Runtime.InteropServices;

namespace Gurobi
{
    /// <summary>
    /// <para>Class for GenConstr.</para>
    /// </summary>
    [CLSCompliant(true)]
    public class GRBGenConstr
    {
        /// <summary>
        /// <para>Default constructor.</para>
        /// </summary>
        public GRBGenConstr()
        {
            // A handle built this way has no model and a negative index, so every Get and Set on
            // it throws error 20001.
            _model = null;
            _index = -2;
        }

        /******** Methods *******/

        /// <summary>
        /// <para>Query a string attribute.</para>
        /// </summary>
        /// <param name="attr">String attribute to query</param>
        /// <returns>String attribute value</returns>
        public string Get(GRB.StringAttr attr)
        {
            // Guard shared by all accessors: the handle must be bound to a model through the
            // internal constructor and hold a non-negative index.
            if (_index < 0 || _model == null)
            {
                throw new GRBException(20001);
            }

            // Checks the attribute name against the model for attribute kind 5 before any element
            // call; a nonzero result is reported as not being a general constraint attribute.
            int error = GRB.checkattrsize(_model, attr.ToString(), 5);
            if (error != 0)
            {
                throw new GRBException("Not a general constraint attribute", error);
            }

            IntPtr vp = new IntPtr();
            // The native call fills vp with a pointer to a string owned on the native side; it is
            // only read here and never freed.
            error = GurobiDLL.GRBgetstrattrelement(_model.Cmodel, attr.ToString(), _index, out vp);
            if (error != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Get", error);
            }

            // A null pointer from the native side becomes an empty string rather than null.
            if (vp != IntPtr.Zero)
            {
                return Marshal.PtrToStringAnsi(vp);
            }
            return "";
        }

        /// <summary>
        /// <para>Query an integer attribute.</para>
        /// </summary>
        /// <param name="attr">Integer attribute to query</param>
        /// <returns>Integer attribute value</returns>
        public int Get(GRB.IntAttr attr)
        {
            if (_index < 0 || _model == null)
            {
                throw new GRBException(20001);
            }

            int error = GRB.checkattrsize(_model, attr.ToString(), 5);
            if (error != 0)
            {
                throw new GRBException("Not a general constraint attribute", error);
            }

            int val;
            // The value is written only through the out parameter, and it is read only when the
            // native call returned 0.
            error = GurobiDLL.GRBgetintattrelement(_model.Cmodel, attr.ToString(), _index, out val);
            if (error != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Get", error);
            }

            return val;
        }

        /// <summary>
        /// <para>Query an double attribute.</para>
        /// </summary>
        /// <param name="attr">Double attribute to query</param>
        /// <returns>Double attribute value</returns>
        public double Get(GRB.DoubleAttr attr)
        {
            if (_index < 0 || _model == null)
            {
                throw new GRBException(20001);
            }

            int error = GRB.checkattrsize(_model, attr.ToString(), 5);
            if (error != 0)
            {
                throw new GRBException("Not a general constraint attribute", error);
            }

            double val;
            error = GurobiDLL.GRBgetdblattrelement(_model.Cmodel, attr.ToString(), _index, out val);
            if (error != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Get", error);
            }

            return val;
        }

        /// <summary>
        /// <para>Modify a string attribute.</para>
        /// </summary>
        /// <param name="attr">String attribute to modify</param>
        /// <param name="newvalue">New attribute value</param>
        public void Set(GRB.StringAttr attr, string newvalue)
        {
            if (_index < 0 || _model == null)
            {
                throw new GRBException(20001);
            }

            int error = GRB.checkattrsize(_model, attr.ToString(), 5);
            if (error != 0)
            {
                throw new GRBException("Not a general constraint attribute", error);
            }

            // newvalue is passed through as given; whether a null string is accepted depends on
            // the native call.
            error = GurobiDLL.GRBsetstrattrelement(_model.Cmodel, attr.ToString(), _index, newvalue);
            if (error != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Set", error);
            }
        }

        /// <summary>
        /// <para>Modify an integer attribute.</para>
        /// </summary>
        /// <param name="attr">Integer attribute to modify</param>
        /// <param name="newvalue">New attribute value</param>
        public void Set(GRB.IntAttr attr, int newvalue)
        {
            if (_index < 0 || _model == null)
            {
                throw new GRBException(20001);
            }

            int error = GRB.checkattrsize(_model, attr.ToString(), 5);
            if (error != 0)
            {
                throw new GRBException("Not a general constraint attribute", error);
            }

            error = GurobiDLL.GRBsetintattrelement(_model.Cmodel, attr.ToString(), _index, newvalue);
            if (error != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Set", error);
            }
        }

        /// <summary>
        /// <para>Modify a double attribute.</para>
        /// </summary>
        /// <param name="attr">Double attribute to modify</param>
        /// <param name="newvalue">New attribute value</param>
        public void Set(GRB.DoubleAttr attr, double newvalue)
        {
            if (_index < 0 || _model == null)
            {
                throw new GRBException(20001);
            }

            int error = GRB.checkattrsize(_model, attr.ToString(), 5);
            if (error != 0)
            {
                throw new GRBException("Not a general constraint attribute", error);
            }

            error = GurobiDLL.GRBsetdblattrelement(_model.Cmodel, attr.ToString(), _index, newvalue);
            if (error != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Set", error);
            }
        }

        /// <summary>
        /// Binds the handle to a model position; the index must match the general constraint's
        /// position inside that model's native data.
        /// </summary>
        internal GRBGenConstr(GRBModel model, int index)
        {
            _model = model;
            _index = index;
        }

        /// <summary>
        /// Settable so the owning model can renumber handles; a negative value makes every later
        /// access throw 20001.
        /// </summary>
        internal int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /******** Attributes *******/

        /// <summary>
        /// <para>Name of general constraint.</para>
        /// </summary>
        public string GenConstrName
        {
            get { return Get(GRB.StringAttr.GenConstrName); }
            set { Set(GRB.StringAttr.GenConstrName, value); }
        }

        /// <summary>
        /// <para>Type of GenConstr.</para>
        /// </summary>
        public int GenConstrType
        {
            // Read-only: only a getter is exposed, so the type cannot be changed through this
            // handle.
            get { return Get(GRB.IntAttr.GenConstrType); }
        }

        /// <summary>
        /// <para>Is general constraint part of computed IIS?</para>
        /// </summary>
        public int IISGenConstr
        {
            // Read-only; the value is fetched from the model on each access.
            get { return Get(GRB.IntAttr.IISGenConstr); }
        }

        /// <summary>
        /// <para>Should IIS method force general constraint to be in/out of computed IIS?</para>
        /// </summary>
        public int IISGenConstrForce
        {
            get { return Get(GRB.IntAttr.IISGenConstrForce); }
            set { Set(GRB.IntAttr.IISGenConstrForce, value); }
        }

        /// <summary>
        /// <para>Function piecewise error.</para>
        /// </summary>
        public double FuncPieceError
        {
            get { return Get(GRB.DoubleAttr.FuncPieceError); }
            set { Set(GRB.DoubleAttr.FuncPieceError, value); }
        }

        /// <summary>
        /// <para>Function piecewise segment length.</para>
        /// </summary>
        public double FuncPieceLength
        {
            get { return Get(GRB.DoubleAttr.FuncPieceLength); }
            set { Set(GRB.DoubleAttr.FuncPieceLength, value); }
        }

        /// <summary>
        /// <para>Function piecewise error type.</para>
        /// </summary>
        public double FuncPieceRatio
        {
            get { return Get(GRB.DoubleAttr.FuncPieceRatio); }
            set { Set(GRB.DoubleAttr.FuncPieceRatio, value); }
        }

        /// <summary>
        /// <para>Function piecewise error type.</para>
        /// </summary>
        public int FuncPieces
        {
            get { return Get(GRB.IntAttr.FuncPieces); }
            set { Set(GRB.IntAttr.FuncPieces, value); }
        }

        /// <summary>
        /// <para>Function nonlinearity (only for EXPA constraint).</para>
        /// </summary>
        public int FuncNonlinear
        {
            get { return Get(GRB.IntAttr.FuncNonlinear); }
            set { Set(GRB.IntAttr.FuncNonlinear, value); }
        }

        /******* Data members *******/

        private GRBModel _model;
        /// <summary>
        /// Position in the model, or -2 while unbound.
        /// </summary>
        private int _index;
    }
}
