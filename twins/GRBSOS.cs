namespace Gurobi
{
  using System;

  /// <summary>
  /// <para>Object representing an SOS constraint.</para>
  /// </summary>
  [CLSCompliant(true)]
  public class GRBSOS
  {
    private GRBModel model;
    private int num;

    /// <summary>
    /// <para>Get the IISSOS attribute of a SOS constraint object.</para>
    /// </summary>
    public int IISSOS
    {
      get { return Get(GRB.IntAttr.IISSOS); }
    }

    /// <summary>
    /// <para>Get or set the IISSOSForce attribute of a SOS constraint object.</para>
    /// </summary>
    public int IISSOSForce
    {
      get
      {
        return Get(GRB.IntAttr.IISSOSForce);
      }

      set
      {
        Set(GRB.IntAttr.IISSOSForce, value);
      }
    }
        
    /// <summary>
    /// <para>Default constructor.</para>
    /// </summary>
    public GRBSOS()
    {
      // A default-built object has no model and a negative index, so every Get and Set on it
      // throws GRBException 20001 until the library assigns real values.
      num   = -2;
      model = null;
    }

    internal GRBSOS(GRBModel m, int sos)
    {
      model = m;
      num   = sos;
    }

    /// <summary>
    /// The library can renumber this SOS constraint through this setter, for example when
    /// constraints before it are removed, so num is not fixed after construction.
    /// </summary>
    internal int index
    {
      get { return num;  } set { num = value; }
    }

    /// <summary>
    /// <para>Query the value of an integer-valued property of an SOS constraint.</para>    
    /// </summary>
    public int Get(GRB.IntAttr attr)
    {
      if (num < 0 || model == null)
	throw new GRBException(20001);
      // The third argument 3 selects the attribute class that checkattrsize expects for SOS
      // constraints; a nonzero result means the named attribute does not belong to this kind of
      // object, and the call stops before touching the native model.
      int res = GRB.checkattrsize(model, attr.ToString(), 3);
      if (res != 0)
	throw new GRBException("Not SOS attribute", res);
      int val;
      // The enum's name is passed as the attribute name, so the enum member names must match the
      // native attribute names exactly.
      res = GurobiDLL.GRBgetintattrelement(model.Cmodel, attr.ToString(), num, out val); 
      if (res != 0)
	throw new GRBException("Error at GRBSOS.Get", res);
      return val;
    }

    /// <summary>
    /// <para>Set the value of an integer-valued property of an SOS constraint.</para> 
    /// </summary>
    public void Set(GRB.IntAttr attr, int newvalue)
    {
      if (num < 0 || model == null)
	throw new GRBException(20001);
      int res = GRB.checkattrsize(model, attr.ToString(), 3);
      if (res != 0)
	throw new GRBException("Not SOS attribute", res);
      res = GurobiDLL.GRBsetintattrelement(model.Cmodel, attr.ToString(), num, newvalue);
      if (res != 0)
	throw new GRBException("Error at GRBSOS.Set", res);
      return;
    }

  } // end of class GRBSOS
} // end of namespace Gurobi 
