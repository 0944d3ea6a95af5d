namespace Gurobi
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// <para>Object representing a variable.</para>
  /// </summary>
  [CLSCompliant(true)]
  public class GRBVar
  {
    private GRBModel model;
    private int col_no;

    /// <summary>
    /// <para>Get barrier estimate of variable value in barrier interior solution.</para>
    /// </summary>
    public double BarX
    {
      get { return Get(GRB.DoubleAttr.BarX); }
    }

    /// <summary>
    /// <para>Get unscaled variable value before crossover.</para>
    /// </summary>
    public double PreCrossoverX
    {
      get { return Get(GRB.DoubleAttr.PreCrossoverX); }
    }

    /// <summary>
    /// <para>Get or set priority used to select variables for branching.</para>
    /// </summary>
    public int BranchPriority
    {
      get
      {
        return Get(GRB.IntAttr.BranchPriority);
      }

      set
      {
        Set(GRB.IntAttr.BranchPriority, value);
      }
    }

    /// <summary>
    /// <para>Get the IISLB attribute of a variable.</para>
    /// </summary>
    public int IISLB
    {
      get { return Get(GRB.IntAttr.IISLB); }
    }

    /// <summary>
    /// <para>Get the IISUB attribute of a variable.</para>
    /// </summary>
    public int IISUB
    {
      get { return Get(GRB.IntAttr.IISUB); }
    }

    /// <summary>
    /// <para>Get or set the variable IISLBForce.</para>
    /// </summary>
    public int IISLBForce
    {
      get
      {
        return Get(GRB.IntAttr.IISLBForce);
      }

      set
      {
        Set(GRB.IntAttr.IISLBForce, value);
      }
    }

    /// <summary>
    /// <para>Get or set the variable IISUBForce.</para>
    /// </summary>
    public int IISUBForce
    {
      get
      {
        return Get(GRB.IntAttr.IISUBForce);
      }

      set
      {
        Set(GRB.IntAttr.IISUBForce, value);
      }
    }

    /// <summary>
    /// <para>Get or set the lower bound of variable.</para>
    /// </summary>
    public double LB
    {
      get
      {
        return Get(GRB.DoubleAttr.LB);
      }

      set
      {
        Set(GRB.DoubleAttr.LB, value);
      }
    }

    /// <summary>
    /// <para>Get or set objective coefficient for a variable.</para>
    /// </summary>
    public double Obj
    {
      get
      {
        return Get(GRB.DoubleAttr.Obj);
      }

      set
      {
        Set(GRB.DoubleAttr.Obj, value);
      }
    }

    /// <summary>
    /// <para>Get or set objective coefficient for a variable in multi-objective optimization.</para>
    /// </summary>
    public double ObjN
    {
      get
      {
        return Get(GRB.DoubleAttr.ObjN);
      }

      set
      {
        Set(GRB.DoubleAttr.ObjN, value);
      }
    }

    /// <summary>
    /// <para>Get or set coloring for parallel MIP.</para>
    /// </summary>
    public int Partition
    {
      get
      {
        return Get(GRB.IntAttr.Partition);
      }

      set
      {
        Set(GRB.IntAttr.Partition, value);
      }
    }

    /// <summary>
    /// <para>Get or set PoolIgnore value for a variable.</para>
    /// </summary>
    public int PoolIgnore
    {
      get
      {
        return Get(GRB.IntAttr.PoolIgnore);
      }

      set
      {
        Set(GRB.IntAttr.PoolIgnore, value);
      }
    }

    /// <summary>
    /// <para>Get or set value used to warm-start simplex method for a continuous variable.</para>
    /// </summary>
    public double PStart
    {
      get
      {
        return Get(GRB.DoubleAttr.PStart);
      }

      set
      {
        Set(GRB.DoubleAttr.PStart, value);
      }
    }

    /// <summary>
    /// <para>Get flag indicating whether this variable is PWL convex.</para>
    /// </summary>
    public int PWLObjCvx
    {
      get { return Get(GRB.IntAttr.PWLObjCvx); }
    }

    /// <summary>
    /// <para>Get fixing value that the presolve computes for this variable.</para>
    /// </summary>
    public double PreFixVal
    {
      get { return Get(GRB.DoubleAttr.PreFixVal); }
    }

    /// <summary>
    /// <para>Get variable reduced cost.</para>
    /// </summary>
    public double RC
    {
      get { return Get(GRB.DoubleAttr.RC); }
    }

    /// <summary>
    /// <para>Get sensitivity lower bound range. </para>
    /// </summary>
    public double SALBLow
    {
      get { return Get(GRB.DoubleAttr.SALBLow); }
    }

    /// <summary>
    /// <para>Get sensitivity lower bound range. </para>
    /// </summary>
    public double SALBUp
    {
      get { return Get(GRB.DoubleAttr.SALBUp); }
    }

    /// <summary>
    /// <para>Get sensitivity objective range. </para>
    /// </summary>
    public double SAObjLow
    {
      get { return Get(GRB.DoubleAttr.SAObjLow); }
    }

    /// <summary>
    /// <para>Get sensitivity objective range. </para>
    /// </summary>
    public double SAObjUp
    {
      get { return Get(GRB.DoubleAttr.SAObjUp); }
    }

    /// <summary>
    /// <para>Get sensitivity upper bound range. </para>
    /// </summary>
    public double SAUBLow
    {
      get { return Get(GRB.DoubleAttr.SAUBLow); }
    }

    /// <summary>
    /// <para>Get sensitivity upper bound range. </para>
    /// </summary>
    public double SAUBUp
    {
      get { return Get(GRB.DoubleAttr.SAUBUp); }
    }

    /// <summary>
    /// <para>Get or set scenario lower bound.</para>  
    /// </summary>
    public double ScenNLB
    {
      get
      {
        return Get(GRB.DoubleAttr.ScenNLB);
      }

      set
      {
        Set(GRB.DoubleAttr.ScenNLB, value);
      }
    }

    /// <summary>
    /// <para>Get or set scenario upper bound.</para>  
    /// </summary>
    public double ScenNUB
    {
      get
      {
        return Get(GRB.DoubleAttr.ScenNUB);
      }

      set
      {
        Set(GRB.DoubleAttr.ScenNUB, value);
      }
    }

    /// <summary>
    /// <para>Get or set scenario objective coefficient.</para> 
    /// </summary>
    public double ScenNObj
    {
      get
      {
        return Get(GRB.DoubleAttr.ScenNObj);
      }

      set
      {
        Set(GRB.DoubleAttr.ScenNObj, value);
      }
    }

    /// <summary>
    /// <para>Get scenario variable value. </para>
    /// </summary>
    public double ScenNX
    {
      get { return Get(GRB.DoubleAttr.ScenNX); }
    }

    /// <summary>
    /// <para>Get or set value used to warm-start MIP solver.</para> 
    /// </summary>
    public double Start
    {
      get
      {
        return Get(GRB.DoubleAttr.Start);
      }

      set
      {
        Set(GRB.DoubleAttr.Start, value);
      }
    }

    /// <summary>
    /// <para>Get or set the upper bound of variable.</para>
    /// </summary>
    public double UB
    {
      get
      {
        return Get(GRB.DoubleAttr.UB);
      }

      set
      {
        Set(GRB.DoubleAttr.UB, value);
      }
    }

    /// <summary>
    /// <para>Get unbounded ray value.</para>
    /// </summary>
    public double UnbdRay
    {
      get { return Get(GRB.DoubleAttr.UnbdRay); }
    }

    /// <summary>
    /// <para>Get or set variable basis status.</para>
    /// </summary>
    public int VBasis
    {
      get { return Get(GRB.IntAttr.VBasis); }
      set { Set(GRB.IntAttr.VBasis, value); }
    }

    /// <summary>
    /// <para>Get or set variable type.</para>
    /// </summary>
    public char VType
    {
      get
      {
        return Get(GRB.CharAttr.VType);
      }

      set
      {
        Set(GRB.CharAttr.VType, value);
      }
    }

    /// <summary>
    /// <para>Get or set variable hint integer priority.</para>
    /// </summary>
    public int VarHintPri
    {
      get
      {
        return Get(GRB.IntAttr.VarHintPri);
      }

      set
      {
        Set(GRB.IntAttr.VarHintPri, value);
      }
    }

    /// <summary>
    /// <para>Get or set variable hint value.</para>
    /// </summary>
    public double VarHintVal
    {
      get
      {
        return Get(GRB.DoubleAttr.VarHintVal);
      }

      set
      {
        Set(GRB.DoubleAttr.VarHintVal, value);
      }
    }

    /// <summary>
    /// <para>Get or set name of variable.</para> 
    /// </summary>
    public string VarName
    {
      get
      {
        return Get(GRB.StringAttr.VarName);
      }

      set
      {
        Set(GRB.StringAttr.VarName, value);
      }
    }

    /// <summary>
    /// <para>Get or set variable basis status at crossover.</para>
    /// </summary>
    public int VarPreStat
    {
      get
      {
        return Get(GRB.IntAttr.VarPreStat);
      }

      set
      {
        Set(GRB.IntAttr.VarPreStat, value);
      }
    }

    /// <summary>
    /// <para>Get variable value in final solution.</para>
    /// </summary>
    public double X
    {
      get { return Get(GRB.DoubleAttr.X); }
    }

    /// <summary>
    /// <para>Get value of variable in stored solution #k.</para>
    /// </summary>
    public double PoolNX
    {
      get { return Get(GRB.DoubleAttr.PoolNX); }
    }

    /// <summary>
    /// <para>Get value of variable in stored solution pool solution #k.</para>
    /// </summary>
    public double Xn
    {
      get { return Get(GRB.DoubleAttr.Xn); }
    }

    /// <summary>
    /// <para>Get or set string-valued variable tag.</para>
    /// </summary>
    public string VTag
    {
      get
      {
        return Get(GRB.StringAttr.VTag);
      }

      set
      {
        Set(GRB.StringAttr.VTag, value);
      }
    }

    /// <summary>
    /// <para>Default constructor.</para>
    /// </summary>
    public GRBVar()
    {
      // A variable built this way has no model and column -2, so every attribute access throws
      // GRBException 20001; only the internal constructor produces a usable variable.
      col_no = -2;
      model = null;
    }

    internal GRBVar(GRBModel m, int col)
    {
      model = m;
      col_no = col;
    }

    /// <summary>
    /// <para>Addition of variables.</para>    
    /// </summary>
    public static GRBLinExpr operator +(GRBVar x, GRBVar y)
    {
      // Casting the first variable to a linear expression sends the addition to the expression
      // operators, which also makes a variable added to itself give coefficient 2 rather than
      // being specially handled here.
      return (GRBLinExpr)x + y;
    }

    /// <summary>
    /// <para>Addition of double and variable.</para>
    /// </summary>
    public static GRBLinExpr operator +(double a, GRBVar x)
    {
      // The constant is turned into a constant-only linear expression, so x + 5 becomes the term
      // 1·x plus constant 5.
      return ((GRBLinExpr)x) + ((GRBLinExpr)a);
    }

    /// <summary>
    /// <para>Addition of variable and double.</para>
    /// </summary>
    public static GRBLinExpr operator +(GRBVar x, double a)
    {
      // The argument order is swapped to reuse the double-first overload, keeping one
      // implementation for both orders.
      return a + x;
    }

    /// <summary>
    /// <para>Subtraction of variables.</para>   
    /// </summary>
    public static GRBLinExpr operator -(GRBVar x, GRBVar y)
    {
      // Subtraction is written as adding a negation; x - y gives coefficients 1 and -1.
      return x + (-y);
    }
        
    /// <summary>
    /// <para>Subtraction of double and variable.</para>   
    /// </summary>
    public static GRBLinExpr operator -(double a, GRBVar x)
    {
      return ((GRBLinExpr)a) + (-x);
    }

    /// <summary>
    /// <para>Subtraction of variable and double.</para> 
    /// </summary>
    public static GRBLinExpr operator -(GRBVar x, double a)
    {
      return x + (-a);
    }

    /// <summary>
    /// <para>Unitary negation operator.</para> 
    /// </summary>
    public static GRBLinExpr operator -(GRBVar x)
    {
      // Negation is scaling by -1.0, so the result is a one-term linear expression with
      // coefficient -1.
      return (-1.0) * x;
    }

    /// <summary>
    /// <para>Multiplication of double and variable.</para>
    /// </summary>
    public static GRBLinExpr operator *(double a, GRBVar x)
    {
      return new GRBLinExpr(x, a);
    }

    /// <summary>
    /// <para>Multiplication of variable and double.</para>
    /// </summary>
    public static GRBLinExpr operator *(GRBVar x, double a)
    {
      return new GRBLinExpr(x, a);
    }

    /// <summary>
    /// <para>Division of variable by double.</para>
    /// </summary>
    public static GRBLinExpr operator /(GRBVar x, double a)
    {
      // Division by a constant becomes multiplication by its reciprocal; dividing by 4 gives
      // coefficient 0.25. Dividing by zero is not checked here, so the coefficient follows IEEE
      // rules and becomes infinity.
      return new GRBLinExpr(x, 1.0/a);
    }

    /// <summary>
    /// <para>Division of var1 by var2.</para>
    /// </summary>
    /// <param name="var1">Dividend variable.</param>
    /// <param name="var2">Divisor variable.</param>
    /// <remarks>Used to build a nonlinear expression</remarks>
    public static GRBNLExpr operator /(GRBVar var1, GRBVar var2)
    {
       // A variable divided by anything other than a constant is no longer linear, so both sides
       // are lifted into nonlinear expressions.
       return GRBNLExpr.FromVar(var1) / (GRBNLExpr)var2;
    }

    /// <summary>
    /// <para>Division of variable by linear expression.</para>
    /// </summary>
    /// <param name="var">Dividend variable.</param>
    /// <param name="expr">Divisor linear expression.</param>
    /// <remarks>Used to build a nonlinear expression</remarks>
    public static GRBNLExpr operator /(GRBVar var, GRBLinExpr expr)
    {
       return GRBNLExpr.FromVar(var) / (GRBNLExpr)expr;
    }

    /// <summary>
    /// <para>Division of variable by quadratic expression.</para>
    /// </summary>
    /// <param name="var">Dividend variable.</param>
    /// <param name="expr">Divisor quadratic expression.</param>
    /// <remarks>Used to build a nonlinear expression</remarks>
    public static GRBNLExpr operator /(GRBVar var, GRBQuadExpr expr)
    {
       return GRBNLExpr.FromVar(var) / (GRBNLExpr)expr;
    }

    /// <summary>
    /// <para>Division of double by var.</para>
    /// </summary>
    /// <param name="a">Dividend double.</param>
    /// <param name="var">Divisor variable.</param>
    /// <remarks>Used to build a nonlinear expression</remarks>
    public static GRBNLExpr operator /(double a, GRBVar var)
    {
       // A constant divided by a variable is nonlinear as well; the constant is cast into a
       // nonlinear expression first.
       return (GRBNLExpr)a / GRBNLExpr.FromVar(var);
    }

    /// <summary>
    /// <para>Multiplication of variables.</para> 
    /// </summary>
    public static GRBQuadExpr operator *(GRBVar var1, GRBVar var2)
    {
      // Multiplying by 1.0 first makes a linear expression, so the variable-by-linear-expression
      // operator yields the quadratic term with coefficient 1.
      return 1.0 * var1 * var2;
    }

    /// <summary>
    /// <para>Less than or equal operator. </para>
    /// </summary>
    public static GRBTempConstr operator <=(GRBVar x, double rhs)
    {
      GRBTempConstr temp = new GRBTempConstr();
      // The constraint is stored as the expression minus the right-hand side compared with zero; x
      // <= 3 is kept as x - 3 <= 0.
      temp.expr = (GRBQuadExpr)(x - rhs);
      temp.sense = GRB.LESS_EQUAL;
      return temp;
    }

    /// <summary>
    /// <para>Less than or equal operator.</para>
    /// </summary>
    public static GRBTempConstr operator <=(double lhs, GRBVar y)
    {
      GRBTempConstr temp = new GRBTempConstr();
      // For a constant on the left, 2 <= y is kept as 2 - y <= 0, which keeps the stated sense
      // without flipping it.
      temp.expr = (GRBQuadExpr)(lhs - y);
      temp.sense = GRB.LESS_EQUAL;
      return temp;
    }
       
    /// <summary>
    /// <para>Less than or equal operator.</para> 
    /// </summary>
    public static GRBTempConstr operator <=(GRBVar x, GRBVar y)
    {
      GRBTempConstr temp = new GRBTempConstr();
      // Two variables become x - y compared with zero under the same sense.
      temp.expr = (GRBQuadExpr)(x - y);
      temp.sense = GRB.LESS_EQUAL;
      return temp;
    }

    /// <summary>
    /// <para>Greater than or equal operator.</para>
    /// </summary>
    public static GRBTempConstr operator >=(GRBVar x, double rhs)
    {
      GRBTempConstr temp = new GRBTempConstr();
      temp.expr = (GRBQuadExpr)(x - rhs);
      temp.sense = GRB.GREATER_EQUAL;
      return temp;
    }

    /// <summary>
    /// <para>Greater than or equal operator.</para>
    /// </summary>
    public static GRBTempConstr operator >=(double lhs, GRBVar y)
    {
      GRBTempConstr temp = new GRBTempConstr();
      temp.expr = (GRBQuadExpr)(lhs - y);
      temp.sense = GRB.GREATER_EQUAL;
      return temp;
    }

    /// <summary>
    /// <para>Greater than or equal operator.</para>
    /// </summary>
    public static GRBTempConstr operator >=(GRBVar x, GRBVar y)
    {
      GRBTempConstr temp = new GRBTempConstr();
      temp.expr = (GRBQuadExpr)(x - y);
      temp.sense = GRB.GREATER_EQUAL;
      return temp;
    }

    /// <summary>
    /// <para>Equality operator.</para> 
    /// </summary>
    public static GRBTempConstr operator ==(GRBVar x, double rhs)
    {
      GRBTempConstr temp = new GRBTempConstr();
      // This == builds a constraint rather than testing equality; use SameAs to compare variable
      // identity.
      temp.expr = (GRBQuadExpr)(x - rhs);
      temp.sense = GRB.EQUAL;
      return temp;
    }

    /// <summary>
    /// <para>Equality operator.</para> 
    /// </summary>
    public static GRBTempConstr operator ==(double lhs, GRBVar y)
    {
      GRBTempConstr temp = new GRBTempConstr();
      temp.expr = (GRBQuadExpr)(lhs - y);
      temp.sense = GRB.EQUAL;
      return temp;
    }

    /// <summary>
    /// <para>Equality operator.</para>
    /// </summary>
    public static GRBTempConstr operator ==(GRBVar x, GRBVar y)
    {
      GRBTempConstr temp = new GRBTempConstr();
      temp.expr = (GRBQuadExpr)(x - y);
      temp.sense = GRB.EQUAL;
      return temp;
    }

    /// <summary>
    /// <para>Inequility operator. </para>  
    /// </summary>
    /// <exception cref="InvalidOperationException">Always thrown.</exception>
    /// <remarks>Implemented in .Net because overloading comparison 
    /// operators requires an overload not equal operator. Not supported in Gurobi</remarks>
    public static GRBTempConstr operator !=(GRBVar x, double rhs)
    {
      // C# requires != whenever == is overloaded, but a not-equal constraint cannot be expressed,
      // so every overload throws.
      throw new InvalidOperationException();
    }

    /// <summary>
    /// <para>Inequility operator. </para>  
    /// </summary>
    /// <exception cref="InvalidOperationException">Always thrown.</exception>
    /// <remarks>Implemented in .Net because overloading comparison 
    /// operators requires an overload not equal operator. Not supported in Gurobi</remarks>
    public static GRBTempConstr operator !=(double lhs, GRBVar y)
    {
      throw new InvalidOperationException();
    }

    /// <summary>
    /// <para>Inequility operator. </para>  
    /// </summary>
    /// <exception cref="InvalidOperationException">Always thrown.</exception>
    /// <remarks>Implemented in .Net because overloading comparison 
    /// operators requires an overload not equal operator. Not supported in Gurobi</remarks>
    public static GRBTempConstr operator !=(GRBVar x, GRBVar y)
    {
      throw new InvalidOperationException();
    }
        
    /// <summary>
    /// The library can renumber the column through this setter, for example after earlier variables
    /// are removed, so the index is not fixed after construction.
    /// </summary>
    internal int colno
    {
      get { return col_no;  } set { col_no = value; }
    }

    /// <summary>
    /// <para>Return equality of underlying column numbers.</para>
    /// </summary>    
    public bool SameAs(GRBVar v2)
    {
      // Identity means the same model instance and the same column; casting to object forces a
      // reference comparison in case the model type overloads ==. A null v2 throws
      // NullReferenceException here.
      return ((object)model == (object)v2.model && col_no == v2.col_no);
    }

    /// <summary>
    /// <para>Create a nonlinear expression from the variable.</para>
    /// </summary>
    public GRBNLExpr nl
    {
       get 
       {
          return GRBNLExpr.FromVar(this);
       }
    }
    
    /// <summary>
    /// <para>Get the variable index.</para>
    /// </summary>
    public int Index
    {
      // Stays -2 for a default-constructed variable; only indices of zero or more refer to a
      // column.
      get { return col_no; }
    }

    /// <summary>
    /// <para>Query the value of an integer-valued property of a variable.</para>    
    /// </summary>
    public int Get(GRB.IntAttr attr)
    {
      if (col_no < 0 || model == null)
	      throw new GRBException(20001);
      // The 1 tells checkattrsize to expect a variable attribute; any other attribute class fails
      // here with a nonzero code before the native read is tried.
      int res = GRB.checkattrsize(model, attr.ToString(), 1);
      if (res != 0)
	      throw new GRBException("Not variable attribute", res);
      int val;
      res = GurobiDLL.GRBgetintattrelement(model.Cmodel, attr.ToString(), col_no, out val); 
      if (res != 0)
	      throw new GRBException("Error at GRBVar.Get", res);
      return val;
    }

    /// <summary>
    /// <para>Query the value of a char-valued property of a variable.</para>    
    /// </summary>
    public char Get(GRB.CharAttr attr)    
    {
      if (col_no < 0 || model == null)
	      throw new GRBException(20001);
      int res = GRB.checkattrsize(model, attr.ToString(), 1);
      if (res != 0)
	      throw new GRBException("Not variable attribute", res);
      char val;
      res = GurobiDLL.GRBgetcharattrelement(model.Cmodel, attr.ToString(), col_no, out val); 
      if (res != 0)
	      throw new GRBException("Error at GRBVar.Get", res);
      return val;
    }

    /// <summary>
    /// <para>Query the value of a double-valued property of a variable.</para>    
    /// </summary>
    public double Get(GRB.DoubleAttr attr)
    {
      if (col_no < 0 || model == null)
	      throw new GRBException(20001);
      int res = GRB.checkattrsize(model, attr.ToString(), 1);
      if (res != 0)
	      throw new GRBException("Not variable attribute", res);
      double val;
      res = GurobiDLL.GRBgetdblattrelement(model.Cmodel, attr.ToString(), col_no, out val); 
      if (res != 0)
	      throw new GRBException("Error at GRBVar.Get", res);
      return val;
    }

    /// <summary>
    /// <para>Query the value of a string-valued property of a variable.</para>
    /// </summary>
    public string Get(GRB.StringAttr attr)
    {
      if (col_no < 0 || model == null)
	      throw new GRBException(20001);
      int res = GRB.checkattrsize(model, attr.ToString(), 1);
      if (res != 0)
	      throw new GRBException("Not variable attribute", res);
      IntPtr val = IntPtr.Zero; 
      res = GurobiDLL.GRBgetstrattrelement(model.Cmodel, attr.ToString(), col_no, out val); 
      if (res != 0)
	      throw new GRBException("Error at GRBVar.Get", res);
      // A null native pointer is returned as an empty string, so callers never receive null from
      // this overload.
      if (val != IntPtr.Zero)
	      return Marshal.PtrToStringAnsi(val);
      else
	      return "";
    }

    /// <summary>
    /// <para>Set the value of an integer-valued property of a variable.</para>
    /// </summary>
    public void Set(GRB.IntAttr attr, int newvalue)
    {
      if (col_no < 0 || model == null)
	      throw new GRBException(20001);
      // Validation is repeated before each write, so a wrong attribute class is reported with this
      // message, not as a native set error.
      int res = GRB.checkattrsize(model, attr.ToString(), 1);
      if (res != 0)
	      throw new GRBException("Not variable attribute", res);
      res = GurobiDLL.GRBsetintattrelement(model.Cmodel, attr.ToString(), col_no, newvalue);
      if (res != 0)
	      throw new GRBException("Error at GRBVar.Set", res);
      return;
    }

    /// <summary>
    /// <para>Set the value of a char-valued property of a variable.</para> 
    /// </summary>
    public void Set(GRB.CharAttr attr, char newvalue)
    {
      if (col_no < 0 || model == null)
	      throw new GRBException(20001);
      int res = GRB.checkattrsize(model, attr.ToString(), 1);
      if (res != 0)
	      throw new GRBException("Not variable attribute", res);
      res = GurobiDLL.GRBsetcharattrelement(model.Cmodel, attr.ToString(), col_no, newvalue);
      if (res != 0)
	      throw new GRBException("Error at GRBVar.Set", res);
      return;
    }

    /// <summary>
    /// <para>Set the value of a double-valued property of a variable.</para>
    /// </summary>
    public void Set(GRB.DoubleAttr attr, double newvalue)
    {
      if (col_no < 0 || model == null)
        throw new GRBException(20001);
      int res = GRB.checkattrsize(model, attr.ToString(), 1);
      if (res != 0)
        throw new GRBException("Not variable attribute", res);
      res = GurobiDLL.GRBsetdblattrelement(model.Cmodel, attr.ToString(), col_no, newvalue);
      if (res != 0)
        throw new GRBException("Error at GRBVar.Set", res);
      return;
    }

    /// <summary>
    /// <para>Set the value of a string-valued property of a variable.</para>
    /// </summary>
    public void Set(GRB.StringAttr attr, string newvalue)
    {
      if (col_no < 0 || model == null)
	      throw new GRBException(20001);
      int res = GRB.checkattrsize(model, attr.ToString(), 1);
      if (res != 0)
	      throw new GRBException("Not variable attribute", res);
      // Setting to null passes null straight to the native call; what happens then depends on the
      // native library.
      res = GurobiDLL.GRBsetstrattrelement(model.Cmodel, attr.ToString(), col_no, newvalue);
      if (res != 0)
	      throw new GRBException("Error at GRBVar.Set", res);
      return;
    }
  } // end of class GRBVar
} // end of namespace Gurobi 
