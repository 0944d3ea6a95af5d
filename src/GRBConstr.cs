using System;
using System.Runtime.InteropServices;

namespace Gurobi
{
  /// <summary>
  /// Represents a constraint in a model.  Instances are created by
  /// <see cref="GRBModel.AddConstr(GRBLinExpr,char,double,string)">GRBModel.AddConstr</see>,
  /// or
  /// <see cref="GRBModel.AddRange(GRBLinExpr,double,double,string)">GRBModel.AddRange</see>.
  /// </summary>
  ///

[CLSCompliant(true)]
  public class GRBConstr
  {
    /// <summary>
    /// Dual value in a sifting sub-problem.  <p>
    ///
    /// Accessor function for dual value in the sub-problem resulting from
    /// bar-class iterations in sifting.
    /// </summary>
    public double BarPi
    {
      get
      { 
	return Get(GRB.DoubleAttr.BarPi);
      }
    }
    /// <summary>
    /// Dual value before crossover.  <p>
    ///
    /// Accessor function for dual value in the solution resulting from
    /// barrier iterations, but before crossover.
    /// </summary>
    public double PreCrossoverPi
    {
      get
      { 
	return Get(GRB.DoubleAttr.PreCrossoverPi);
      }
    }
    /// <summary>
    /// Constraint basis status (simplex only).  <p>
    /// 
    /// This value can be used to warm-start a later optimization run with
    /// different data.  After a model has been solved, the CBasis attribute
    /// will return the basis information for the computed optimum.  Setting
    /// CBasis for each <see cref="GRBConstr">GRBConstr</see> in a model, and
    /// calling the <see cref="GRBModel.Reset">GRBModel.Reset</see> method
    /// will restore the original basis.  Calling the
    /// <see cref="GRBModel.Update">GRBModel.Update</see> method will preserve
    /// the basis for future changes to the model.
    /// </summary>
    /// <remarks>
    /// See the Advanced Simplex section for additional information about
    /// LP basis information.
    /// </remarks>
    /// 
    public int CBasis
    {
      get
      { 
	return Get(GRB.IntAttr.CBasis);
      }
      set
      { 
	Set(GRB.IntAttr.CBasis, value);
      }
    }
    /// <summary>
    /// Constraint Name.  <p>
    /// 
    /// Accessor function for the constraint's name.
    /// </summary>
    public string ConstrName
    {
      get
      { 
	return Get(GRB.StringAttr.ConstrName);
      }
      set
      { 
	Set(GRB.StringAttr.ConstrName, value);
      }
    }
    /// <summary>
    /// Dual value for barrier warm start.  <p>
    ///
    /// Dual variable value used to warm start the barrier algorithm.  See
    /// the Barrier Warm-Start section for further details.
    /// </summary>
    public double DStart
    {
      get
      { 
	return Get(GRB.DoubleAttr.DStart);
      }
      set
      { 
	Set(GRB.DoubleAttr.DStart, value);
      }
    }
    /// <summary>
    /// Farkas proof of infeasibility.  <p>
    ///
    /// Provides a certificate of infeasibility.  Specifically, it returns a
    /// value y for which y<sup>T</sup>A &le; 0, y<sup>T</sup>b &gt; 0,
    /// y &ge; 0 (here, A is the matrix of linear constraint left-hand sides,
    /// and b is the vector of linear constraint right-hand sides).
    /// </summary>
    /// <remarks>
    /// Note that Farkas proofs only apply to continuous linear programs.
    /// </remarks>
    public double FarkasDual
    {
      get
      { 
	return Get(GRB.DoubleAttr.FarkasDual);
      }
    }
    /// <summary>
    /// Constraint membership in computed IIS.  <p>
    /// 
    /// A value of 1 indicates that the constraint is a member of the computed
    /// Irreducible Inconsistent Subsystem.  A value of 0 indicates that the
    /// current constraint does not participate in the computed IIS.
    /// </summary>
    /// <remarks>
    /// See the IIS section for a discussion of computing a minimal set of
    /// contradictory constraints.
    /// </remarks>
    public int IISConstr
    {
      get
      { 
	return Get(GRB.IntAttr.IISConstr);
      }
    }
    /// <summary>
    /// Constraint forced in IIS.  <p>
    ///
    /// A request for the constraint to be included in the computed IIS.  Not
    /// guaranteed, but a good indication.
    /// </summary>
    public int IISConstrForce
    {
      get
      { 
	return Get(GRB.IntAttr.IISConstrForce);
      }
      set
      { 
	Set(GRB.IntAttr.IISConstrForce, value);
      }
    }
    /// <summary>
    /// Lazy constraint status.  <p>
    ///
    /// A value of 1 or 2 indicates that the constraint is treated in a
    /// lazy fashion during MIP solution. A value of 1 specifies the constraint
    /// is filtered out of the initial LP relaxation and then only added to the
    /// relaxation if it is found to be violated by the current MIP solution.
    /// A value of 2 means that the constraint is also removed from the
    /// subsequent relaxation if it is found to be strongly satisfied (the
    /// precise condition is that the constraint is strictly satisfied even
    /// if the constraint's right-hand side is tightened by 10 integrality
    /// tolerances). A value of 3 is similar to lazy=1 except that the
    /// constraint is initially "enforced" even if it is not violated
    /// by the current incumbent solution.
    /// </summary>
    /// <remarks>
    ///  See the section on lazy constraints for deeper discussion.
    /// </remarks>
    public int Lazy
    {
      get
      { 
        return Get(GRB.IntAttr.Lazy);
      }
      set
      { 
        Set(GRB.IntAttr.Lazy, value);
      }
    }   
    /// <summary>
    /// Dual variable value.  <p>
    ///
    /// Accessor function for the dual value in the solution computed by
    /// the most recent optimization.
    /// </summary>
    public double Pi
    {
      get
      { 
	return Get(GRB.DoubleAttr.Pi);
      }
    }
    /// <summary>
    /// Right-hand side value.  <p>
    /// 
    /// Accessor function for the constraint's right-hand side.
    /// </summary>
    public double RHS
    {
      get
      { 
	return Get(GRB.DoubleAttr.RHS);
      }
      set
      { 
	Set(GRB.DoubleAttr.RHS, value);
      }
    }
    /// <summary>
    /// Lower limit of sensitivity range for right-hand side.  <p>
    /// 
    /// If Start is the current right-hand side, there is a provably optimal
    /// basis with RHS &ge; SARHSLow.<p>
    ///
    /// This attribute is only available after optimization for continuous
    /// models.
    /// </summary>
    public double SARHSLow
    {
      get
      { 
	return Get(GRB.DoubleAttr.SARHSLow);
      }
    }
    /// <summary>
    /// Upper limit of sensitivity range for right-hand side.  <p>
    /// 
    /// If Start is the current right-hand side, there is an optimal basis
    /// with RHS &le; SARHSUp.<p>
    ///
    /// This attribute is only available after optimization for continuous
    /// models.
    /// </summary>
    public double SARHSUp
    {
      get
      { 
	return Get(GRB.DoubleAttr.SARHSUp);
      }
    }
    /// <summary>
    /// Constraint sense.  <p>
    ///
    /// Accessor function for the constraint's sense (one of
    /// GRB.EQUAL, GRB.LESS_EQUAL, or GRB.GREATER_EQUAL).
    /// </summary>
    public char Sense
    {
      get
      { 
	return Get(GRB.CharAttr.Sense);
      }
      set
      { 
	Set(GRB.CharAttr.Sense, value);
      }
    }
    /// <summary>
    /// Constraint slack/surplus (&lt;= constraints: rhs - lhs, &gt;=
    /// constraints: lhs - rhs).  <p>
    ///
    /// Accessor function for the difference between the left- and right-hand
    /// sides in the solution computed by the most recent optimization.
    /// </summary>
    public double Slack
    {
      get
      { 
	return Get(GRB.DoubleAttr.Slack);
      }
    }
    /// <summary>
    /// Constraint user tag.  <p>
    ///
    /// A user-defined string that can be associated with a constraint.  C
    /// tags are preserved during presolve, so they can be used to store
    /// meta-data that can be accessed in a callback during the MIP solution
    /// process (and then used to customize the course of the optimization).
    /// </summary>
    public string CTag
    {
      get
      { 
	return Get(GRB.StringAttr.CTag);
      }
      set
      { 
	Set(GRB.StringAttr.CTag, value);
      }
    }
    ///
    /// <summary>
    /// Right-hand side value for scenario <i>n</i>.  <p>
    /// 
    /// Each scenario can modify the RHS value of a specific constraint. For
    /// constraints that are not modified in a scenario, the value of this
    /// attribute will be NaN. If unmodified, the value will revert to the base
    /// model's RHS value.
    /// GRB.Param.ScenarioNumber is used to choose which scenario is queried.
    /// </summary>
    public double ScenNRHS
    {
      get
      { 
	return Get(GRB.DoubleAttr.ScenNRHS);
      }
      set
      { 
        Set(GRB.DoubleAttr.ScenNRHS, value);
      }
    }
    /// <summary>
    /// Constructor for GRBConstr.
    /// </summary>
    public GRBConstr()
    {
      row_no = -2;
      model = null;
    }

