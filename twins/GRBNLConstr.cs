/*
 * Gives typed access to the attributes of one nonlinear constraint held in a GRBModel, addressed
 * by its position in that model. Every named property forwards to one of the Get or Set overloads.
 * Each overload runs the same three steps: reject a handle with no model or a negative index, ask
 * GRB.checkattrsize whether the attribute name belongs to this constraint category, then call the
 * matching GurobiDLL element routine on the model's native handle. A nonzero status from either
 * call is rethrown as a GRBException carrying that status.
 */
using System;

namespace Gurobi
{
    [CLSCompliant(true)]
    public class GRBNLConstr
    {
        /// <summary>
        /// Read-only because there is no setter; the value can only be queried through
        /// Get(GRB.IntAttr).
        /// </summary>
        public int IISNLConstr {
            get {
                return Get(GRB.IntAttr.IISNLConstr);
            }
        }

        /// <summary>
        /// Unlike IISNLConstr this property has a setter, which writes through Set(GRB.IntAttr) and
        /// fails the same way when the handle is unbound.
        /// </summary>
        public int IISNLConstrForce {
            get {
                return Get(GRB.IntAttr.IISNLConstrForce);
            }
            set {
                Set(GRB.IntAttr.IISNLConstrForce, value);
            }
        }

        public string NLCName {
            get {
                return Get(GRB.StringAttr.NLCName);
            }
            set {
                Set(GRB.StringAttr.NLCName, value);
            }
        }

        public double NLCRHS {
            get {
                return Get(GRB.DoubleAttr.NLCRHS);
            }
            set {
                Set(GRB.DoubleAttr.NLCRHS, value);
            }
        }

        public char NLCSense {
            get {
                return Get(GRB.CharAttr.NLCSense);
            }
            set {
                Set(GRB.CharAttr.NLCSense, value);
            }
        }

        /// <summary>
        /// Read-only like IISNLConstr; the double overload of Get fetches it.
        /// </summary>
        public double NLCSlack {
            get {
                return Get(GRB.DoubleAttr.NLCSlack);
            }
        }

        public string NLCTag {
            get {
                return Get(GRB.StringAttr.NLCTag);
            }
            set {
                Set(GRB.StringAttr.NLCTag, value);
            }
        }

        /// <summary>
        /// Index -2 and a null model make every Get and Set throw GRBException(20001) before any
        /// native call. Nothing in this class later assigns _model, so an object built here cannot
        /// read or write attributes.
        /// </summary>
        public GRBNLConstr ()
            : base ()
        {
            _model = null;
            _index = -2;
        }

        /// <summary>
        /// Stores the model and index as given with no range check, so a negative index only
        /// surfaces later as GRBException(20001) on the first attribute access.
        /// </summary>
        internal GRBNLConstr (GRBModel model, int index)
            : base ()
        {
            _model = model;
            _index = index;
        }

        /// <summary>
        /// The internal setter lets code in the same assembly repoint this handle at another
        /// element of the same model without allocating a new object.
        /// </summary>
        internal int index {
            get {
                return _index;
            }
            set {
                _index = value;
            }
        }

        /// <summary>
        /// The enum value's name from attr.ToString() is the attribute key passed both to the
        /// category check and to the native call. A nonzero result from checkattrsize, called with
        /// category argument 6, is reported as not a nonlinear constraint attribute, and the native
        /// routine is never reached.
        /// </summary>
        public int Get (GRB.IntAttr attr) {
            if (_index < 0 || _model == null) {
                throw new GRBException(20001);
            }
            int ret = GRB.checkattrsize (_model, attr.ToString (), 6);
            if (ret != 0) {
                throw new GRBException ("Not a nonlinear constraint attribute", ret);
            }
            // tmp is returned only when the native call reports status 0.
            int tmp;
            ret = GurobiDLL.GRBgetintattrelement(_model.Cmodel, attr.ToString (), _index, out tmp);
            if (ret != 0) {
                throw new GRBException ("Error at GRBNLConstr.Get", ret);
            }
            return tmp;
        }

        public char Get (GRB.CharAttr attr) {
            if (_index < 0 || _model == null) {
                throw new GRBException(20001);
            }
            int ret = GRB.checkattrsize (_model, attr.ToString (), 6);
            if (ret != 0) {
                throw new GRBException ("Not a nonlinear constraint attribute", ret);
            }
            char tmp;
            ret = GurobiDLL.GRBgetcharattrelement (_model.Cmodel, attr.ToString (), _index, out tmp);
            if (ret != 0) {
                throw new GRBException ("Error at GRBNLConstr.Get", ret);
            }
            return tmp;
        }


