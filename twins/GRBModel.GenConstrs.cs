namespace Gurobi
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// <para>
  ///  This is the main class for representing Gurobi optimization problems in .NET.
  /// </para>
  /// 
  /// <para> 
  /// Example usage:
  /// </para>
  /// <code>    // Create empty environment, set options and start
  ///    GRBEnv env = new GRBEnv();
  ///    env.Set(GRB.IntParam.OutputFlag, 0);
  ///    env.Set(GRB.DoubleParam.TimeLimit, 100.0);
  ///    env.Start();
  /// 
  ///    // Create empty model
  ///    GRBModel model = new GRBModel(env);
  /// 
  ///    // Build model
  ///    GRBVar v0 = model.AddVar(0.0, 1.0, 0.0, GRB.BINARY, "v0");
  ///    GRBVar v1 = model.AddVar(0.0, 1.0, -2.0, GRB.BINARY, "v1");
  /// 
  ///    GRBLinExpr expr = new GRBLinExpr();           
  ///    expr.AddTerm(1.0, v0);
  ///    expr.AddTerm(1.0, v1);
  ///    model.AddConstr(expr, GRB.GREATER_EQUAL, 1.0, "c0");
  /// 
  ///    model.Update();
  /// 
  ///    // Modify components of the model (optional)
  ///    v0.Set(GRB.DoubleAttr.Obj, -1.0);
  ///    v1.Set(GRB.DoubleAttr.Obj,  2.0);  
  ///    model.Update();
  /// 
  ///    // Optimize
  ///    model.Optimize();
  /// 
  ///    // Print results
  ///    System.Console.Out.WriteLine("v0 = " + v0.Get(GRB.DoubleAttr.X));
  ///    System.Console.Out.WriteLine("v1 = " + v1.Get(GRB.DoubleAttr.X));
  ///    System.Console.Out.WriteLine("Objval = " + model.Get(GRB.DoubleAttr.ObjVal));
  /// 
  ///    // Dispose of model and env
  ///    model.Dispose();
  ///    env.Dispose();
  /// </code>
  /// </summary>

  public partial class GRBModel : IDisposable
  {
    /* Get information about the result of adding a (non-linear) general constraint
     * This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
     * instead.
    */
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public void GetGenConstrPow(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar, out double a)
    {
      // A negative index means the handle was never added or has been removed. Such handles are
      // rejected before the native call.
      if (genc.index < 0)
        throw new GRBException("Not in the model", 20001);

      // -1 is only a placeholder before the native call fills the value in. After a successful
      // call, the returned column numbers index vars directly.
      int xind = -1;
      int yind = -1;
      int error = GurobiDLL.GRBgetgenconstrPow(cmodel, genc.index, out xind, out yind, out a);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      xvar = vars[xind];
      yvar = vars[yind];

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }

    ///<summary>
    /// Get information about the result of adding a (non-linear) general constraint
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="genc">Constraint to get values from.</param>
    ///<param name="xvar">X variable associated with sine constraint.</param>
    ///<param name="yvar">Y variable associated with sine constraint.</param>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public void GetGenConstrSin(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
    {
      // Handles with a negative index are rejected before the native call.
      if (genc.index < 0)
        throw new GRBException("Not in the model", 20001);

      int xind = -1;
      int yind = -1;
      // The native call returns column numbers for x and y, and the method maps them to the GRBVar
      // objects at those positions.
      int error = GurobiDLL.GRBgetgenconstrSin(cmodel, genc.index, out xind, out yind);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      xvar = vars[xind];
      yvar = vars[yind];

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }
    ///<summary>
    /// Get information about the result of adding a (non-linear) general constraint
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="genc">Constraint to get values from.</param>
    ///<param name="xvar">X variable associated with cosine constraint.</param>
    ///<param name="yvar">Y variable associated with cosine constraint.</param>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public void GetGenConstrCos(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
    {
      if (genc.index < 0)
        throw new GRBException("Not in the model", 20001);

      int xind = -1;
      int yind = -1;
      // The native call returns column numbers for x and y, and the method maps them to the GRBVar
      // objects at those positions.
      int error = GurobiDLL.GRBgetgenconstrCos(cmodel, genc.index, out xind, out yind);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      xvar = vars[xind];
      yvar = vars[yind];

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }
    ///<summary>
    /// Get information about the result of adding a (non-linear) general constraint
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="genc">Constraint to get values from.</param>
    ///<param name="xvar">X variable associated with tangent constraint.</param>
    ///<param name="yvar">Y variable associated with tangent constraint.</param>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public void GetGenConstrTan(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
    {
      if (genc.index < 0)
        throw new GRBException("Not in the model", 20001);

      int xind = -1;
      int yind = -1;
      // The native call returns column numbers for x and y, and the method maps them to the GRBVar
      // objects at those positions.
      int error = GurobiDLL.GRBgetgenconstrTan(cmodel, genc.index, out xind, out yind);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      xvar = vars[xind];
      yvar = vars[yind];

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }

    ///<summary>
    /// Get information about the result of adding a (non-linear) general constraint
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="genc">Constraint to get values from.</param>
    ///<param name="xvar">X variable associated with logistic constraint.</param>
    ///<param name="yvar">Y variable associated with logistic constraint.</param>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public void GetGenConstrLogistic(GRBGenConstr genc, out GRBVar xvar, out GRBVar yvar)
    {
      if (genc.index < 0)
        throw new GRBException("Not in the model", 20001);

      int xind = -1;
      int yind = -1;
      // The native call returns column numbers for x and y, and the method maps them to the GRBVar
      // objects at those positions.
      int error = GurobiDLL.GRBgetgenconstrLogistic(cmodel, genc.index, out xind, out yind);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      xvar = vars[xind];
      yvar = vars[yind];

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }

    /// <summary>
    /// Get information about the result of adding a (non-linear) general constraint
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    /// </summary>
    /// <param name="genc">Constraint to get values from.</param>
    /// <param name="yvar">Y variable associated with the function.</param>
    /// <param name="nnodes">Tree size associated with the function.</param>
    /// <param name="opcode">Opcode array associated with the function.</param>
    /// <param name="data">Data array associated with the function.</param>
    /// <param name="parent">Parent array associated with the function.</param>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public void GetGenConstrNL(GRBGenConstr genc, out GRBVar yvar, out int nnodes, int[] opcode, double[] data, int[] parent)
    {
      if (genc.index < 0)
        throw new GRBException("Not in the model", 20001);

      int yind = -1;
      // The first call passes null arrays and only learns yind and the node count. This lets a
      // caller size its arrays before asking for the tree.
      int error = GurobiDLL.GRBgetgenconstrNL(cmodel, genc.index, out yind, out nnodes, null, null, null);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      yvar = vars[yind];

      // The tree is copied only when all three arrays are supplied. If any of them is null, the
      // method returns after setting yvar and nnodes, leaving the arrays untouched.
      if (opcode != null && data != null && parent != null)
      {
        // All lengths are checked before the second native call, so an array that is too short
        // throws without the native code writing into it.
        if (opcode.Length < nnodes)
          throw new GRBException("Opcode array too short", 10003);
        if (data.Length < nnodes)
          throw new GRBException("Data array too short", 10003);
        if (parent.Length < nnodes)
          throw new GRBException("Parent array too short", 10003);

        error = GurobiDLL.GRBgetgenconstrNL(cmodel, genc.index, out yind, out nnodes, opcode, data, parent);

        if (error != 0)
          throw new GRBException(genv.ErrorMsg, error);
      }
    }

    ///<summary>
    /// Add an SOS constraint to model.
    ///</summary>
    ///<param name="xvars"> Variables that comprise the SOS.</param>
    ///<param name="weight">Weights of the corresponding SOS variables.</param>
    ///<param name="type">Type of new SOS (GRB.SOS_TYPE1 or GRB.SOS_TYPE2).</param>
    ///<return> New SOS object.</return>

    public GRBSOS AddSOS(GRBVar[] xvars, double[] weight, int type)
    {
      // An SOS needs at least two variables. A null weight array or null variable array is
      // rejected before anything is allocated.
      if (weight == null || xvars == null || xvars.Length < 2)
        throw new GRBException("Invalid arguments", 10003);

      int nvars = xvars.Length;

      // weight may be longer than xvars, and only the first nvars weights are read. A shorter
      // weight array is rejected.
      if (weight.Length < xvars.Length)
        throw new GRBException("Invalid arguments", 10003);

      // beg and typestorage describe a batch of one set starting at offset 0 in ind.
      int[] beg = new int[2];
      int[] typestorage = new int[1];
      int[] ind = new int[nvars];

      int nz = 0;
      for (int j = 0; j < nvars; j++)
      {
        // Every member must already have a column number. Members are not checked for null or
        // duplicates here, so those go to the native call as given.
        int varind = xvars[j].colno;
        if (varind < 0)
          throw new GRBException("Variable not in the model", 20001);
        ind[nz++] = varind;
      }

      beg[0] = 0;
      typestorage[0] = type;

      int error = GurobiDLL.GRBaddsos(cmodel, 1, nvars,
        typestorage, beg, ind, weight);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      // The new handle starts at index -1 and stays there until something else assigns it a
      // position. Calling Remove on it while it is still -1 throws.
      GRBSOS newsos = new GRBSOS(this, -1);
      sos.Add(newsos);

      return newsos;
    }

    ///<summary>
    /// Add quadratic constraint to model.
    ///</summary>
    ///<param name="qconstr"> Stencil for the new constraint.</param>
    ///<param name="name">    Name of new constraint.</param>
    ///<return> New quadratic constraint object.</return>
    public GRBQConstr AddQConstr(GRBTempConstr qconstr, string name)
    {
      return AddQConstr(qconstr.expr, qconstr.sense, name);
    }

    ///<summary>
    /// Add quadratic constraint to model.
    ///</summary>
    ///<param name="expr1"> Left-hand side expression for new quadratic constraint.</param>
    ///<param name="sense"> Sense for the new quadratic constraint.</param>
    ///<param name="expr2"> Right-hand side expression for new quadratic constraint.</param>
    ///<param name="name">  Name of new quadratic constraint.</param>
    ///<return> New quadratic constraint object.</return>
    public GRBQConstr AddQConstr(GRBQuadExpr expr1,
      char sense, GRBQuadExpr expr2, string name)
    {
      // The two sides are folded into one expression, expr1 - expr2, compared against zero. For
      // example, x*x + 2 <= y + 5 becomes x*x - y - 3 <= 0, and the internal overload then passes
      // 3 as the right-hand side.
      GRBQuadExpr diff = new GRBQuadExpr(expr1);
      diff.MultAdd(-1.0, expr2);
      return AddQConstr(diff, sense, name);
    }

    // Internal version - expr is LHS - RHS.
    private GRBQConstr AddQConstr(GRBQuadExpr expr, char sense, string name)
    {
      // The model pointer is checked before any handle is read, so an unloaded model throws with
      // code 20003.
      if (cmodel == (IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      GRBLinExpr linPart = expr.LinExpr;
      int numlnz = linPart.Size;
      int[] lind = new int[numlnz];
      double[] lval = new double[numlnz];

      int numqnz = expr.Size;
      int[] qrow = new int[numqnz];
      int[] qcol = new int[numqnz];
      double[] qval = new double[numqnz];

      // Get linear indices and values
      for (int i = 0; i < numlnz; i++)
      {
        GRBVar xvar = linPart.GetVar(i);
        if (xvar.colno < 0)
          throw new GRBException("Not in the model", 20001);
        lind[i] = xvar.colno;
        lval[i] = linPart.GetCoeff(i);
      }

      // Compress linear terms
      GurobiDLL.GRBclean2(ref numlnz, lind, lval);

      // Get quadratic indices and values
      for (int i = 0; i < numqnz; i++)
      {
        GRBVar v1 = expr.GetVar1(i);
        GRBVar v2 = expr.GetVar2(i);
        if (v1.colno < 0 || v2.colno < 0)
          throw new GRBException("Not in the model", 20001);
        // Each pair is stored with the smaller column in qrow. This makes x*y and y*x identical,
        // so the compression step below can merge them into one term.
        if (v1.colno < v2.colno)
        {
          qrow[i] = v1.colno;
          qcol[i] = v2.colno;
        }
        else
        {
          qcol[i] = v1.colno;
          qrow[i] = v2.colno;
        }
        qval[i] = expr.GetCoeff(i);
      }

      // Compress quadratic terms
      GurobiDLL.GRBclean3(ref numqnz, qrow, qcol, qval);

      // Add the new quadratic constraint
      int error = GurobiDLL.GRBaddqconstr(cmodel, numlnz, lind, lval,
        numqnz, qrow, qcol, qval,
        sense, -linPart.Constant, name);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      // The handle starts at index -1, like every other handle created in this file.
      GRBQConstr newqconstr = new GRBQConstr(this, -1);
      qconstrs.Add(newqconstr);

      return newqconstr;
    }

    ///<summary>
    /// Add general constraint to model.
    ///</summary>
    ///<param name="resvar">  Variable that equal to the max value.</param>
    ///<param name="vars">    The variables from which the max array is created.</param>
    ///<param name="constant">The constant, if larger than each variable.</param>
    ///<param name="name">    Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    public GRBGenConstr AddGenConstrMax(GRBVar resvar,
      GRBVar[] vars,
      double constant,
      string name)
    {
      // The model pointer is checked first, then the result variable, then the operands.
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (resvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (vars == null)
        throw new GRBException("Invalid arguments", 10003);

      int[] ind = new int[vars.Length];
      int ncount = 0;

      // Null entries in vars are skipped, so ncount can be smaller than vars.Length. An empty or
      // all-null array sends zero operands, leaving only the constant.
      for (int i = 0; i < vars.Length; i++)
      {
        // Only non-null entries are copied. Each copied entry must already be in the model, or the
        // whole call throws before any native call.
        if (vars[i] != null)
        {
          if (vars[i].colno < 0)
            throw new GRBException("Variable not in model", 20001);
          ind[ncount++] = vars[i].colno;
        };
      };

      int error = GurobiDLL.GRBaddgenconstrMax(Cmodel,
                            name,
                            resvar.colno,
                            ncount,
                            ind,
                            constant);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      // The handle starts at index -1 and is appended to genconstrs in creation order.
      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add general constraint to model.
    ///</summary>
    ///<param name="resvar">  Variable that constrain to equal to the minimum value.</param>
    ///<param name="vars">    The variables from which the min array is created.</param>
    ///<param name="constant">The constant, if smaller than all of the variables.</param>
    ///<param name="name">    Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    public GRBGenConstr AddGenConstrMin(GRBVar resvar,
      GRBVar[] vars,
      double constant,
      string name)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (resvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (vars == null)
        throw new GRBException("Invalid arguments", 10003);

      int[] ind = new int[vars.Length];
      int ncount = 0;

      // Null entries are skipped, as in AddGenConstrMax, so ncount may be less than vars.Length.
      for (int i = 0; i < vars.Length; i++)
      {
        if (vars[i] != null)
        {
          if (vars[i].colno < 0)
            throw new GRBException("Variable not in model", 20001);
          ind[ncount++] = vars[i].colno;
        };
      };

      int error = GurobiDLL.GRBaddgenconstrMin(Cmodel,
                            name,
                            resvar.colno,
                            ncount,
                            ind,
                            constant);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add general constraint to model.
    ///</summary>
    ///<param name="resvar">  Variable that constrain to equal to the absolute value.</param>
    ///<param name="argvar">   Variable whose value the absolute is taken and assigned in resvar.</param>
    ///<param name="name">    Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    public GRBGenConstr AddGenConstrAbs(GRBVar resvar,
      GRBVar argvar,
      string name)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (resvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (argvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrAbs(Cmodel,
                            name,
                            resvar.colno,
                            argvar.colno);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add general constraint to model.
    ///</summary>
    ///<param name="resvar">  Variable that constrain to equal to the binary and value.</param>
    ///<param name="vars">    Binary variables whose values will be and-ed together.</param>
    ///<param name="name">    Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    public GRBGenConstr AddGenConstrAnd(GRBVar resvar,
      GRBVar[] vars,
      string name)
    {
      if (cmodel == (IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (resvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (vars == null)
        throw new GRBException("Invalid arguments", 10003);

      int[] ind = new int[vars.Length];
      int ncount = 0;

      // Null entries are skipped, so ncount counts only the real operands. An empty array sends
      // zero operands.
      for (int i = 0; i < vars.Length; i++)
      {
        if (vars[i] != null)
        {
          if (vars[i].colno < 0)
            throw new GRBException("Variable not in model", 20001);
          ind[ncount++] = vars[i].colno;
        }
      }

      int error = GurobiDLL.GRBaddgenconstrAnd(Cmodel, name, resvar.colno, ncount, ind);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add general constraint to model.
    ///</summary>
    ///<param name="resvar">  Variable that constrain to equal to the binary or value.</param>
    ///<param name="vars">    Binary variables whose values will be or-ed together.</param>
    ///<param name="name">    Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    public GRBGenConstr AddGenConstrOr(GRBVar resvar,
      GRBVar[] vars,
      string name)
    {
      if (cmodel == (IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (resvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (vars == null)
        throw new GRBException("Invalid arguments", 10003);

      int[] ind = new int[vars.Length];
      int ncount = 0;

      // Null entries are skipped, so ncount counts only the real operands.
      for (int i = 0; i < vars.Length; i++)
      {
        if (vars[i] != null)
        {
          if (vars[i].colno < 0)
            throw new GRBException("Variable not in model", 20001);
          ind[ncount++] = vars[i].colno;
        }
      }

      int error = GurobiDLL.GRBaddgenconstrOr(Cmodel, name, resvar.colno, ncount, ind);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a GRBnorm generalized constraint to model.
    ///</summary>
    ///<param name="resvar"> Variable that will be constrained to equal to the norm of the vars array vector.</param>
    ///<param name="vars">   Array of variables that will be the vector.</param>
    ///<param name="which">  Denotes the norm to be computed (can be 1, 2 or GRB.INFINITY).</param>
    ///<param name="name">   Name of general constraint.</param>
    ///<return> New general constraint object.</return>

    public GRBGenConstr AddGenConstrNorm(GRBVar resvar,
      GRBVar[] vars,
      double which,
      string name)
    {
      if (cmodel == (IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (resvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (vars == null)
        throw new GRBException("Invalid arguments", 10003);

      int[] ind = new int[vars.Length];
      int ncount = 0;

      // Null entries are skipped. Only the first ncount slots of ind are sent.
      for (int i = 0; i < vars.Length; i++)
      {
        if (vars[i] != null)
        {
          if (vars[i].colno < 0)
            throw new GRBException("Variable not in model", 20001);
          ind[ncount++] = vars[i].colno;
        }
      }

      // which is passed through unchanged, so its accepted values are decided by the native call.
      int error = GurobiDLL.GRBaddgenconstrNorm(Cmodel, name, resvar.colno, ncount, ind, which);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add an indicator constraint.
    ///</summary>
    ///<param name="binvar"> Binary indicator variable for constraint.</param>
    ///<param name="binval"> Indicator activation value.</param>
    ///<param name="expr">   Linear expression for indicator constraint.</param>
    ///<param name="sense">  Sense for indicator constraint.</param>
    ///<param name="rhs">    Right-hand side for indicator constraint.</param>
    ///<param name="name">   Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    public GRBGenConstr AddGenConstrIndicator(
      GRBVar binvar,
      int binval,
      GRBLinExpr expr,
      char sense,
      double rhs,
      string name)
    {
      // The order of checks is model, indicator variable, then expression. A null expression
      // throws with code 10003.
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (binvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (expr == null)
        throw new GRBException("Invalid expression argument", 10003);

      int[] lind = new int[expr.Size];
      double[] lval = new double[expr.Size];

      int nnz = 0;

      // Unlike the other constructors, this loop does not skip null entries. Each term's variable
      // must already be in the model.
      for (int i = 0; i < expr.Size; i++)
      {
        int ind = expr.GetVar(i).colno;
        if (ind < 0)
          throw new GRBException("Variable not in model", 20001);
        lind[i] = ind;
        lval[i] = expr.GetCoeff(i);
        nnz++;
      }

      // Compress out duplicates and zeros
      GurobiDLL.GRBclean2(ref nnz, lind, lval);

      int error = GurobiDLL.GRBaddgenconstrIndicator(Cmodel, name, binvar.colno, binval,
                                                nnz, lind, lval, sense, rhs - expr.Constant);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add an indicator constraint.
    ///</summary>
    ///<param name="binvar"> Binary indicator variable for constraint.</param>
    ///<param name="binval"> Indicator activation value.</param>
    ///<param name="constr">   Linear constraint for operator.</param>
    ///<param name="name">   Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    public GRBGenConstr AddGenConstrIndicator(GRBVar binvar,
                              int binval,
                              GRBTempConstr constr,
                              string name)
    {
      // Size counts quadratic terms, so any quadratic term is rejected. Only a purely linear
      // constraint gets through.
      if (constr.expr.Size > 0)
        throw new GRBException("Unsupported quadratic constraint", 10003);

      // The temporary constraint's expression already holds LHS - RHS, so the right-hand side is
      // 0. Its constant is moved across by the overload it calls.
      return AddGenConstrIndicator(binvar, binval, constr.expr.LinExpr, constr.sense, 0.0, name);
    }

    ///<summary>
    /// Add a general constraint that represents a piecewise-linear function.
    ///</summary>
    ///<param name="xvar">  X variable for function.</param>
    ///<param name="yvar">  Y variable for function.</param>
    ///<param name="xpts">  X coordinates of the points that define the piecewise-linear function.</param>
    ///<param name="ypts">  Y coordinates of the points that define the piecewise-linear function.</param>
    ///<param name="name">  Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    public GRBGenConstr AddGenConstrPWL(GRBVar xvar,
                        GRBVar yvar,
      double[] xpts,
      double[] ypts,
      string name)
    {
      // The variables are checked before the point arrays, so a variable missing from the model
      // takes precedence over null arrays.
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (xpts == null || ypts == null)
        throw new GRBException("Array xpts or ypts is null", 10003);

      // The number of points is the shorter of the two arrays, and surplus entries in the longer
      // one are ignored. For example, 5 x values and 4 y values give 4 points.
      int npts = xpts.Length;

      if (ypts.Length < npts)
        npts = ypts.Length;

      // At least two points are required after trimming to the shorter array. A pair of
      // one-element arrays, or any empty array, throws.
      if (npts < 2)
        throw new GRBException("Not enough points or too short arrays", 10003);

      int error = GurobiDLL.GRBaddgenconstrPWL(Cmodel,
        name, xvar.colno, yvar.colno, npts, xpts, ypts);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a general constraint that represents a polynomial function.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="xvar">   X variable for function.</param>
    ///<param name="yvar">   Y variable for function.</param>
    ///<param name="p">      The polynomial function coefficients.</param>
    ///<param name="options">The options passed onto the underlying Constr Builder.</param>
    ///<param name="name">   Name of general constraint.</param>
    ///<return> New general constraint object.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrPoly(GRBVar xvar,
      GRBVar yvar,
      double[] p,
      string name,
      string options)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      // A null or empty coefficient array is rejected. Every entry of p is sent to the native
      // call.
      if (p == null || p.Length == 0)
        throw new GRBException("Empty polynomial function constraint", 10003);

      int plen = p.Length;

      // plen is the full length of p, and options is passed on unchanged, including when it is
      // null.
      int error = GurobiDLL.GRBaddgenconstrPoly(Cmodel,
        name, xvar.colno, yvar.colno, plen, p, options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a general exp constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="xvar">  X variable for exp function.</param>
    ///<param name="yvar">  Y variable for exp function.</param>
    ///<param name="name">  Name of general constraint.</param>
    ///<param name="options">The options passed onto the underlying Constr Builder.</param>
    ///<return> the created gen constraint.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrExp(GRBVar xvar,
      GRBVar yvar,
      string name,
      string options)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrExp(Cmodel,
                            name,
                            xvar.colno,
                            yvar.colno,
                            options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a general expA constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="xvar">  X variable for exp function.</param>
    ///<param name="yvar">  Y variable for exp function.</param>
    ///<param name="a">     base of exponential function.</param>
    ///<param name="name">  Name of general constraint.</param>
    ///<param name="options">The options passed onto the underlying Constr Builder.</param>
    ///<return> the created gen constraint.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrExpA(GRBVar xvar,
      GRBVar yvar,
      double a,
      string name,
      string options)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrExpA(Cmodel,
                            name,
                            xvar.colno,
                            yvar.colno,
                            a,
                            options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a general log constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="xvar">  X variable for log function.</param>
    ///<param name="yvar">  Y variable for log function.</param>
    ///<param name="name">  Name of general constraint.</param>
    ///<param name="options">The options passed onto the underlying Constr Builder.</param>
    ///<return> the created gen constraint.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrLog(GRBVar xvar,
      GRBVar yvar,
      string name,
      string options)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrLog(Cmodel,
                            name,
                            xvar.colno,
                            yvar.colno,
                            options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a general logA constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="xvar">  X variable for logA function.</param>
    ///<param name="yvar">  Y variable for logA function.</param>
    ///<param name="a">     base of logarithmic function.</param>
    ///<param name="name">  Name of general constraint.</param>
    ///<param name="options">The options passed onto the underlying Constr Builder.</param>
    ///<return> the created gen constraint.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrLogA(GRBVar xvar,
      GRBVar yvar,
      double a,
      string name,
      string options)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrLogA(Cmodel,
                            name,
                            xvar.colno,
                            yvar.colno,
                            a,
                            options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    /// <summary>
    /// Add a general power constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    /// </summary>
    /// <param name="xvar">X variable for pow function.</param>
    /// <param name="yvar">Y variable for pow function.</param>
    /// <param name="a">a parameter for the pow function (its exponent).</param>
    /// <param name="name">Name of general constraint.</param>
    /// <param name="options">The options passed onto the underlying Constr Builder.</param>
    /// <returns>the created gen constraint. </returns>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrPow(GRBVar xvar,
      GRBVar yvar,
      double a,
      string name,
      string options)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrPow(Cmodel,
                            name,
                            xvar.colno,
                            yvar.colno,
                            a,
                            options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a general sin constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="xvar">  X variable for sin function.</param>
    ///<param name="yvar">  Y variable for sin function.</param>
    ///<param name="name">  Name of general constraint.</param>
    ///<param name="options">The options passed onto the underlying Constr Builder.</param>
    ///<return> the created gen constraint.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrSin(GRBVar xvar,
      GRBVar yvar,
      string name,
      string options)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrSin(Cmodel,
                            name,
                            xvar.colno,
                            yvar.colno,
                            options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a general cos constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="xvar">  X variable for cos function.</param>
    ///<param name="yvar">  Y variable for cos function.</param>
    ///<param name="name">  Name of general constraint.</param>
    ///<param name="options">The options passed onto the underlying Constr Builder.</param>
    ///<return> the created gen constraint.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrCos(GRBVar xvar,
      GRBVar yvar,
      string name,
      string options)
    {
      if (cmodel == (IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrCos(Cmodel,
                            name,
                            xvar.colno,
                            yvar.colno,
                            options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Add a general tan constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    ///</summary>
    ///<param name="xvar">  X variable for tan function.</param>
    ///<param name="yvar">  Y variable for tan function.</param>
    ///<param name="name">  Name of general constraint.</param>
    ///<param name="options">The options passed onto the underlying Constr Builder.</param>
    ///<return> the created gen constraint.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrTan(GRBVar xvar,
      GRBVar yvar,
      string name,
      string options)
    {
      if (cmodel == (IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrTan(Cmodel,
                            name,
                            xvar.colno,
                            yvar.colno,
                            options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    /// <summary>
    /// Add a general logistic constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    /// </summary>
    /// <param name="xvar">  X variable for logistic function.</param>
    /// <param name="yvar">  Y variable for logistic function.</param>
    /// <param name="name">  Name of general constraint.</param>
    /// <param name="options">The options passed onto the underlying Constr Builder.</param>
    /// <return> the created gen constraint.</return>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrLogistic(GRBVar xvar,
      GRBVar yvar,
      string name,
      string options)
    {
      if (cmodel == (IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (xvar.colno < 0 || yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      int error = GurobiDLL.GRBaddgenconstrLogistic(Cmodel,
          name,
          xvar.colno,
          yvar.colno,
          options);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    /// <summary>
    /// Add a general nonlinear function constraint to the model.
    /// This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions
    /// instead.
    /// </summary>
    /// <param name="yvar">X variable for nonlinear function.</param>
    /// <param name="opcode">Opcode array that defines the function.</param>
    /// <param name="data">Data array that defines the function.</param>
    /// <param name="parent">Parent array that defines the function.</param>
    /// <param name="name">  Name of general constraint.</param>
    /// <returns>the created gen constraint.</returns>
    [Obsolete("This method is deprecated, please use the AddNLConstr and GetNLConstrLHS functions instead.")]
    public GRBGenConstr AddGenConstrNL(GRBVar yvar, int[] opcode, double[] data, int[] parent, string name)
    {
      // All three arrays must be non-null and non-empty. Their lengths may differ, and the
      // shortest one decides the node count.
      if (cmodel == (IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      if (yvar.colno < 0)
        throw new GRBException("Variable not in model", 20001);

      if (opcode == null || opcode.Length == 0)
        throw new GRBException("Empty opcode array in NL function constraint", 10003);
      // The node count is the shortest of the three arrays. For example, lengths 6, 5 and 7 send 5
      // nodes, and the extra entries are ignored.
      int opcodelen = opcode.Length;

      if (data == null || data.Length == 0)
        throw new GRBException("Empty data array in NL function constraint", 10003);
      opcodelen = Math.Min(opcodelen, data.Length);

      if (parent == null || parent.Length == 0)
        throw new GRBException("Empty parent array in NL function constraint", 10003);
      opcodelen = Math.Min(opcodelen, parent.Length);

      int error = GurobiDLL.GRBaddgenconstrNL(Cmodel, name, yvar.colno, opcodelen, opcode, data, parent);

      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      GRBGenConstr newgenconstr = new GRBGenConstr(this, -1);
      genconstrs.Add(newgenconstr);

      return newgenconstr;
    }

    ///<summary>
    /// Query an SOS constraint.
    ///</summary>
    ///<param name="xsos"> SOS object to query.</param>
    ///<param name="xvars">Returns variables that comprise the queried SOS.</param>
    ///<param name="weight">Returns the weights of the corresponding SOS variables.</param>
    ///<param name="type">Returns the type of the SOS (GRB.SOS_TYPE1 or GRB.SOS_TYPE2).</param>
    public int GetSOS(GRBSOS xsos,
     GRBVar[] xvars,
     double[] weight,
     int[] type)
    {
      int sosind = xsos.index;

      // A negative index (never added, or removed) returns 0 without calling into the native
      // library. The output arrays are left untouched in that case.
      if (sosind < 0)
        return 0;

      int error = 0;

      int length;

      // The first call only asks for the member count of this single set, so the output arrays can
      // be checked against it.
      error = GurobiDLL.GRBgetsos(cmodel,
        out length, null, null, null, null, sosind, 1);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      // When xvars is null, the method only reports the count. Callers can call it once to size
      // their arrays and again to fill them.
      if (xvars == null)
        return length;

      // Both xvars and weight must hold at least length entries. Longer arrays are allowed, and
      // only their first length slots are written.
      if (xvars.Length < length || weight.Length < length)
        throw new GRBException("Array too short", 10003);

      // beg holds two entries for the single set being queried. type receives the set's type
      // directly from the native call.
      int[] beg = new int[2];
      int[] ind = new int[length];

      error = GurobiDLL.GRBgetsos(cmodel, out length, type, beg,
        ind, weight, sosind, 1);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      for (int j = 0; j < length; j++)
      {
        // The native call returns column numbers, which are mapped back to the GRBVar objects this
        // model holds at those positions.
        GRBVar xvar = vars[ind[j]];
        xvars[j] = xvar;
      };

      return length;
    }

    ///<summary>
    /// Remove an SOS constraint from the model. <b>(DEPRECATED)</b>
    /// Note that the expression 'model.Remove(sos)' will soon be deprecated. Please use 'sos.Remove()' instead.
    ///</summary>
    ///<param name="xsos">    SOS constraint to remove.</param>

    public void Remove(GRBSOS xsos)
    {
      // Nothing is removed from the native model here. Only the handle's index is rewritten, so
      // the actual removal depends on code that later reads these encoded values.
      int index = xsos.index;
      if (index >= 0)
        index = -3 - index;
      else
        if (index == -1)
        throw new GRBException("Not in the model for removing", 20001);
      xsos.index = index;
    }

    ///<summary>
    /// Remove a quadratic constraint from the model.
    /// Note that the expression 'model.Remove(qconstr)' will soon be deprecated. Please use 'qconstr.Remove()' instead.
    ///</summary>
    ///<param name="xqconstr">    Quadratic constraint to remove.</param>
    public void Remove(GRBQConstr xqconstr)
    {
      int index = xqconstr.index;
      if (index >= 0)
        index = -3 - index;
      else
        if (index == -1)
        throw new GRBException("Not in the model for removing", 20001);
      xqconstr.index = index;
    }

    ///<summary>
    /// Remove a non-linear constraint from the model.
    /// Note that the expression 'model.Remove(nlc)' will soon be deprecated. Please use 'nlc.Remove()' instead.
    ///</summary>
    ///<param name="nlc"> Non-linear constraint to remove.</param>
    public void Remove(GRBNLConstr nlc)
    {
      int index = nlc.index;
      if (index >= 0)
        index = -3 - index;
      else
        if (index == -1)
        throw new GRBException("Not in the model for removing", 20001);
      nlc.index = index;
    }

    ///<summary>
    /// Get environment of a model.
    ///</summary>
    ///<return> Model environment.</return>

    private IntPtr getModelEnvPtr()
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      // Every parameter getter and setter goes through this method. That means calls on an
      // unloaded model throw "Model not loaded" here, even where a method has no check of its own.
      return GurobiDLL.GRBgetenv(cmodel);
    }

    ///<summary>
    /// Get environment of a model.
    ///</summary>
    ///<return> Model environment.</return>

    public GRBEnv GetEnv()
    {
      // Each call wraps the pointer in a new GRBEnv object, so two calls return different objects
      // for the same native environment.
      return new GRBEnv(getModelEnvPtr());
    }

    /// <summary>
    /// Create a GRBenv for a specific worker in a distributed concurrent solve.
    /// </summary>
    /// <param name="num">Environment number.</param>
    /// <returns>Concurrent environment</returns>

    public GRBEnv GetConcurrentEnv(int num)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      // A zero pointer from the native call is turned into an exception, so callers never receive
      // a wrapper around a null environment.
      IntPtr cenv = GurobiDLL.GRBgetconcurrentenv(cmodel, num);

      // A zero pointer is reported as a failure with code 10003.
      if (cenv == (System.IntPtr)0)
        throw new GRBException("Failed to create concurrent env", 10003);

      return new GRBEnv(cenv);
    }

    /// <summary>
    /// Discard the concurrent environments from distributing concurrent optimization.
    /// </summary>

    public void DiscardConcurrentEnvs()
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      // The native call returns no status, so failures are not reported to the caller.
      GurobiDLL.GRBdiscardconcurrentenvs(cmodel);
    }

    /// <summary>
    /// Create a multi-objective environment.
    /// </summary>
    /// <param name="num">Environment number.</param>
    /// <returns>Multi-objective environment</returns>

    public GRBEnv GetMultiobjEnv(int num)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      // A zero pointer is reported as a failure with code 10003, so no wrapper is built around it.
      IntPtr cenv = GurobiDLL.GRBgetmultiobjenv(cmodel, num);
      if (cenv == (System.IntPtr)0)
        throw new GRBException("Failed to create multiobj env", 10003);

      return new GRBEnv(cenv);
    }

    /// <summary>
    /// Discard the multi-objective environment.
    /// </summary>

    public void DiscardMultiobjEnvs()
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      // The native call returns no status, so failures are not reported to the caller.
      GurobiDLL.GRBdiscardmultiobjenvs(cmodel);
    }

    /// <summary>
    /// Create environment for a parameter tuning run.
    /// </summary>
    /// <param name="num">Environment number</param>
    /// <returns>Tune environment</returns>

    public GRBEnv GetTuneEnv(int num)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      // Unlike the concurrent and multi-objective methods, this call is given the model's
      // environment pointer rather than the model pointer.
      IntPtr cenv = GurobiDLL.GRBgettuneenv(getModelEnvPtr(), num);

      if (cenv == (System.IntPtr)0)
        throw new GRBException("Failed to create tune env", 10003);

      return new GRBEnv(cenv);
    }

    /// <summary>
    /// Discard tuning environments following parameter tuning.
    /// </summary>

    public void DiscardTuneEnvs()
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      // The call is made on the model's environment pointer, matching the way GetTuneEnv creates
      // tuning environments.
      GurobiDLL.GRBdiscardtuneenvs(getModelEnvPtr());
    }

    ///<summary>
    /// Query the value of an integer parameter.
    ///</summary>
    ///<param name="param">The parameter to be queried.</param>
    ///<return> The value of the parameter.</return>
    public int Get(GRB.IntParam param)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      int value;
      // Parameters are read from the environment the native library returns for this model. The
      // enum member's name is used as the parameter name.
      int error = GurobiDLL.GRBgetintparam(getModelEnvPtr(), param.ToString(), out value);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      return value;
    }

    ///<summary>
    /// Query the value of a double parameter.
    ///</summary>
    ///<param name="param">The parameter to be queried.</param>
    ///<return> The value of the parameter.</return>
    public double Get(GRB.DoubleParam param)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      double value;
      // The parameter name is the DoubleParam member's name, read from the model's own
      // environment.
      int error = GurobiDLL.GRBgetdblparam(getModelEnvPtr(), param.ToString(), out value);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      return value;
    }

    ///<summary>
    /// Query the value of a string parameter.
    ///</summary>
    ///<param name="param">The parameter to be queried.</param>
    ///<return> The value of the parameter.</return>
    public string Get(GRB.StringParam param)
    {
      if (cmodel == (System.IntPtr)0)
        throw new GRBException("Model not loaded", 20003);

      string value;
      // The parameter name is the StringParam member's name, read from the model's own
      // environment.
      int error = GurobiDLL.getstrparam(getModelEnvPtr(), param.ToString(), out value);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);

      return value;
    }

    ///<summary>
    /// Set the value of an integer parameter.
    ///</summary>
    ///<param name="param">   The parameter to be modified.</param>
    ///<param name="newvalue">Desired parameter value.</param>
    public void Set(GRB.IntParam param, int newvalue)
    {
      // The value is written to the environment returned for this model. If the model is not
      // loaded, getModelEnvPtr throws first.
      int error = GurobiDLL.GRBsetintparam(getModelEnvPtr(), param.ToString(), newvalue);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }

    ///<summary>
    /// Set the value of a double parameter.
    ///</summary>
    ///<param name="param">   The parameter to be modified.</param>
    ///<param name="newvalue">Desired parameter value.</param>
    public void Set(GRB.DoubleParam param, double newvalue)
    {
      // The value is written to the environment returned for this model, keyed by the enum
      // member's name.
      int error = GurobiDLL.GRBsetdblparam(getModelEnvPtr(), param.ToString(), newvalue);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }

    ///<summary>
    /// Set the value of a string parameter.
    ///</summary>
    ///<param name="param">   The parameter to be modified.</param>
    ///<param name="newvalue">Desired parameter value.</param>
    public void Set(GRB.StringParam param, string newvalue)
    {
      // The value is written to the environment returned for this model, keyed by the enum
      // member's name.
      int error = GurobiDLL.GRBsetstrparam(getModelEnvPtr(), param.ToString(), newvalue);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }

    ///<summary>
    /// Set the value of a parameter using the string name of the parameter.
    ///</summary>
    ///<param name="param">   The parameter to be modified.</param>
    ///<param name="newvalue">Desired parameter value.</param>
    public void Set(string param, string newvalue)
    {
      // The parameter name and value are both passed as text. Conversion and validation are left
      // to the native call.
      int error = GurobiDLL.GRBsetparam(getModelEnvPtr(), param, newvalue);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }

    ///<summary>
    /// Reset parameters to default values.
    ///</summary>
    public void ResetParams()
    {
      // The reset applies to the environment returned for this model. A nonzero status is raised
      // as a GRBException.
      int error = GurobiDLL.GRBresetparams(getModelEnvPtr());
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }
  }
}
