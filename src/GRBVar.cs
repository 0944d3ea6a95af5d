/*
 * Represents one column of a model as a model reference plus a column index, and exposes that
 * column's attributes and arithmetic. Typed properties forward to the Get and Set overloads. Those
 * check that the variable is attached, validate the attribute name, then call the native element
 * accessor for that column. Arithmetic operators build linear, quadratic or nonlinear expression
 * objects. The comparison operators package the difference of both sides, together with a sense,
 * into a GRBTempConstr.
 */
using System;
using System.Runtime.InteropServices;

namespace Gurobi {
  [CLSCompliant(true)]
  public class GRBVar {
    // Constructors

    private GRBModel model;
    /// <summary>
    /// Column index in the model; a negative value marks a variable that belongs to no model.
    /// </summary>
    private int col_no;

    /// <summary>
    /// Creates a detached variable with index -2 and no model, so every Get or Set on it throws
    /// NOT_IN_MODEL.
    /// </summary>
    public GRBVar() {
      col_no = -2;
      model = null;
    }

    // Constructor from GRBModel

    internal GRBVar(GRBModel m, int col) {
      // Binds this wrapper to column col of model m; every attribute call uses that model's native
      // handle and this index.
      model = m;
      col_no = col;
    }

    // Getters and setters
    public double BarX {
      // Each property forwards to the Get or Set overload for its attribute type, and properties
      // without a setter cannot be assigned. Any access throws a GRBException when the variable is
      // detached or the native call fails.
      get { return Get(GRB.DoubleAttr.BarX); }
    }
    public double PreCrossoverX {
      get { return Get(GRB.DoubleAttr.PreCrossoverX); }
    }
    public int BranchPriority {
      get { return Get(GRB.IntAttr.BranchPriority); }
      set { Set(GRB.IntAttr.BranchPriority, value); }
    }
    public int IISLB {
      get { return Get(GRB.IntAttr.IISLB); }
    }
    public int IISUB {
      get { return Get(GRB.IntAttr.IISUB); }
    }
    public int IISLBForce {
      get { return Get(GRB.IntAttr.IISLBForce); }
      set { Set(GRB.IntAttr.IISLBForce, value); }
    }
    public int IISUBForce {
      get { return Get(GRB.IntAttr.IISUBForce); }
      set { Set(GRB.IntAttr.IISUBForce, value); }
    }
    public double LB {
      get { return Get(GRB.DoubleAttr.LB); }
      set { Set(GRB.DoubleAttr.LB, value); }
    }
    public double Obj {
      get { return Get(GRB.DoubleAttr.Obj); }
      set { Set(GRB.DoubleAttr.Obj, value); }
    }
    public double ObjN {
      get { return Get(GRB.DoubleAttr.ObjN); }
      set { Set(GRB.DoubleAttr.ObjN, value); }
    }
    public int Partition {
      get { return Get(GRB.IntAttr.Partition); }
      set { Set(GRB.IntAttr.Partition, value); }
    }
    public int PoolIgnore {
      get { return Get(GRB.IntAttr.PoolIgnore); }
      set { Set(GRB.IntAttr.PoolIgnore, value); }
    }
    public double PStart {
      get { return Get(GRB.DoubleAttr.PStart); }
      set { Set(GRB.DoubleAttr.PStart, value); }
    }
    public int PWLObjCvx {
      get { return Get(GRB.IntAttr.PWLObjCvx); }
    }
    public double PreFixVal {
      get { return Get(GRB.DoubleAttr.PreFixVal); }
    }
    public double RC {
      get { return Get(GRB.DoubleAttr.RC); }
    }
    public double SALBLow {
      get { return Get(GRB.DoubleAttr.SALBLow); }
    }
    public double SALBUp {
      get { return Get(GRB.DoubleAttr.SALBUp); }
    }
    public double SAObjLow {
      get { return Get(GRB.DoubleAttr.SAObjLow); }
    }
    public double SAObjUp {
      get { return Get(GRB.DoubleAttr.SAObjUp); }
    }
    public double SAUBLow {
      get { return Get(GRB.DoubleAttr.SAUBLow); }
    }
    public double SAUBUp {
      get { return Get(GRB.DoubleAttr.SAUBUp); }
    }
    public double ScenNLB {
      get { return Get(GRB.DoubleAttr.ScenNLB); }
      set { Set(GRB.DoubleAttr.ScenNLB, value); }
    }
    public double ScenNUB {
      get { return Get(GRB.DoubleAttr.ScenNUB); }
      set { Set(GRB.DoubleAttr.ScenNUB, value); }
    }
    public double ScenNObj {
      get { return Get(GRB.DoubleAttr.ScenNObj); }
      set { Set(GRB.DoubleAttr.ScenNObj, value); }
    }
    public double ScenNX {
      get { return Get(GRB.DoubleAttr.ScenNX); }
    }
    public double Start {
      get { return Get(GRB.DoubleAttr.Start); }
      set { Set(GRB.DoubleAttr.Start, value); }
    }
    public double UB {
      get { return Get(GRB.DoubleAttr.UB); }
      set { Set(GRB.DoubleAttr.UB, value); }
    }
    public double UnbdRay {
      get { return Get(GRB.DoubleAttr.UnbdRay); }
    }
    public int VBasis {
      get { return Get(GRB.IntAttr.VBasis); }
      set { Set(GRB.IntAttr.VBasis, value); }
    }
    public char VType {
      get { return Get(GRB.CharAttr.VType); }
      set { Set(GRB.CharAttr.VType, value); }
    }
    public int VarHintPri {
      get { return Get(GRB.IntAttr.VarHintPri); }
      set { Set(GRB.IntAttr.VarHintPri, value); }
    }
    public double VarHintVal {
      get { return Get(GRB.DoubleAttr.VarHintVal); }
      set { Set(GRB.DoubleAttr.VarHintVal, value); }
    }
    /// <summary>
    /// Reading a string attribute returns an empty string, not null, when the native library
    /// returns no string.
    /// </summary>
    public string VarName {
      get { return Get(GRB.StringAttr.VarName); }
      set { Set(GRB.StringAttr.VarName, value); }
    }
    public int VarPreStat {
      get { return Get(GRB.IntAttr.VarPreStat); }
      set { Set(GRB.IntAttr.VarPreStat, value); }
    }
    public double X {
      get { return Get(GRB.DoubleAttr.X); }
    }
    public double PoolNX {
      get { return Get(GRB.DoubleAttr.PoolNX); }
    }
    public double Xn {
      get { return Get(GRB.DoubleAttr.Xn); }
    }
    public string VTag {
      get { return Get(GRB.StringAttr.VTag); }
      set { Set(GRB.StringAttr.VTag, value); }
    }

