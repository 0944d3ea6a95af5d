/*
 * Gives typed access to the attributes of one quadratic constraint in a GRBModel, located by its
 * index in that model. The named properties forward to the Get and Set overloads. Each overload
 * validates the handle, asks GRB.checkattrsize whether the attribute belongs to this constraint
 * category, then calls the matching GurobiDLL element routine on model.Cmodel. Any nonzero status
 * is rethrown as a GRBException carrying it.
 */
using System;

namespace Gurobi
{
    [CLSCompliant(true)]
    public class GRBQConstr
    {
        /// <summary>
        /// There is no setter, so IISQConstr is only read, through the int overload of Get.
        /// </summary>
        public int IISQConstr {
            get {
                return Get(GRB.IntAttr.IISQConstr);
            }
        }

        /// <summary>
        /// Settable counterpart of IISQConstr, read and written through the int Get and Set
        /// overloads.
        /// </summary>
        public int IISQConstrForce {
            get {
                return Get(GRB.IntAttr.IISQConstrForce);
            }
            set {
                Set(GRB.IntAttr.IISQConstrForce, value);
            }
        }

        public string QCName {
            get {
                return Get(GRB.StringAttr.QCName);
            }
            set {
                Set(GRB.StringAttr.QCName, value);
            }
        }

        /// <summary>
        /// Read-only, like QCSlack; only the double overload of Get is used.
        /// </summary>
        public double QCPi {
            get {
                return Get(GRB.DoubleAttr.QCPi);
            }
        }

        public double QCRHS {
            get {
                return Get(GRB.DoubleAttr.QCRHS);
            }
            set {
                Set(GRB.DoubleAttr.QCRHS, value);
            }
        }

        /// <summary>
        /// Passed as a single char through the char Get and Set overloads.
        /// </summary>
        public char QCSense {
            get {
                return Get(GRB.CharAttr.QCSense);
            }
            set {
                Set(GRB.CharAttr.QCSense, value);
            }
        }

        public double QCSlack {
            get {
                return Get(GRB.DoubleAttr.QCSlack);
            }
        }

        public string QCTag {
            get {
                return Get(GRB.StringAttr.QCTag);
            }
            set {
                Set(GRB.StringAttr.QCTag, value);
            }
        }

        //The default constructor is only included for the sake of documentation.
        //This prevents the compiler from automatically generating a default constructor.
        //
        public GRBQConstr ()
            : base ()
        {
            // A num of -2 fails the num < 0 guard in every accessor, so any Get or Set on this
            // object throws GRBException(20001) before touching the native library.
            this.num = -2;
            this.model = null;
        }

        //In addition to the default constructor, there is an internal constructor
        //used to create a GRBQConstr from a model and a nonnegative index.
        //
        internal GRBQConstr (GRBModel m, int qconstr)
            : base ()
        {
            // The index is stored unchecked; a negative value is only caught on the first
            // attribute access.
            this.model = m;
            this.num = qconstr;
        }


        /// <summary>
        /// The internal setter changes which quadratic constraint this handle addresses while
        /// keeping the same model.
        /// </summary>
        internal int index
        {
            get {
                return num;
            }
            set {
                num = value;
            }
        }

        /// <summary>
        /// Checks run in a fixed order. A null model or negative num is rejected first. Then
        /// checkattrsize runs with category argument 4, and a nonzero result means the name is not
        /// a quadratic constraint attribute. Only after both pass does the native read happen.
        /// </summary>
        public char Get (GRB.CharAttr attr)
        {
            if (num < 0 || model == null)
                throw new GRBException(20001);
            int ret = GRB.checkattrsize (model, attr.ToString (), 4);
            if (ret != 0)
                throw new GRBException("Not QConstr attribute", ret);
            // tmp is returned only after the native status is 0; otherwise the exception carries
            // that status.
            char tmp;
            ret = GurobiDLL.GRBgetcharattrelement (model.Cmodel, attr.ToString (), num, out tmp);
            if (ret != 0)
                throw new GRBException("Error at GRBQConstr.Get", ret);
            return tmp;
        }

        public int Get (GRB.IntAttr attr)
        {
            if (num < 0 || model == null)
                throw new GRBException(20001);
            int ret = GRB.checkattrsize (model, attr.ToString (), 4);
            if (ret != 0)
                throw new GRBException ("Not QConstr attribute", ret);
            int tmp;
            ret = GurobiDLL.GRBgetintattrelement (model.Cmodel, attr.ToString (), num, out tmp);
            if (ret != 0)
                throw new GRBException ("Error at GRBQConstr.Get", ret);
            return tmp;
        }

