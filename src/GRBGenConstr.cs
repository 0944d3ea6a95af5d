/*
 * Represents one general constraint of a model as an object whose named properties read and write
 * solver attributes. Each property forwards to a typed Get or Set overload. That overload first
 * requires the object to be attached to a model with a non-negative index. It then checks through
 * GRB.checkattrsize that the attribute applies to general constraints, and finally calls the
 * native element accessor for that index, keyed by the attribute's enum name. Any nonzero native
 * status becomes a GRBException carrying that status.
 */
using System;
using System.Runtime.InteropServices;

namespace Gurobi
{
    [System.CLSCompliant(true)]
    public class GRBGenConstr
    {
        /// <summary>
        /// Properties with a setter forward to Set. Getter-only ones such as GenConstrType and
        /// IISGenConstr expose attributes this wrapper only reads.
        /// </summary>
        public string GenConstrName
        {
            get { return Get(GRB.StringAttr.GenConstrName); }
            set { Set(GRB.StringAttr.GenConstrName, value); }
        }
        public int GenConstrType
        {
            get { return Get(GRB.IntAttr.GenConstrType); }
        }
        public int IISGenConstr
        {
            get { return Get(GRB.IntAttr.IISGenConstr); }
        }
        public int IISGenConstrForce
        {
            get { return Get(GRB.IntAttr.IISGenConstrForce); }
            set { Set(GRB.IntAttr.IISGenConstrForce, value); }
        }
        public double FuncPieceError
        {
            get { return Get(GRB.DoubleAttr.FuncPieceError); }
            set { Set(GRB.DoubleAttr.FuncPieceError, value); }
        }
        public double FuncPieceLength
        {
            get { return Get(GRB.DoubleAttr.FuncPieceLength); }
            set { Set(GRB.DoubleAttr.FuncPieceLength, value); }
        }
        public double FuncPieceRatio
        {
            get { return Get(GRB.DoubleAttr.FuncPieceRatio); }
            set { Set(GRB.DoubleAttr.FuncPieceRatio, value); }
        }
        public int FuncPieces
        {
            get { return Get(GRB.IntAttr.FuncPieces); }
            set { Set(GRB.IntAttr.FuncPieces, value); }
        }
        public int FuncNonlinear
        {
            get { return Get(GRB.IntAttr.FuncNonlinear); }
            set { Set(GRB.IntAttr.FuncNonlinear, value); }
        }

        /// <summary>
        /// Constructors
        /// </summary>
        public GRBGenConstr()
        {
            _model = null;
            // A negative index marks the object as unattached, so every Get or Set on a
            // default-constructed instance throws NOT_IN_MODEL before any native call.
            _index = -2;
        }

        /// <summary>
        /// Used within the assembly to bind the wrapper to a model and to the constraint's position
        /// in it.
        /// </summary>
        internal GRBGenConstr(GRBModel model, int index)
        {
            _model = model;
            _index = index;
        }

        /// <summary>
        /// The internal setter lets assembly code renumber or detach the wrapper; any value below 0
        /// makes later attribute calls throw NOT_IN_MODEL.
        /// </summary>
        internal int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Attribute methods.
        /// </summary>
        public string Get(GRB.StringAttr attr)
        {
            // The attachment check runs first, so a detached object fails without reaching the
            // native library.
            if (_index < 0 || _model == null)
                throw new GRBException(GRB.Error.NOT_IN_MODEL);

            // attr.ToString() yields the enum member name, so GRB.StringAttr.GenConstrName becomes
            // "GenConstrName", which is the key passed to the native layer. A nonzero status here
            // is reported as the attribute not belonging to general constraints.
            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.GENCONSTRTYPE);
            if (status != 0)
            {
                throw new GRBException("Not a general constraint attribute", status);
            }

            // The native call hands back a pointer to the string, which is then copied into a
            // managed string with ANSI decoding.
            IntPtr valP = IntPtr.Zero;
            status = GurobiDLL.GRBgetstrattrelement(_model.Cmodel, attr.ToString(), _index, out valP);
            if (status != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Get", status);
            }

            // A null pointer is returned as the empty string rather than null.
            if (valP != IntPtr.Zero)
                return Marshal.PtrToStringAnsi(valP);
            else
                return "";
        }

        public int Get(GRB.IntAttr attr)
        {
            if (_index < 0 || _model == null)
                throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.GENCONSTRTYPE);
            if (status != 0)
            {
                throw new GRBException("Not a general constraint attribute", status);
            }

            int v = 0;
            // The value arrives through the out parameter and is returned only when the status is
            // 0.
            status = GurobiDLL.GRBgetintattrelement(_model.Cmodel, attr.ToString(), _index, out v);
            if (status != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Get", status);
            }

            return v;
        }

        public double Get(GRB.DoubleAttr attr)
        {
            if (_index < 0 || _model == null)
                throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.GENCONSTRTYPE);
            if (status != 0)
            {
                throw new GRBException("Not a general constraint attribute", status);
            }

            double v = 0;
            status = GurobiDLL.GRBgetdblattrelement(_model.Cmodel, attr.ToString(), _index, out v);
            if (status != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Get", status);
            }

            return v;
        }

        public void Set(GRB.StringAttr attr, string newvalue)
        {
            if (_index < 0 || _model == null)
                throw new GRBException(GRB.Error.NOT_IN_MODEL);

            // Setting repeats the same attachment and attribute checks as Get before the native
            // write, and a failed write throws with the native status.
            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.GENCONSTRTYPE);
            if (status != 0)
            {
                throw new GRBException("Not a general constraint attribute", status);
            }

            status = GurobiDLL.GRBsetstrattrelement(_model.Cmodel, attr.ToString(), _index, newvalue);

            if (status != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Set", status);
            }
        }

        public void Set(GRB.IntAttr attr, int newvalue)
        {
            if (_index < 0 || _model == null)
                throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.GENCONSTRTYPE);
            if (status != 0)
            {
                throw new GRBException("Not a general constraint attribute", status);
            }

            status = GurobiDLL.GRBsetintattrelement(_model.Cmodel, attr.ToString(), _index, newvalue);

            if (status != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Set", status);
            }
        }

        public void Set(GRB.DoubleAttr attr, double newvalue)
        {
            if (_index < 0 || _model == null)
                throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.GENCONSTRTYPE);
            if (status != 0)
            {
                throw new GRBException("Not a general constraint attribute", status);
            }

            status = GurobiDLL.GRBsetdblattrelement(_model.Cmodel, attr.ToString(), _index, newvalue);

            if (status != 0)
            {
                throw new GRBException("Error at GRBGenConstr.Set", status);
            }
        }

        /// <summary>
        /// _model and _index together identify the constraint. Both must be valid, with a non-null
        /// model and an index of at least 0, for any attribute access.
        /// </summary>
        private GRBModel _model;
        private int _index;
    }
}