    // Operator overloads

    public static GRBLinExpr operator +(GRBVar x, GRBVar y) {
      // Casting x to GRBLinExpr first hands the sum to linear-expression addition; without the
      // cast this operator would call itself.
      return (GRBLinExpr)x + y;
    }

    public static GRBLinExpr operator +(double a, GRBVar x) {
      // Both operands are converted to linear expressions before adding, so 3 + x becomes a linear
      // expression holding x and the constant 3.
      return (GRBLinExpr)x + (GRBLinExpr)a;
    }

    public static GRBLinExpr operator +(GRBVar x, double a) {
      // Need argument evaluation to be order-independent
      return a + x;
    }

    public static GRBLinExpr operator -(GRBVar x, GRBVar y) {
      // Subtraction becomes addition of the negation via the unary minus below, so x - y is x +
      // (-1.0)·y.
      return x + -y;
    }

    public static GRBLinExpr operator -(double a, GRBVar x) {
      return (GRBLinExpr)a + -x;
    }

    public static GRBLinExpr operator -(GRBVar x, double a) {
      // Here -a is a double, so this resolves to the variable-plus-double operator: x - 2 becomes
      // x + (-2).
      return x + -a;
    }

    // Unary minus
    public static GRBLinExpr operator -(GRBVar x) {
      // Goes through the double-times-variable operator, so -x is a one-term linear expression
      // with coefficient -1.
      return -1.0 * x;
    }

    /// <summary>
    /// Both orders of scalar multiplication build the same one-term expression; 2.5 * x and x * 2.5
    /// both give coefficient 2.5.
    /// </summary>
    public static GRBLinExpr operator *(double a, GRBVar x) {
      // Keep arguments in order!
      return new GRBLinExpr(x, a);
    }

    public static GRBLinExpr operator *(GRBVar x, double a) {
      // Keep arguments in order!
      return new GRBLinExpr(x, a);
    }

    /// <summary>
    /// Division by a constant is stored as multiplication by its reciprocal, so x / 4 gives
    /// coefficient 0.25.
    /// </summary>
    public static GRBLinExpr operator /(GRBVar x, double a) {
      // Keep arguments in order!
      return new GRBLinExpr(x, 1 / a);
    }