        public double Get (GRB.DoubleAttr attr) {
            if (_index < 0 || _model == null) {
                throw new GRBException(20001);
            }
            int ret = GRB.checkattrsize (_model, attr.ToString (), 6);
            if (ret != 0) {
                throw new GRBException ("Not a nonlinear constraint attribute", ret);
            }
            double tmp;
            ret = GurobiDLL.GRBgetdblattrelement (_model.Cmodel, attr.ToString (), _index, out tmp);
            if (ret != 0) {
                throw new GRBException ("Error at GRBNLConstr.Get", ret);
            }
            return tmp;
        }

        /// <summary>
        /// Returns an empty string, not null, when the native call succeeds but yields a null
        /// pointer. Otherwise the bytes at the pointer are decoded with Marshal.PtrToStringAnsi.
        /// </summary>
        public String Get (GRB.StringAttr attr) {
            if (_index < 0 || _model == null) {
                throw new GRBException(20001);
            }
            int ret = GRB.checkattrsize (_model, attr.ToString (), 6);
            if (ret != 0) {
                throw new GRBException ("Not a nonlinear constraint attribute", ret);
            }
            IntPtr tmp = IntPtr.Zero;
            ret = GurobiDLL.GRBgetstrattrelement (_model.Cmodel, attr.ToString (), _index, out tmp);
            if (ret != 0) {
                throw new GRBException ("Error at GRBNLConstr.Get", ret);
            }
            if (tmp != IntPtr.Zero) {
                return System.Runtime.InteropServices.Marshal.PtrToStringAnsi (tmp);
            } else {
                return "";
            }
        }

        /// <summary>
        /// Writes follow the same validation order as reads, so an invalid handle or an attribute
        /// of the wrong category throws before the model is touched.
        /// </summary>
        public void Set (GRB.IntAttr attr, int newvalue) {
            if (_index < 0 || _model == null) {
                throw new GRBException(20001);
            }
            int ret = GRB.checkattrsize (_model, attr.ToString (), 6);
            if (ret != 0) {
                throw new GRBException ("Not a nonlinear constraint attribute", ret);
            }
            ret = GurobiDLL.GRBsetintattrelement (_model.Cmodel, attr.ToString (), _index, newvalue);
            if (ret != 0) {
                throw new GRBException ("Error at GRBNLConstr.Set", ret);
            }
        }

        public void Set (GRB.CharAttr attr, char newvalue) {
            if (_index < 0 || _model == null) {
                throw new GRBException(20001);
            }
            int ret = GRB.checkattrsize (_model, attr.ToString (), 6);
            if (ret != 0) {
                throw new GRBException ("Not a nonlinear constraint attribute", ret);
            }
            ret = GurobiDLL.GRBsetcharattrelement (_model.Cmodel, attr.ToString (), _index, newvalue);
            if (ret != 0) {
                throw new GRBException ("Error at GRBNLConstr.Set", ret);
            }
        }

        public void Set (GRB.DoubleAttr attr, double newvalue) {
            if (_index < 0 || _model == null) {
                throw new GRBException(20001);
            }
            int ret = GRB.checkattrsize (_model, attr.ToString (), 6);
            if (ret != 0) {
                throw new GRBException ("Not a nonlinear constraint attribute", ret);
            }
            ret = GurobiDLL.GRBsetdblattrelement (_model.Cmodel, attr.ToString (), _index, newvalue);
            if (ret != 0) {
                throw new GRBException ("Error at GRBNLConstr.Set", ret);
            }
        }

        public void Set (GRB.StringAttr attr, String newvalue) {
            if (_index < 0 || _model == null) {
                throw new GRBException(20001);
            }
            int ret = GRB.checkattrsize (_model, attr.ToString (), 6);
            if (ret != 0) {
                throw new GRBException ("Not a nonlinear constraint attribute", ret);
            }
            ret = GurobiDLL.GRBsetstrattrelement (_model.Cmodel, attr.ToString (), _index, newvalue);
            if (ret != 0) {
                throw new GRBException ("Error at GRBNLConstr.Set", ret);
            }
        }


        /// <summary>
        /// _model supplies the native Cmodel handle for every call and _index is the element
        /// position; both are checked together at the top of each accessor.
        /// </summary>
        private GRBModel _model;
        private int _index;
    }
}
