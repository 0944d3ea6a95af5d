/*
 * Wraps one special ordered set of a model as a model reference plus an index, and reads and
 * writes its integer attributes through the native library. Get and Set first reject a set that
 * has no model or has a negative index. They then have GRB.checkattrsize confirm the attribute
 * name against the model, and only then call the native element accessor at that index. Any
 * nonzero status from either check becomes a GRBException that carries the status.
 */
using System;

using GRBsense = System.Char;
using GRBmodel = System.IntPtr;
using GRBenv = System.IntPtr;
using size_t = System.UIntPtr;

namespace Gurobi {
  [CLSCompliant(true)]
  public class GRBSOS {
    GRBModel model;
    int num;

    // Getters and setters
    public int IISSOS {
      get { return Get(GRB.IntAttr.IISSOS); }
    }
    public int IISSOSForce {
      get { return Get(GRB.IntAttr.IISSOSForce); }
      set { Set(GRB.IntAttr.IISSOSForce, value); }
    }

    /// <summary>
    /// A set made this way starts detached with index -2, so Get and Set on it throw NOT_IN_MODEL.
    /// </summary>
    public GRBSOS() {
      num = -2;
      model = null;
    }

    internal GRBSOS(GRBModel m, int sos) {
      model = m;
      num = sos;
    }

    internal int index {
      get { return num; }
      set { num = value; }
    }

    public int Get(GRB.IntAttr attr) {
      if (num < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), 3);
      if (status != 0)
        throw new GRBException("Not SOS attribute", status);
      int intValue;
      // The enum member's name, from attr.ToString(), is the attribute name handed to the native
      // library.
      status = GurobiDLL.GRBgetintattrelement(model.Cmodel, attr.ToString(), num, out intValue);
      if (status != 0)
        throw new GRBException("Error at GRBSOS.Get", status);
      return intValue;
    }

    public void Set(GRB.IntAttr attr, int newvalue) {
      if (num < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), 3);
      if (status != 0)
        throw new GRBException("Not SOS attribute", status);
      status = GurobiDLL.GRBsetintattrelement(model.Cmodel, attr.ToString(), num, newvalue);
      if (status != 0)
        throw new GRBException("Error at GRBSOS.Set", status);
    }
  }
}