    internal GRBConstr(GRBModel m, int row)
    {
      model = m;
      row_no = row;
    }

    internal int rowno
    {
      get
      { 
        return row_no;
      }
      set
      { 
        row_no = value;
      }
    }

    /// <summary>
    /// Test whether two constraint objects refer to the same actual
    /// constraint in a model.
    /// </summary>
    public bool SameAs(GRBConstr c2)
    {
      return ReferenceEquals(model, c2.model) && row_no == c2.row_no;
    }

    /// <summary>
    /// Get constraint index<p>
    ///
    /// Retrieves the index of a constraint. This method is similar to using
    /// the ConstrName attribute to query the name of the constraint, and
    /// then using the <seealso cref="GRBModel.GetConstrByName(string)">GetConstrByName method</seealso>
    /// to retrieve the corresponding
    /// <seealso cref="GRBConstr">GRBConstr object</seealso>.
    /// </summary>
    public int Index
    {
      get
      { 
        return row_no;
      }
    }
    // Queries an integer attribute of a constraint

    /// <summary>
    /// Get value of an integer-valued attribute.
    /// </summary>
    public int Get(GRB.IntAttr attr)
    {
      if (row_no < 0 || model == null)
        throw new GRBException(GRB.ERROR_NOT_IN_MODEL);

      int error = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.SENSE);
      if (error != 0)
        throw new GRBException("Not constraint attribute", error);