        public double Get (GRB.DoubleAttr attr)
        {
            if (num < 0 || model == null)
                throw new GRBException(20001);
            int ret = GRB.checkattrsize (model, attr.ToString (), 4);
            if (ret != 0)
                throw new GRBException ("Not QConstr attribute", ret);
            double tmp;
            ret = GurobiDLL.GRBgetdblattrelement (model.Cmodel, attr.ToString (), num, out tmp);
            if (ret != 0)
                throw new GRBException ("Error at GRBQConstr.Get", ret);
            return tmp;
        }

        /// <summary>
        /// A successful call that yields a null pointer gives an empty string rather than null.
        /// Otherwise the text is decoded with Marshal.PtrToStringAnsi.
        /// </summary>
        public string Get (GRB.StringAttr attr)
        {
            if (num < 0 || model == null)
                throw new GRBException(20001);
            int ret = GRB.checkattrsize (model, attr.ToString (), 4);
            if (ret != 0)
                throw new GRBException ("Not QConstr attribute", ret);
            IntPtr tmp = IntPtr.Zero;
            ret = GurobiDLL.GRBgetstrattrelement (model.Cmodel, attr.ToString (), num, out tmp);
            if (ret != 0)
                throw new GRBException("Error at GRBQConstr.Get", ret);
            if (tmp != IntPtr.Zero)
            {
                return System.Runtime.InteropServices.Marshal.PtrToStringAnsi (tmp);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Setters share the getters' validation, so an unbound handle or an attribute of another
        /// category throws before any write is attempted.
        /// </summary>
        public void Set (GRB.CharAttr attr, char newvalue)
        {
            if (num < 0 || model == null)
                throw new GRBException(20001);
            int ret = GRB.checkattrsize (model, attr.ToString (), 4);
            if (ret != 0)
                throw new GRBException ("Not QConstr attribute", ret);
            ret = GurobiDLL.GRBsetcharattrelement (model.Cmodel, attr.ToString (), num, newvalue);
            if (ret != 0)
                throw new GRBException ("Error at GRBQConstr.Set", ret);
        }

        public void Set (GRB.IntAttr attr, int newvalue)
        {
            if (num < 0 || model == null)
                throw new GRBException(20001);
            int ret = GRB.checkattrsize (model, attr.ToString (), 4);
            if (ret != 0)
                throw new GRBException ("Not QConstr attribute", ret);
            ret = GurobiDLL.GRBsetintattrelement (model.Cmodel, attr.ToString (), num, newvalue);
            if (ret != 0)
                throw new GRBException ("Error at GRBQConstr.Set", ret);
        }

        public void Set (GRB.DoubleAttr attr, double newvalue)
        {
            if (num < 0 || model == null)
                throw new GRBException(20001);
            int ret = GRB.checkattrsize (model, attr.ToString (), 4);
            if (ret != 0)
                throw new GRBException ("Not QConstr attribute", ret);
            ret = GurobiDLL.GRBsetdblattrelement (model.Cmodel, attr.ToString (), num, newvalue);
            if (ret != 0)
                throw new GRBException ("Error at GRBQConstr.Set", ret);
        }

        /// <summary>
        /// As in every accessor, the attribute key sent to the native routine is the enum member's
        /// name produced by attr.ToString().
        /// </summary>
        public void Set (GRB.StringAttr attr, string newvalue)
        {
            if (num < 0 || model == null)
                throw new GRBException(20001);
            int ret = GRB.checkattrsize (model, attr.ToString (), 4);
            if (ret != 0)
                throw new GRBException ("Not QConstr attribute", ret);
            ret = GurobiDLL.GRBsetstrattrelement (model.Cmodel, attr.ToString (), num, newvalue);
            if (ret != 0)
                throw new GRBException ("Error at GRBQConstr.Set", ret);
        }

        //The class has two private member variables: the parent model, and the index
        //identifying the quadratic constraint uniquely relative to that model.
        //
        private GRBModel model;
        /// <summary>
        /// num is also exposed as the internal index property, and model supplies Cmodel for every
        /// native call.
        /// </summary>
        private int num;
    }
}
