using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Gurobi {

// A model associated with a Gurobi environment.

public partial class GRBModel : IDisposable
{

  private void populate(bool emptyModel)
  {
    if (emptyModel)
    {
      cols = rows = numsos = numqconstrs = numgenconstrs = numnlconstrs = 0;
    }
    else
    {
      // Prefetch attribute for performance
      PrefetchAttr(GRB.IntAttr.NumVars);
      PrefetchAttr(GRB.IntAttr.NumConstrs);
      PrefetchAttr(GRB.IntAttr.NumSOS);
      PrefetchAttr(GRB.IntAttr.NumQConstrs);
      PrefetchAttr(GRB.IntAttr.NumGenConstrs);
      PrefetchAttr(GRB.IntAttr.NumNLConstrs);
      
      // Get on demand
      cols = this.Get(GRB.IntAttr.NumVars);
      rows = this.Get(GRB.IntAttr.NumConstrs);
      numsos = this.Get(GRB.IntAttr.NumSOS);
      numqconstrs = this.Get(GRB.IntAttr.NumQConstrs);
      numgenconstrs = this.Get(GRB.IntAttr.NumGenConstrs);
      numnlconstrs = this.Get(GRB.IntAttr.NumNLConstrs);
    }

    vars = new List<GRBVar>(cols);
    constrs = new List<GRBConstr>(rows);
    sos = new List<GRBSOS>(numsos);
    qconstrs = new List<GRBQConstr>(numqconstrs);
    genconstrs = new List<GRBGenConstr>(numgenconstrs);
    nlconstrs = new List<GRBNLConstr>(numnlconstrs);

    for (int i = 0; i < cols; i++) {
      vars.Add(new GRBVar(this, i));
    }
    
    for (int i = 0; i < rows; i++) {
      constrs.Add(new GRBConstr(this, i));
    }

    for (int i = 0; i < numsos; i++) {
      sos.Add(new GRBSOS(this, i));
    }

    for (int i = 0; i < numqconstrs; i++) {
      qconstrs.Add(new GRBQConstr(this, i));
    }

    for (int i = 0; i < numgenconstrs; i++) {
      genconstrs.Add(new GRBGenConstr(this, i));
    }

    for (int i = 0; i < numnlconstrs; i++) {
      nlconstrs.Add(new GRBNLConstr(this, i));
    }
  }

    /// <summary>
    /// Gets all of the decision variables
    /// associated with this model.
    /// </summary>
    /// <returns>An array containing all of the GRBVar objects</returns>
    public GRBVar[] GetVars()
    {

        GRBVar[] retval = new GRBVar[cols];
            
        for (int i = 0; i < cols; i++) {
            retval[i] = vars[i];
        }
        return retval;
    }

    /// <summary>
    /// Retrieve a decision variable by name.
    /// </summary>
    /// <param name="name">Name of the requested variable</param>
    /// <returns>Variable object</returns>
    public GRBVar GetVarByName(string name) {
      int ind = -1;
      int error = GurobiDLL.GRBgetvarbyname(cmodel, name, out ind);

      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      if (ind < 0) {
        throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
      }

      return vars[ind];
    }

    /// <summary>
    /// Gets all of the constraints
    /// associated with this model.
    /// </summary>
    /// <returns>An array containing all of the GRBConstr objects</returns>
    public GRBConstr[] GetConstrs()
    {

        GRBConstr[] retval = new GRBConstr[rows];
        for (int i = 0; i < rows; i++)
        {
            retval[i] = constrs[i];
        }

        return retval;
    }

    /// <summary>
    /// Retrieve a linear constraint by name.
    /// </summary>
    /// <param name="name">Name of the requested constraint</param>
    /// <returns>Constraint object</returns>
    public GRBConstr GetConstrByName(string name) {
      int ind = -1;
      int error = GurobiDLL.GRBgetconstrbyname(cmodel, name, out ind);

      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      if (ind < 0) {
        throw new GRBException("Constraint not in model", GRB.Error.NOT_IN_MODEL);
      }

      return constrs[ind];
    }

    public GRBSOS[] GetSOSs() {
      GRBSOS[] retval = new GRBSOS[numsos];
      for (int i = 0; i < numsos; i++) {
        retval[i] = sos[i];
      }

      return retval;
    }

    public GRBQConstr[] GetQConstrs() {
      GRBQConstr[] retval = new GRBQConstr[numqconstrs];
      for (int i = 0; i < numqconstrs; i++) {
        retval[i] = qconstrs[i];
      }

      return retval;
    }

    public GRBGenConstr[] GetGenConstrs() {
      GRBGenConstr[] retval = new GRBGenConstr[numgenconstrs];
      for (int i = 0; i < numgenconstrs; i++) {
        retval[i] = genconstrs[i];
      }

      return retval;
    }

    public GRBNLConstr[] GetNLConstrs() {
      GRBNLConstr[] retval = new GRBNLConstr[numnlconstrs];
      for (int i = 0; i < numnlconstrs; i++) {
        retval[i] = nlconstrs[i];
      }

      return retval;
    }

    public GRBNLConstr GetNLConstrByName(string name) {
      int ind = -1;
      int error = GurobiDLL.GRBgetnlconstrbyname(cmodel, name, out ind);

      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      if (ind < 0) {
        throw new GRBException("NL constraint not in model", GRB.Error.NOT_IN_MODEL);
      }

      return nlconstrs[ind];
    }

    /// <summary>
    ///  Get a JSON string representing the current solution.
    ///  
    ///  Returns a JSON string representing the current solution.
    /// </summary> 
    /// <returns>A string containing JSON format solution.</returns>
    public string GetJSONSolution() {
      IntPtr resultp = IntPtr.Zero;

      int error = GurobiDLL.GRBgetjsonsolution(cmodel, out resultp);
      if (error != 0)
      {
        GurobiDLL.GRBfree(resultp);
        throw new GRBException(genv.ErrorMsg, error);
      }
      string result = Marshal.PtrToStringAnsi(resultp);
      GurobiDLL.GRBfree(resultp);
      return result;
    }

    /// <summary>
    /// Retrieve the linear expression component of the model's objective.
    /// </summary> 
    /// <returns> GRBExpr for the model's linear objective component</returns>
    public GRBExpr GetObjective()
    {
       int n = vars.Count;
       int i;
       int error;
       double objcon = Get(GRB.DoubleAttr.ObjCon);

       double[] tempVals = new double[n];
       getattr("Obj", vars.ToArray(), tempVals, 1, 0, 2);

       GRBLinExpr expr = new GRBLinExpr();
       expr.AddConstant(objcon);

       for (i = 0; i < n; i++)
         if (tempVals[i] != 0.0)
           expr.AddTerm(tempVals[i], vars[i]);

       // If the objective is quadratic, return QuadExpr
       int numqnz = Get(GRB.IntAttr.NumQNZs);
       if (numqnz > 0)
       {
         GRBQuadExpr expr2 = new GRBQuadExpr(expr);
         int[] qrow = new int[numqnz];
         int[] qcol = new int[numqnz];
         double[] qval = new double[numqnz];

         error = GurobiDLL.GRBgetq(cmodel, out numqnz, qrow, qcol, qval);
         if (error != 0)
           throw new GRBException(genv.ErrorMsg, error);

         for (i = 0; i < numqnz; i++) {
           expr2.AddTerm(qval[i], vars[qrow[i]], vars[qcol[i]]);
         }
         return expr2;
       }
       else
       {
         return expr;
       }
    }

    /// <summary>
    /// Retrieve one of the model's multiple objectives.
    /// </summary>
    /// <param name="index">Index of the requested
    /// multi-objective component.</param>
    /// <returns>GRBLinExpr containing the linear terms of the objective.</returns>
    public GRBLinExpr GetObjective(int index)
    {
       int n = vars.Count;

       int prevnum = Get(GRB.IntParam.ObjNumber);
       Set(GRB.IntParam.ObjNumber, index);

       int numqnz;
       double objcon = Get(GRB.DoubleAttr.ObjNCon);

       double[] tempVals = new double[n];
       getattr("ObjN", vars.ToArray(), tempVals, 1, 0, 2);

       GRBLinExpr expr = new GRBLinExpr();
       expr.AddConstant(objcon);

       for (int i = 0; i < n; i++)
         if (tempVals[i] != 0.0)
           expr.AddTerm(tempVals[i], vars[i]);

       Set(GRB.IntParam.ObjNumber, prevnum);
    
       if (index == 0)
       {
         numqnz = Get(GRB.IntAttr.NumQNZs);
         if (numqnz > 0)
             throw new GRBException("Objective is quadratic", GRB.Error.DATA_NOT_AVAILABLE);
       }

       return expr;
    }

    /// <summary>
    /// Retrieve a piecewise-linear function to use as the objective for
    /// a given variable. (The same function used in AddGenConstrPWL.)
    /// </summary>
    /// <returns>
    /// Integer which specifies the size of the arrays to fill. Zero means
    /// that there is no piecewise-linear objective associated with the variable.
    /// </returns>
    /// <param name="v">The variable to query.</param>
    /// <param name="x">A user-allocated array of length at least matching the return value, or null. This is filled with the x values of the function.</param>
    /// <param name="y">A user-allocated array of length at least matching the return value, or null. This is filled with the y values of the function.</param>
    public int GetPWLObj(GRBVar v, double[] x, double[] y)
    {
      int error = 0;
      int npts = 0;
      int i = v.colno;
      if (i < 0 || i >= cols) {
        throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
      }

      error = GurobiDLL.GRBgetpwlobj(cmodel, i, out npts, null, null);

      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      if (x == null || y == null) {
        return npts;
      }

      if (x.Length < npts || y.Length < npts) {
        throw new GRBException("Array too short", GRB.Error.INVALID_ARGUMENT);
      }

      error = GurobiDLL.GRBgetpwlobj(cmodel, i, out npts, x, y);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      return npts;
    }

    /// <summary>
    /// Set the linear objective function.
    /// The default sense of this objective function 
    /// is minimization, but this can be changed by
    /// calling this function with
    /// the objective sense parameter equal to GRB.MAXIMIZE.
    /// </summary>
    /// <param name="obje">
    ///  Objective expression for the model.
    /// </param>
    public void SetObjective(GRBExpr obje)
    {
      SetObjective(obje, 0);
    }
    /// <summary>
    /// Set the objective function and sense.
    /// </summary>
    /// <param name="obje">
    /// Objective expression for the model.
    /// </param>
    /// <param name="sense">
    /// Optimization sense for the model (GRB.MINIMIZE or GRB.MAXIMIZE).
    /// </param>
    public void SetObjective(GRBExpr obje, int sense)
    {
      int n;
      int error = 0;
      
      // Remove existing objective
      error = GurobiDLL.GRBdelq(cmodel);
      if(error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
      if(getupdmode() == 1) {
        n = vars.Count;
      }
      else {
        n = cols;
      }

      // Set linear part

      GRBLinExpr expr;
      if (obje is GRBQuadExpr)
        expr = ((GRBQuadExpr)obje).LinExpr;
      else
        expr = (GRBLinExpr)obje;

      double[] obj = new double[n];

      for (int i = 0; i < n; i++)
         obj[i] = 0.0;

      for (int i = 0; i < expr.Size; i++)
      {
        int varind = expr.GetVar(i).colno;
        if (varind < 0)
          throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
        obj[varind] += expr.GetCoeff(i);
      }

      // Actually set linear objective
      if(n > 0) {
        error = GurobiDLL.setdblattrlist(cmodel, "Obj", 0, n, null, obj);
      }
      if (error != 0)
         throw new GRBException(genv.ErrorMsg, error);

      // Set constant term

      error = GurobiDLL.GRBsetdblattr(cmodel, "ObjCon", expr.Constant);
      if (error != 0)
         throw new GRBException(genv.ErrorMsg, error);

      // Set optimization sense (if requested)

      if (sense != 0)
      {
        error = GurobiDLL.GRBsetintattr(cmodel, "ModelSense", sense);
        if (error != 0)
          throw new GRBException(genv.ErrorMsg, error);
      }

      // Set quadratic part (if any)

      if (obje is GRBQuadExpr)
      {
        GRBQuadExpr qexpr = (GRBQuadExpr) obje;
        int qsize = qexpr.Size;
        int[] qrow  = new int[qsize];
        int[] qcol  = new int[qsize];
        double[] qval = new double[qsize];

        for (int i = 0; i < qsize; i++)
        {
          qrow[i] = qexpr.GetVar1(i).colno;
          qcol[i] = qexpr.GetVar2(i).colno;

          if (qrow[i] < 0 || qcol[i] < 0)
            throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);

          qval[i] = qexpr.GetCoeff(i);
        }

        error = GurobiDLL.GRBaddqpterms(cmodel, qsize, qrow, qcol, qval);
        if (error != 0)
          throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Set multi-objectives.
    /// This is used to set alternative objectives, with different (more important, equally
    /// important, less important) priorities, and different polices for how
    /// to trade off degradation in these alternative objectives.
    /// </summary>
    /// <param name="obje">
    /// Objective to modify.
    /// </param>
    /// <param name="index">
    /// Index of the alternative objective to modify.
    /// </param>
    /// <param name="priority">
    /// Priority of the alternative objective.
    /// </param>
    /// <param name="weight">
    /// The weighting for this alternative object in the case of multi-objective.
    /// </param>
    /// <param name="abstol">
    /// Allowed absolute degradation.
    /// </param>
    /// <param name="reltol">
    /// Allowed relative degradation.
    /// </param>
    /// <param name="name">
    /// Name of this alternative objective.
    /// </param>
    public void SetObjectiveN(GRBLinExpr obje, int index, int priority, double weight, double abstol, double reltol, string name)
    {
      int n = obje.Size;
      int[]     ind = new int[n];
      double[]  val = new double[n];
      double    constval;
      int error = 0;

      constval = obje.Constant;

      for (int i = 0; i < n; i++)
      {
        ind[i] = obje.GetVar(i).colno;
        val[i] = obje.GetCoeff(i);

        if (ind[i] < 0)
          throw new GRBException("Variable not in model", GRB.Error.NOT_IN_MODEL);
      }

      error = GurobiDLL.GRBsetobjectiven(cmodel, index, priority, weight, abstol, reltol, name, constval, n, ind, val);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }
    /// <summary>
    /// Sets a piecewise-linear function objective for a domain variable.
    /// </summary>
    /// <param name="v">
    /// Variable which to set the piecewise-linear objective on.
    /// </param>
    /// <param name="x">
    /// Array storing the x coordinates of the breakpoints.
    /// </param>
    /// <param name="y">
    /// Array storing the y coordinates of the breakpoints.
    /// </param>
    public void SetPWLObj(GRBVar v, double[] x, double[] y)
    {
      int error = 0;
      int i = v.colno;

      if (i < 0)
        throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);

      /* Make sure that the required parameters are non-null */
      if (x == null || y == null)
      {
        throw new GRBException("Null arrays", GRB.Error.NULL_ARGUMENT);
      }

      int npt = x.Length;
      if (y.Length < npt) {
        npt = y.Length;
      }
      if (npt <= 0) {
        throw new GRBException("Empty arrays", GRB.Error.INVALID_ARGUMENT);
      }

      error = GurobiDLL.GRBsetpwlobj(cmodel, i, npt, x, y);
      if (error != 0)
        throw new GRBException(genv.ErrorMsg, error);
    }

    /// <summary>
    /// Set nonlinear objective terms.
    /// 
    /// This call sets the nonlinear part of the objective
    /// (i.e., the part that can't be expressed with a linear expression).
    /// Accepts an expression representing a nonlinear expression in the objective.
    /// </summary>
    /// <param name="expr">A nonlinear expression.
    /// </param>
    public void SetNLObj(GRBNLExpr expr) {
      if (cmodel == IntPtr.Zero) {
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
      }
    
      int[] opcode;
      object[] data;
      int[] parent;
      expr.ToArrayRepr(out opcode, out data, out parent);

      double[] dblData = new double[opcode.Length];
      for (int i = 0; i < opcode.Length; ++i) {
        if (opcode[i] == GRB.OPCODE_VARIABLE) {
          dblData[i] = ((GRBVar)data[i]).Index;
        } else {
          dblData[i] = (double)data[i];
        }
      }

      SetNLObj(opcode, dblData, parent);
    }
    /// <summary>
    /// Set nonlinear objective.
    /// 
    /// This call sets the nonlinear part of the objective
    /// (i.e., the part that can't be expressed with a linear expression).
    /// The inputs follow the syntax of GRBaddgenconstrNL,
    /// with the exception of the number of arguments, which
    /// is given as a separate argument in this call (since
    /// the result has no "+ 1").
    /// </summary>
    /// <param name="opcode">
    /// Array of opcode constants.
    /// </param>
    /// <param name="data">
    /// Nonlinear term information.
    /// </param>
    /// <param name="parent">
    /// Array of (zero-based) indices, indicating the parent of each node.
    /// </param>
    public void SetNLObj(int[] opcode, double[] data, int[] parent) {
      if (cmodel == IntPtr.Zero) {
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
      }

      if (opcode == null || opcode.Length <= 0) {
        throw new GRBException("Empty opcode array", GRB.Error.INVALID_ARGUMENT);
      }

      int nnz = opcode.Length;

      if (data == null || data.Length <= 0) {
        throw new GRBException("Empty data array", GRB.Error.INVALID_ARGUMENT);
      }

      nnz = Math.Min(nnz, data.Length);

      if (parent == null || parent.Length <= 0) {
        throw new GRBException("Empty parent array", GRB.Error.INVALID_ARGUMENT);
      }

      nnz = Math.Min(nnz, parent.Length);

      int error = GurobiDLL.GRBsetnlobj(cmodel, nnz, opcode, data, parent);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
    /// <summary>
    /// Retrieve nonlinear objective terms.
    /// 
    /// This call returns the nonlinear part of the objective as nnodes nodes
    /// (where one node may be an empty node).  The nodes are
    /// numbered 0 through nnodes - 1, which defines the indices
    /// in the opcode, data, and parent arrays.  The root of
    /// the constraint expression is node 0.
    /// 
    /// The general strategy is to first call this routine with
    /// null arrays and nnz = 0.  In this case, the only parameter
    /// that will be set is nnodes, which will equal the total
    /// number of nodes in the constraint expression (nnz).
    /// With that information, it is straightforward for the
    /// user to allocate the necessary space for the remaining
    /// arguments, and refill the function call, which will
    /// then fill those arrays.
    /// </summary>
    /// <param name="nnodes">
    /// Destination for number of nodes in resulting nonlinear term.
    /// </param>
    /// <param name="opcode">
    /// Array of opcode constants. The resulting array may be null or
    /// not large enough. Use GetNLObj(out int nnodes, null, null, null) to
    /// get the appropriate size for the arrays.  
    /// </param>
    /// <param name="data">
    /// Destination for nonlinear term information. Array may be null
    /// or not large enough.  
    /// </param>
    /// <param name="parent">
    /// Array of (zero-based) indices indicating the parent of each node.
    /// </param>
    public void GetNLObj(out int nnodes, int[] opcode, double[] data, int[] parent) {
      if (cmodel == IntPtr.Zero) {
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
      }

      int error = GurobiDLL.GRBgetnlobj(cmodel, out nnodes, null, null, null);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      if (opcode == null || data == null || parent == null) {
        return;
      }

      if (opcode.Length < nnodes || data.Length < nnodes || parent.Length < nnodes) {
        throw new GRBException("Array too short", GRB.Error.INVALID_ARGUMENT);
      }

      error = GurobiDLL.GRBgetnlobj(cmodel, out nnodes, opcode, data, parent);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
    /// <summary>
    /// Retrieve nonlinear objective terms.
    /// </summary>
    /// <returns>
    /// A GRBNLExpr representation of the nonlinear part of the objective.
    /// </returns>
    public GRBNLExpr GetNLObj() {
      if (cmodel == IntPtr.Zero) {
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
      }

      int nnz;

      int error = GurobiDLL.GRBgetnlobj(cmodel, out nnz, null, null, null);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      int[] opcode = new int[nnz];
      double[] data = new double[nnz];
      int[] parent = new int[nnz];

      error = GurobiDLL.GRBgetnlobj(cmodel, out nnz, opcode, data, parent);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      // Convert the double-valued data repr to (object)object-valued data repr
      object[] decodedData = new object[nnz];
      for (int i = 0; i < nnz; i++) {
        if (opcode[i] == GRB.OPCODE_VARIABLE) {
          decodedData[i] = vars[(int)data[i]];
        } else {
          decodedData[i] = data[i];
        }
      }

      return GRBNLExpr.FromArrayRepr(opcode, decodedData, parent);
    }
    /// <summary>
    /// Remove nonlinear objective terms.
    /// 
    /// This call removes the nonlinear part of the objective
    /// (i.e., the part that can't be expressed with a linear expression).
    /// </summary>
    public void DelNLObj() {
      if (cmodel == IntPtr.Zero) {
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
      }

      int error = GurobiDLL.GRBdelnlobj(cmodel);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
    /// <summary>
    /// Add a nonlinear constraint to a model.
    /// 
    /// This call adds a nonlinear constraint to the model.
    /// </summary>
    /// <param name="expr">
    ///  A nonlinear expression referencing Gurobi variables.
    /// </param>
    /// <param name="sense">
    ///  Constraint sense (GRB.LESS_EQUAL, GRB.EQUAL, or GRB.GREATER_EQUAL).
    /// </param>
    /// <param name="rhs">
    ///  Right-hand side value for the new constraint.
    /// </param>
    /// <param name="name">
    ///  Name for the constraint (or null for no name).
    /// </param>
    /// <returns>
    /// The new GRBNLConstr object for the nonlinear constraint.
    /// </returns>
    public GRBNLConstr AddNLConstr(GRBNLExpr expr, char sense, double rhs,
        string name) {
      int[] opcode;
      object[] data;
      int[] parent;
      expr.ToArrayRepr(out opcode, out data, out parent);

      var dblData = new double[opcode.Length];
      for (var i = 0; i < opcode.Length; ++i) {
        if (opcode[i] == GRB.OPCODE_VARIABLE) {
          dblData[i] = ((GRBVar)data[i]).Index;
        } else {
          dblData[i] = (double)data[i];
        }
      }

      return AddNLConstr(opcode, dblData, parent, sense, rhs, name);
    }
    /// <summary>
    /// Add a nonlinear constraint to a model.
    /// </summary>
    /// <param name="constr">
    /// Temporary constraint object, created with an overloaded operator.
    /// </param>
    /// <param name="name">
    /// Name for the constraint (or null for no name).
    /// </param>
    /// <returns>
    /// The new GRBNLConstr object for the nonlinear constraint.
    /// </returns>
    public GRBNLConstr AddNLConstr(GRBTempNLConstr constr, string name) {
      return AddNLConstr(constr.expr, constr.sense, constr.rhs, name);
    }

    /// <summary>
    /// Add a nonlinear constraint to a model.
    /// </summary>
    /// <param name="opcode">
    /// Array of opcode constants.
    /// </param>
    /// <param name="data">
    /// Nonlinear term information.
    /// </param>
    /// <param name="parent">
    /// Array of (zero-based) indices, indicating the parent of each node.
    /// </param>
    /// <param name="sense">
    /// Constraint sense (GRB.LESS_EQUAL, GRB.EQUAL, or GRB.GREATER_EQUAL).
    /// </param>
    /// <param name="rhs">
    /// Right-hand side value for the new constraint.
    /// </param>
    /// <param name="name">
    /// Name for the constraint (or NULL for no name).
    /// </param>
    /// <returns>
    /// The new GRBNLConstr object for the nonlinear constraint.
    /// </returns>
    public GRBNLConstr AddNLConstr(int[] opcode, double[] data, int[] parent,
        char sense, double rhs, string name) {
      if (cmodel == IntPtr.Zero) {
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
      }

      if (opcode == null || opcode.Length <= 0) {
        throw new GRBException("Empty opcode array", GRB.Error.INVALID_ARGUMENT);
      }

      // nnz is the length of the arrays
      int nnz = opcode.Length;

      if (data == null || data.Length <= 0) {
        throw new GRBException("Empty data array", GRB.Error.INVALID_ARGUMENT);
      }

      nnz = Math.Min(nnz, data.Length);

      if (parent == null || parent.Length <= 0) {
        throw new GRBException("Empty parent array", GRB.Error.INVALID_ARGUMENT);
      }

      nnz = Math.Min(nnz, parent.Length);

      int error = GurobiDLL.GRBaddnlconstr(cmodel, nnz, opcode, data, parent, 
          sense, rhs, name);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      var c = new GRBNLConstr(this, -1);

      nlconstrs.Add(c);

      return c;
    }

    /// <summary>
    /// Retrieve nonlinear constraint terms.
    /// 
    /// This call returns the nonlinear term on the LHS of the nonlinear constraint
    /// as nnodes nodes (where one node may be an empty node).  The nodes
    /// are numbered 0 through nnodes - 1, which defines the indices in
    /// the opcode, data, and parent arrays.  The root of the constraint expression
    /// is node 0.
    /// 
    /// The general strategy is to first call this routine with null arrays and
    /// nnodes = 0.  In this case, the only parameter that will be set is
    /// nnodes, which will equal the total number of nodes in the
    /// constraint expression (nnz).  With that information, it is
    /// straightforward for the user to allocate the necessary
    /// space for the remaining arguments, and refill the function
    /// call, which will then fill those arrays.
    /// </summary>
    /// <param name="nlc">
    /// A GRBNLConstr object representing a nonlinear constraint.
    /// </param>
    /// <param name="nnodes">
    /// Destination for number of nodes in resulting nonlinear term.
    /// </param>
    /// <param name="opcode">
    /// Array of opcode constants. opcode or it may not be large enough.
    /// Use GetNLConstrLHS(nlc, out int
    /// nnodes, null, null, null) to get the appropriate size for the arrays.  
    /// </param>
    /// <param name="data">
    /// Destination for nonlinear term information. Array may be null
    /// or not large enough.  
    /// </param>
    /// <param name="parent">
    /// Array of (zero-based) indices indicating the parent of each node.
    /// </param>
    public void GetNLConstrLHS(GRBNLConstr nlc, out int nnodes, int[] opcode,
        double[] data, int[] parent) {
      if (cmodel == IntPtr.Zero) {
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
      }

      if (nlc.index < 0) {
        throw new GRBException("NL constraint not in model", GRB.Error.NOT_IN_MODEL);
      }

      int error = GurobiDLL.GRBgetnlconstr(cmodel, nlc.index, out nnodes, null, 
          null, null);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      if (opcode == null || data == null || parent == null) {
        return;
      }

      if (opcode.Length < nnodes || data.Length < nnodes || parent.Length < nnodes) {
        throw new GRBException("Array too short", GRB.Error.INVALID_ARGUMENT);
      }

      error = GurobiDLL.GRBgetnlconstr(cmodel, nlc.index, out nnodes, opcode, data, parent);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    /// <summary>
    /// Retrieve nonlinear constraint terms.
    /// </summary>
    /// <param name="nlc">
    ///  A GRBNLConstr object representing a nonlinear constraint.
    /// </param>
    /// <returns>
    ///  A GRBNLExpr representation of the nonlinear term on the LHS of the
    ///  nonlinear constraint.  
    /// </returns>
    public GRBNLExpr GetNLConstrLHS(GRBNLConstr nlc) {
      if (cmodel == IntPtr.Zero) {
        throw new GRBException("Model not loaded", GRB.Error.INTERNAL);
      }

      if (nlc.index < 0) {
        throw new GRBException("NL constraint not in model", GRB.Error.NOT_IN_MODEL);
      }

      int nnz;

      int error = GurobiDLL.GRBgetnlconstr(cmodel, nlc.index, out nnz, null, null, null);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      int[] opcode = new int[nnz];
      double[] data = new double[nnz];
      int[] parent = new int[nnz];

      error = GurobiDLL.GRBgetnlconstr(cmodel, nlc.index, out nnz, opcode, data, parent);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      // Convert the double-valued data repr to (object)object-valued data repr
      object[] decodedData = new object[nnz];
      for (int i = 0; i < nnz; i++) {
        if (opcode[i] == GRB.OPCODE_VARIABLE) {
          decodedData[i] = vars[(int)data[i]];
        } else {
          decodedData[i] = data[i];
        }
      }

      return GRBNLExpr.FromArrayRepr(opcode, decodedData, parent);
    }

  private bool CallbackWrapper(IntPtr cmodel,
                                IntPtr cbdata,
                                int where,
                                IntPtr usrdata) {

    // hook to our callback object and call it
    cb.setandcall(cmodel, cols, cbdata, where);
    
    // we never "punt"
    return(false);
  }

    /// <summary>
    /// Optimize this model.
    /// 
    /// Performs optimization on the current model.  Available algorithms
    /// include primal simplex, dual simplex, barrier, and MIP.
    /// The termination status code providing details of
    /// why optimization terminated is stored in the Status attribute.
    /// </summary>
    public void Optimize()
    {
      Update();

      int error = 0;

      if (cb != null) {
        error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, callback, IntPtr.Zero,
                                                     wheres);
        if (error != 0)
        {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      error = GurobiDLL.GRBoptimize(cmodel);
      String message = "";

      if (error != 0)
      {
        message = genv.ErrorMsg;
      }

      // Turn off callback function
      if (cb != null) {
        GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7fffffffu);
      }
      
      if (error != 0)
      {
        throw new GRBException(message, error);
      }
    }
    /// <summary>
    ///  Start an optimization, but don't wait for it to complete.
    /// 
    /// Start optimizing this model using the specified algorithm, but
    /// return control to the calling program immediately.  The
    /// status of the optimization can be obtained by querying the
    /// Status attribute.  The final optimization status code can be
    /// obtained by querying the Status attribute once the optimization
    /// has terminated.
    /// </summary>
    public void OptimizeAsync()
    {
      Update();

      int error = 0;

      if (cb != null) {
        error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, callback, IntPtr.Zero,
                                                     wheres);
        if (error != 0)
        {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      error = GurobiDLL.GRBoptimizeasync(cmodel);

      if (error != 0)
      {
        String message = genv.ErrorMsg;
        // Turn off callback function
        if (cb != null) {
          GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7fffffffu);
        }

        throw new GRBException(message, error);
      }
    }
    /// <summary>
    /// Start a batch optimization and return a batch id.
    /// 
    /// Starts optimization of the current Gurobi model in batch processing mode.
    /// OptimizeBatch is similar to calling Optimize and OptimizeAsync, however
    /// instead of sending the optimization request to a Gurobi Compute Server or a
    /// Gurobi Cluster Manager immediately, the optimization job is queued until
    /// enough jobs are accumulated to fill a batch, at which point they are all
    /// sent at once.
    /// 
    /// The status of the optimization can be obtained by querying the BatchStatus
    /// attribute. The final optimization status code can be obtained by querying
    /// the BatchStatus attribute once the optimization has terminated.
    /// </summary>
    /// <returns>
    /// A batch identifier that can be used with the GRBModel.BatchRetrieve() function.
    /// </returns>
    public string OptimizeBatch() {
      Update();

      var sb = new StringBuilder(512);

      int error = GurobiDLL.GRBoptimizebatch(cmodel, sb);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      return sb.ToString();
    }
    /// <summary>
    /// Create a version of the model without any bounds, general constraints,
    /// SOS constraints and MIP starts
    /// 
    /// Create a version of the model without any bounds, general constraints,
    /// SOS constraints and MIP starts. The problem will only contain linear
    /// constraints and all variables are continuous. This is especially useful
    /// if you want to use the GRBModel.Feasrelax
    /// member function, which can only handle this simplified form.
    /// </summary>
    public void ConvertToFixed() {
      if (hasPendingDeletions()) {
        throw new GRBException(
            "Error: model has pending changes, not supported for convertToFixed()",
            GRB.Error.NOT_SUPPORTED);
      }
      int error = GurobiDLL.GRBconverttofixed(cmodel);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }

      // Refill constrs
      int newRows = Get(GRB.IntAttr.NumConstrs);
      for (int i = rows; i < newRows; ++i) {
        constrs.Add(new GRBConstr(this, i));
      }
      rows = newRows;

      // Refill cols, qconstrs
      int newQConstrs = Get(GRB.IntAttr.NumQConstrs);
      int newCols = Get(GRB.IntAttr.NumVars);
      for (int i = cols; i < newCols; ++i) {
        vars.Add(new GRBVar(this, i));
      }
      for (int i = numqconstrs; i < newQConstrs; ++i) {
        qconstrs.Add(new GRBQConstr(this, i));
      }
      cols = newCols;
      numqconstrs = newQConstrs;

      sos.Clear();
      numsos = 0;

      genconstrs.Clear();
      numgenconstrs = 0;

      nlconstrs.Clear();
      numnlconstrs = 0;
    }
    /// <summary>
    /// Compute an Irreducible Inconsistent Subsystem (IIS).
    /// 
    /// <para>When the model is infeasible, a set of constraints that is
    /// unfeasible, but becomes feasible if any single constraint is
    /// removed, is known as an IIS.</para>
    /// 
    /// <para>To retrieve the computed IIS information, set the
    /// IISConstrForce, IISLBForce, IISUBForce, or IISSOSForce attributes
    /// to 1 on the components you wish to include in the IIS.  Optimizing
    /// the model after doing that will compute an IIS that includes all
    /// of those components. Alternatively, you can query the IISConstr,
    /// IISLB, IISUB, or IISSOS attributes. Note that an IIS computed
    /// using the attribute setting approach (all of those attributes,
    /// including IISMinimal, are automatically reset to 0 at the time
    /// an optimization method is called) is guaranteed to be irreducible.
    /// IISs retrieved by querying attribute values after calling
    /// ComputeIIS, on the other hand, are only guaranteed to be irreducible
    /// when the ComputeIIS routine successfully returns without reaching
    /// its IIS work limit.</para>
    /// 
    /// <para>You can also attempt to restore feasibility by relaxing
    /// some of the constraints and/or bound using the FeasRelax
    /// method. Infeasibility diagnostics can be obtained by querying the
    /// Farkas proof of infeasibility (available after the optimization
    /// of an infeasible model terminates) using the FarkasDualVal
    /// attribute. Note also that users of the Compute Server can
    /// compute an IIS remotely.</para>
    /// </summary>
    public void ComputeIIS()
    {
      Update();

      int error = 0;

      if (cb != null) {
        error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, callback, IntPtr.Zero,
                                                     wheres);
        if (error != 0)
        {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      error = GurobiDLL.GRBcomputeIIS(cmodel);
      String message = "";

      if (error != 0)
      {
        message = genv.ErrorMsg;
      }

      // Turn off callback function
      if (cb != null) {
        GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7fffffffu);
      }
      
      if (error != 0)
      {
        throw new GRBException(message, error);
      }
    }
    /// <summary>
    /// Reset a model to unsolved state, discarding any previously
    /// computed solution information.
    /// </summary>
    public void Reset()
    {
      int error = GurobiDLL.GRBreset(cmodel, 0);
      if (error != 0)
      {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
    /// <summary>
    /// Reset a model to unsolved state, discarding any previously
    /// computed solution information.
    /// </summary>
    /// <param name="clearall">
    /// If non-zero, the reset operation also discards pool search results, MIP starts, 
    /// and fixed variable information.
    /// </param>
    public void Reset(int clearall)
    {
      int error = GurobiDLL.GRBreset(cmodel, clearall);
      if (error != 0)
      {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
    /// <summary>
    /// Check the model for errors.
    /// </summary>
    public void Check()
    {
      int error = GurobiDLL.GRBcheckmodel(cmodel);
      if (error != 0)
      {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
    /// <summary>
    /// Terminate an optimization that was started with Optimize or OptimizeAsync.
    /// Can be called from the callback or
    /// from a different thread.
    /// </summary>
    public void Terminate()
    {
      if (!_disposed)
      {
       GurobiDLL.GRBterminate(cmodel);
      }
    }
    /// <summary>
    /// 
    /// <para>Performs a search for parameter settings that improve performance on
    /// the current model.</para>
    /// 
    /// <para>The search tries different settings on small subsets of the original
    /// model to quickly identify a set of promising parameter settings. It
    /// then uses those promising parameter sets on the full model for further
    /// verification.</para>
    ///  
    /// <para>At the end of the call, you can use the TuneResultCount method
    /// to retrieve the number of resulting parameter sets that were found. To
    /// retrieve the parameter set itself, call the Tune method,
    /// followed by the Optimize method to optimize with the n-th
    /// set of parameter changes.</para>
    /// 
    /// <para>Note that Tune performs multi-threaded
    /// parameter tuning when run on multi-core platforms,
    /// using the GRB.IntParam.TuneJobs parameter to control the amount
    /// of parallelism.  Speedups up to the number of physical cores on the
    /// machine are possible.</para>
    /// </summary>
    public void Tune()
    {
      Update();

      int error = 0;

      if (cb != null) {
        error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, callback, IntPtr.Zero,
                                                     wheres);
        if (error != 0)
        {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      error = GurobiDLL.GRBtunemodel(cmodel);
      String message = "";

      if (error != 0)
      {
        message = genv.ErrorMsg;
      }

      // Turn off callback function
      if (cb != null) {
        GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7fffffffu);
      }
      
      if (error != 0)
      {
        throw new GRBException(message, error);
      }
    }
    /// <summary>
    /// Makes the specified result of the tuning available
    /// as the current model.
    /// </summary>
    /// <param name="n">
    /// Tuning result (ranges between 0 and TuneResultCount-1)
    /// </param>
    public void GetTuneResult(int n)
    {
      int error = GurobiDLL.GRBgettuneresult(cmodel, n);
      if (error != 0)
      {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
    /// <summary>
    /// Update the data used to populate
    /// attribute and other query routines.
    /// </summary>
    public void Update()
    {
      if (cmodel == IntPtr.Zero)
        return;

      int error;
      int i;
      int num_new_vars = 0;
      int num_deleted_vars = 0;

      for (i = 0; i < vars.Count; i++) {
        GRBVar v = vars[i];
        int colno = v.colno;
        if (colno <= -2) {
          num_deleted_vars++;
        }

        if (colno < -2) {
          num_new_vars++;
        }
      } 

      if (num_deleted_vars > 0) {
        List<GRBVar> vl = new List<GRBVar>();
        int arrlen = (num_new_vars > 0) ? num_new_vars : 1;
        int[] retinds = new int[arrlen];
        num_new_vars = 0;

        for (i = 0; i < vars.Count; i++) {
          GRBVar v = vars[i];
          int colno = v.colno;
          if (colno < -2) {
            retinds[num_new_vars ++] = -3 - colno;
          }

          if (colno >= -1) {
            vl.Add(v);
          }
        }
        if (num_new_vars > 0) {
          // Flush changes done so far to keep index semantic
          error = GurobiDLL.GRBdelvars(cmodel, num_new_vars, retinds);
          if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
          }
        }
        vars.Clear();
        vars = vl;
      } 

      int num_new_constrs = 0;
      int num_deleted_constrs = 0;
      for (i = 0; i < constrs.Count; i++) {
        GRBConstr c = constrs[i];
        int rowno = c.rowno;
        if (rowno <= -2) {
          num_deleted_constrs++;
        }
        if (rowno < -2) {
          num_new_constrs++;
        }
      }  

      // Process deleted constraints
      if (num_deleted_constrs > 0) {
        List<GRBConstr> cl = new List<GRBConstr>();
        int arrlen = (num_new_constrs > 0) ? num_new_constrs : 1;
        int[] retinds = new int[arrlen];
        num_new_constrs = 0;
        for (i = 0; i < constrs.Count; i++) {
          GRBConstr c = constrs[i];
          int rowno = c.rowno;
          if (rowno < -2) {
            retinds[num_new_constrs++] = -3 - rowno;
          }

          if (rowno >= -1) {
            cl.Add(c);
          }
        }
        if (num_new_constrs > 0) {
          error = GurobiDLL.GRBdelconstrs(cmodel, num_new_constrs, retinds);
          if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
          }
        }
        constrs.Clear();
        constrs = cl;
      } 

      int num_new_sos = 0;
      int num_deleted_sos = 0;
      for (i = 0; i < sos.Count; i++) {
        GRBSOS s = sos[i];
        int index = s.index;
        if (index <= -2) {
          num_deleted_sos++;
        }
        if (index < -2) {
          num_new_sos++;
        }
      }  

      // Process deleted SOS
      if (num_deleted_sos > 0) {
        List<GRBSOS> sl = new List<GRBSOS>();
        int arrlen = (num_new_sos > 0) ? num_new_sos : 1;
        int[] retinds = new int[arrlen];
        num_new_sos = 0;
        for (i = 0; i < sos.Count; i++) {
          GRBSOS s = sos[i];
          int index = s.index;
          if (index < -2) {
            retinds[num_new_sos++] = -3 - index;
          }

          if (index >= -1) {
            sl.Add(s);
          }
        }
        if (num_new_sos > 0) {
          error = GurobiDLL.GRBdelsos(cmodel, num_new_sos, retinds);
          if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
          }
        }
        sos.Clear();
        sos = sl;
      } 

      int num_new_qconstrs = 0;
      int num_deleted_qconstrs = 0;
      for (i = 0; i < qconstrs.Count; i++) {
        GRBQConstr q = qconstrs[i];
        int index = q.index;
        if (index <= -2) {
          num_deleted_qconstrs++;
        }
        if (index < -2) {
          num_new_qconstrs++;
        }
      }  

      // Process deleted q constraints
      if (num_deleted_qconstrs > 0) {
        List<GRBQConstr> ql = new List<GRBQConstr>();
        int arrlen = (num_new_qconstrs > 0) ? num_new_qconstrs : 1;
        int[] retinds = new int[arrlen];
        num_new_qconstrs = 0;
        for (i = 0; i < qconstrs.Count; i++) {
          GRBQConstr q = qconstrs[i];
          int index = q.index;
          if (index < -2) {
            retinds[num_new_qconstrs++] = -3 - index;
          }

          if (index >= -1) {
            ql.Add(q);
          }
        }
        if (num_new_qconstrs > 0) {
          error = GurobiDLL.GRBdelqconstrs(cmodel, num_new_qconstrs, retinds);
          if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
          }
        }
        qconstrs.Clear();
        qconstrs = ql;
      }

      int num_new_genconstrs = 0;
      int num_deleted_genconstrs = 0;
      for (i = 0; i < genconstrs.Count; i++) {
        GRBGenConstr g = genconstrs[i];
        int index = g.index;
        if (index <= -2) {
          num_deleted_genconstrs++;
        }
        if (index < -2) {
          num_new_genconstrs++;
        }
      }  

      // Process deleted genconstrs
      if (num_deleted_genconstrs > 0) {
        List<GRBGenConstr> gl = new List<GRBGenConstr>();
        int arrlen = (num_new_genconstrs > 0) ? num_new_genconstrs : 1;
        int[] retinds = new int[arrlen];
        num_new_genconstrs = 0;
        for (i = 0; i < genconstrs.Count; i++) {
          GRBGenConstr g = genconstrs[i];
          int index = g.index;
          if (index < -2) {
            retinds[num_new_genconstrs++] = -3 - index;
          }

          if (index >= -1) {
            gl.Add(g);
          }
        }
        if (num_new_genconstrs > 0) {
          error = GurobiDLL.GRBdelgenconstrs(cmodel, num_new_genconstrs, retinds);
          if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
          }
        }
        genconstrs.Clear();
        genconstrs = gl;
      }

      int num_new_nlconstrs = 0;
      int num_deleted_nlconstrs = 0;
      for (i = 0; i < nlconstrs.Count; i++) {
        GRBNLConstr nlc = nlconstrs[i];
        int index = nlc.index;
        if (index <= -2) {
          num_deleted_nlconstrs++;
        }
        if (index < -2) {
          num_new_nlconstrs++;
        }
      }  

      // Process deleted nlconstrs
      if (num_deleted_nlconstrs > 0) {
        List<GRBNLConstr> nlcl = new List<GRBNLConstr>();
        int arrlen = (num_new_nlconstrs > 0) ? num_new_nlconstrs : 1;
        int[] retinds = new int[arrlen];
        num_new_nlconstrs = 0;
        for (i = 0; i < nlconstrs.Count; i++) {
          GRBNLConstr nlc = nlconstrs[i];
          int index = nlc.index;
          if (index < -2) {
            retinds[num_new_nlconstrs++] = -3 - index;
          }

          if (index >= -1) {
            nlcl.Add(nlc);
          }
        }
        if (num_new_nlconstrs > 0) {
          error = GurobiDLL.GRBdelnlconstrs(cmodel, num_new_nlconstrs, retinds);
          if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
          }
        }
        nlconstrs.Clear();
        nlconstrs = nlcl;
      }

      for (i = 0; i < newranges; i++) {
        vars.Add(new GRBVar(this, -1));
      }

      cols = vars.Count;
      for (i = 0; i < cols; i++) {
        GRBVar v = vars[i];
        v.colno = i;
      }

      rows = constrs.Count;
      for (i = 0; i < rows; i++) {
        GRBConstr c = constrs[i];
        c.rowno = i;
      }

      numsos = sos.Count;
      for (i = 0; i < numsos; i++) {
        GRBSOS s = sos[i];
        s.index = i;
      }

      numqconstrs = qconstrs.Count;
      for (i = 0; i < numqconstrs; i++) {
        GRBQConstr q = qconstrs[i];
        q.index = i;
      }

      numgenconstrs = genconstrs.Count;
      for (i = 0; i < numgenconstrs; i++) {
        GRBGenConstr g = genconstrs[i];
        g.index = i;
      }

      numnlconstrs = nlconstrs.Count;
      for (i = 0; i < numnlconstrs; i++) {
        GRBNLConstr nlc = nlconstrs[i];
        nlc.index = i;
      }

      newranges = 0;
      updatemode = -1;

      error = GurobiDLL.GRBupdatemodel(cmodel);  
      if (error != 0)
      {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
}
}