      int val;
      error = GurobiDLL.GRBgetintattrelement(model.Cmodel,
        attr.ToString(), row_no, out val);
      if (error != 0)
      {
        throw new GRBException("Error at GRBConstr.Get",error);
      }
      return val;
    }

    // Queries an char attribute of a constraint

    /// <summary>
    /// Get value of a character attribute.
    /// </summary>
    public char Get(GRB.CharAttr attr)
    {
      if (row_no<0 || model==null)
        throw new GRBException(GRB.ERROR_NOT_IN_MODEL);

      int error = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.SENSE);
      if (error != 0)
        throw new GRBException("Not constraint attribute", error);

      char val;
      error= GurobiDLL.GRBgetcharattrelement(model.Cmodel,
        attr.ToString(), row_no, out val);
      if (error!=0)
      {
        throw new GRBException("Error at GRBConstr.Get",error);
      }
      return val;
    }

    // Queries a double attribute of a constraint

    /// <summary>
    /// Get value of a double-valued attribute.
    /// </summary>
    public double Get(GRB.DoubleAttr attr)
    {
      if (row_no<0 || model==null)
        throw new GRBException(GRB.ERROR_NOT_IN_MODEL);

      int error = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.SENSE);
      if (error != 0)
        throw new GRBException("Not constraint attribute", error);

      double val;
      error= GurobiDLL.GRBgetdblattrelement(model.Cmodel,
        attr.ToString(), row_no, out val);
      if (error!=0)
      {
        throw new GRBException("Error at GRBConstr.Get",error);
      }
      return val;
    }

    // Queries a string attribute of a constraint

    /// <summary>
    /// Get value of a string-valued attribute.
    /// </summary>
    public string Get(GRB.StringAttr attr)
    {
      if (row_no<0 || model==null)
        throw new GRBException(GRB.ERROR_NOT_IN_MODEL);

      int error = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.SENSE);
      if (error != 0)
        throw new GRBException("Not constraint attribute", error);

      IntPtr val = IntPtr.Zero;
      error= GurobiDLL.GRBgetstrattrelement(model.Cmodel,attr.ToString(),
        row_no,out val);

      if (error!=0)
      {
        throw new GRBException("Error at GRBConstr.Get",error);
      }

      return (val == IntPtr.Zero) ? "" : Marshal.PtrToStringAnsi(val);
    }

    // Sets an integer attribute of a constraint

    /// <summary>
    /// Set value of an integer-valued attribute.
    /// </summary>
    public void Set(GRB.IntAttr attr, int newvalue)
    {
      if (row_no<0 || model==null)
        throw new GRBException(GRB.ERROR_NOT_IN_MODEL);

      int error = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.SENSE);
      if (error != 0)
        throw new GRBException("Not constraint attribute", error);

      error= GurobiDLL.GRBsetintattrelement(model.Cmodel,
        attr.ToString(),row_no,newvalue);
      if (error!=0)
      {
        throw new GRBException("Error at GRBConstr.Set",error);
      }
    }

    // Sets a char attribute of a constraint

    /// <summary>
    /// Set value of a character attribute.
    /// </summary>
    public void Set(GRB.CharAttr attr, char newvalue)
    {
      if (row_no<0 || model==null)
        throw new GRBException(GRB.ERROR_NOT_IN_MODEL);

      int error = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.SENSE);
      if (error != 0)
        throw new GRBException("Not constraint attribute", error);

      error= GurobiDLL.GRBsetcharattrelement(model.Cmodel,
        attr.ToString(),row_no,newvalue);
      if (error!=0)
      {
        throw new GRBException("Error at GRBConstr.Set",error);
      }
    }

    // Sets a double attribute of a constraint

    /// <summary>
    /// Set value of an double-valued attribute.
    /// </summary>
    public void Set(GRB.DoubleAttr attr, double newvalue)
    {
      if (row_no<0 || model==null)
        throw new GRBException(GRB.ERROR_NOT_IN_MODEL);

      int error = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.SENSE);
      if (error != 0)
        throw new GRBException("Not constraint attribute", error);

      error= GurobiDLL.GRBsetdblattrelement(model.Cmodel,
        attr.ToString(),row_no,newvalue);
      if (error!=0)
      {
        throw new GRBException("Error at GRBConstr.Set",error);
      }
    }

    // Sets a string attribute of a constraint

    /// <summary>
    /// Set value of a string-valued attribute.
    /// </summary>
    public void Set(GRB.StringAttr attr, string newvalue)
    {
      if (row_no<0 || model==null)
        throw new GRBException(GRB.ERROR_NOT_IN_MODEL);

      int error = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.SENSE);
      if (error != 0)
        throw new GRBException("Not constraint attribute", error);

      error= GurobiDLL.GRBsetstrattrelement(model.Cmodel,
        attr.ToString(),row_no,newvalue);
      if (error!=0)
      {
        throw new GRBException("Error at GRBConstr.Set",error);
      }
    }

    private GRBModel model;
    private int row_no;
  }
}