    /// <summary>
    /// A variable in the denominator cannot be expressed in linear or quadratic form, so both sides
    /// are converted to nonlinear expressions and divided there.
    /// </summary>
    public static GRBNLExpr operator /(GRBVar var1, GRBVar var2)
    {
      return GRBNLExpr.FromVar(var1) / (GRBNLExpr)var2;
    }

    public static GRBNLExpr operator /(GRBVar var, GRBLinExpr expr)
    {
      return GRBNLExpr.FromVar(var) / (GRBNLExpr)expr;
    }

    public static GRBNLExpr operator /(GRBVar var, GRBQuadExpr expr) {
      return GRBNLExpr.FromVar(var) / (GRBNLExpr)expr;
    }

    public static GRBNLExpr operator /(double a, GRBVar var) {
      return (GRBNLExpr)a / GRBNLExpr.FromVar(var);
    }

    public static GRBQuadExpr operator *(GRBVar var1, GRBVar var2) {
      // Scaling var1 by 1.0 turns it into a linear expression, so the operator for a linear
      // expression times a variable forms the product; a plain var1 * var2 here would recurse into
      // this operator.
      return 1.0 * var1 * var2;
    }

    /// <summary>
    /// Every comparison operator stores left minus right, cast to a quadratic expression, and only
    /// the sense differs. For example, x &lt;= 5 stores x - 5 with LESS_EQUAL, and 5 &lt;= y stores
    /// 5 - y.
    /// </summary>
    public static GRBTempConstr operator <=(GRBVar x, double rhs) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(x - rhs);
      result.sense = GRB.LESS_EQUAL;
      return result;
    }

    public static GRBTempConstr operator <=(double lhs, GRBVar y) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(lhs - y);
      result.sense = GRB.LESS_EQUAL;
      return result;
    }

    public static GRBTempConstr operator <=(GRBVar x, GRBVar y) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(x - y);
      result.sense = GRB.LESS_EQUAL;
      return result;
    }

    public static GRBTempConstr operator >=(GRBVar x, double rhs) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(x - rhs);
      result.sense = GRB.GREATER_EQUAL;
      return result;
    }

    public static GRBTempConstr operator >=(double lhs, GRBVar y) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(lhs - y);
      result.sense = GRB.GREATER_EQUAL;
      return result;
    }

    public static GRBTempConstr operator >=(GRBVar x, GRBVar y) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(x - y);
      result.sense = GRB.GREATER_EQUAL;
      return result;
    }

    /// <summary>
    /// Because == builds an equality constraint, it never tests whether two wrappers are the same
    /// variable; use SameAs for that.
    /// </summary>
    public static GRBTempConstr operator ==(GRBVar x, double rhs) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(x - rhs);
      result.sense = GRB.EQUAL;
      return result;
    }

    public static GRBTempConstr operator ==(double lhs, GRBVar y) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(lhs - y);
      result.sense = GRB.EQUAL;
      return result;
    }

    public static GRBTempConstr operator ==(GRBVar x, GRBVar y) {
      GRBTempConstr result = new GRBTempConstr();
      result.expr = (GRBQuadExpr)(x - y);
      result.sense = GRB.EQUAL;
      return result;
    }

    /// <summary>
    /// C# requires != to be declared alongside ==, and every != overload here throws
    /// InvalidOperationException, so no not-equal constraint can be built.
    /// </summary>
    public static GRBTempConstr operator !=(GRBVar x, double rhs)
    {
      throw new System.InvalidOperationException();
    }

    public static GRBTempConstr operator !=(double lhs, GRBVar y)
    {
      throw new System.InvalidOperationException();
    }

    public static GRBTempConstr operator !=(GRBVar x, GRBVar y)
    {
      throw new System.InvalidOperationException();
    }

    // Private getters and setters
    internal int colno {
      // Internal read-write access to the column index; changing it changes which column every
      // later Get and Set touches.
      get { return col_no; }
      set { col_no = value; }
    }

    // Public methods
    public bool SameAs(GRBVar v2) {
      // Two wrappers match when they hold the same model object and the same column, even if they
      // are distinct GRBVar objects. Two variables made with the parameterless constructor also
      // match, since both have a null model and index -2.
      return (model == v2.model) && (col_no == v2.col_no);
    }

    public GRBNLExpr nl {
      // Each read calls GRBNLExpr.FromVar on this variable, for places that need a nonlinear
      // operand.
      get { return GRBNLExpr.FromVar(this); }
    }

    public int Index {
      // Read-only view of the column index; it is -2 for a variable made with the parameterless
      // constructor.
      get {return col_no;}
    }
    /// <summary>
    /// Each typed Get and Set follows the same three steps. It rejects a detached variable with
    /// NOT_IN_MODEL. It passes the enum name and (int)GRB.Char_Attr.VTYPE to checkattrsize. It then
    /// calls the native element accessor for column col_no. A nonzero status from the last two
    /// steps becomes a GRBException carrying that status.
    /// </summary>
    public int Get(GRB.IntAttr attr) {
      if (col_no < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.VTYPE);
      if (status != 0)
        throw new GRBException("Not variable attribute", status);
      int intValue;
      status = GurobiDLL.GRBgetintattrelement(model.Cmodel, attr.ToString(), col_no, out intValue);
      if (status != 0)
        throw new GRBException("Error at GRBVar.Get", status);
      return intValue;
    }

    public char Get(GRB.CharAttr attr) {
      if (col_no < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.VTYPE);
      if (status != 0)
        throw new GRBException("Not variable attribute", status);
      char charValue;
      status = GurobiDLL.GRBgetcharattrelement(model.Cmodel, attr.ToString(), col_no, out charValue);
      if (status != 0)
        throw new GRBException("Error at GRBVar.Get", status);
      return charValue;
    }

    public double Get(GRB.DoubleAttr attr) {
      if (col_no < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.VTYPE);
      if (status != 0)
        throw new GRBException("Not variable attribute", status);
      double dblValue;
      status = GurobiDLL.GRBgetdblattrelement(model.Cmodel, attr.ToString(), col_no, out dblValue);
      if (status != 0)
        throw new GRBException("Error at GRBVar.Get", status);
      return dblValue;
    }

    public string Get(GRB.StringAttr attr) {
      if (col_no < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.VTYPE);
      if (status != 0)
        throw new GRBException("Not variable attribute", status);
      IntPtr ptrValue = IntPtr.Zero;
      status = GurobiDLL.GRBgetstrattrelement(model.Cmodel, attr.ToString(), col_no, out ptrValue);
      if (status != 0)
        throw new GRBException("Error at GRBVar.Get", status);
      // A zero pointer maps to an empty string; otherwise Marshal.PtrToStringAnsi copies the
      // native ANSI text into a managed string.
      if (ptrValue != IntPtr.Zero)
        return Marshal.PtrToStringAnsi(ptrValue);
      else
        return "";
     }

    /// <summary>
    /// Nothing is cached in this object, so a later Get reads back whatever the native model now
    /// holds.
    /// </summary>
    public void Set(GRB.IntAttr attr, int newvalue) {
      if (col_no < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.VTYPE);
      if (status != 0)
        throw new GRBException("Not variable attribute", status);
      status = GurobiDLL.GRBsetintattrelement(model.Cmodel, attr.ToString(), col_no, newvalue);
      if (status != 0)
        throw new GRBException("Error at GRBVar.Set", status);
    }

    public void Set(GRB.CharAttr attr, char newvalue) {
      if (col_no < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.VTYPE);
      if (status != 0)
        throw new GRBException("Not variable attribute", status);
      status = GurobiDLL.GRBsetcharattrelement(model.Cmodel, attr.ToString(), col_no, newvalue);
      if (status != 0)
        throw new GRBException("Error at GRBVar.Set", status);
    }

    public void Set(GRB.DoubleAttr attr, double newvalue) {
      if (col_no < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.VTYPE);
      if (status != 0)
        throw new GRBException("Not variable attribute", status);
      status = GurobiDLL.GRBsetdblattrelement(model.Cmodel, attr.ToString(), col_no, newvalue);
      if (status != 0)
        throw new GRBException("Error at GRBVar.Set", status);
    }

    public void Set(GRB.StringAttr attr, string newvalue) {
      if (col_no < 0 || model == null)
        throw new GRBException(GRB.Error.NOT_IN_MODEL);
      int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.VTYPE);
      if (status != 0)
        throw new GRBException("Not variable attribute", status);
      status = GurobiDLL.GRBsetstrattrelement(model.Cmodel, attr.ToString(), col_no, newvalue);
      if (status != 0)
        throw new GRBException("Error at GRBVar.Set", status);
    }
  }
}
