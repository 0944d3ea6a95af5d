/*
 * Keeps the managed wrapper lists for variables and each constraint kind in step with the native
 * model handle, and wraps the native calls that read and write objectives and nonlinear
 * expressions and that run solves. populate builds the lists from the native counts. AddVar and
 * AddNLConstr append wrappers whose index may not yet be final, and Update sends queued deletions,
 * drops removed wrappers and renumbers the rest by list position before calling the native update.
 * The cached counts and the lists are shared by most methods here: name lookups and expression
 * rebuilding index straight into the lists, so list positions must match native indices. Native
 * calls return an error code that is checked here and turned into a GRBException carrying the
 * environment's current message.
 */
namespace Gurobi {
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class GRBModel : IDisposable {

  /// <summary>
  /// Builds one wrapper per existing native item, numbered 0..n-1 in native order, so later lookups
  /// by native index land on the right wrapper. With emptyModel all six counts are zero, no native
  /// queries are made, and the lists start empty.
  /// </summary>
  private void populate(bool emptyModel) {
    if (emptyModel) {
      cols = rows = numsos = numqconstrs = numgenconstrs = numnlconstrs = 0;
    } else {
      PrefetchAttr(GRB.IntAttr.NumVars);
      PrefetchAttr(GRB.IntAttr.NumConstrs);
      PrefetchAttr(GRB.IntAttr.NumSOS);
      PrefetchAttr(GRB.IntAttr.NumQConstrs);
      PrefetchAttr(GRB.IntAttr.NumGenConstrs);
      PrefetchAttr(GRB.IntAttr.NumNLConstrs);

      cols = Get(GRB.IntAttr.NumVars);
      rows = Get(GRB.IntAttr.NumConstrs);
      numsos = Get(GRB.IntAttr.NumSOS);
      numqconstrs = Get(GRB.IntAttr.NumQConstrs);
      numgenconstrs = Get(GRB.IntAttr.NumGenConstrs);
      numnlconstrs = Get(GRB.IntAttr.NumNLConstrs);
    }

    // Capacities come from the counts just read, so the lists need no regrowth while the loops
    // below fill them.
    vars = new System.Collections.Generic.List<GRBVar>(cols);
    constrs = new System.Collections.Generic.List<GRBConstr>(rows);
    sos = new System.Collections.Generic.List<GRBSOS>(numsos);
    qconstrs = new System.Collections.Generic.List<GRBQConstr>(numqconstrs);
    genconstrs = new System.Collections.Generic.List<GRBGenConstr>(numgenconstrs);
    nlconstrs = new System.Collections.Generic.List<GRBNLConstr>(numnlconstrs);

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
  /// Returns a new array, so callers can change it without touching the internal list. Its length
  /// is the cached cols count rather than vars.Count, so it reflects the count last set by
  /// populate, Update or ConvertToFixed.
  /// </summary>
  public GRBVar[] GetVars() {
    GRBVar[] varsarray = new GRBVar[cols];

    for (int j = 0; j < cols; j++) {
      varsarray[j] = vars[j];
    }

    return varsarray;
  }

  /// <summary>
  /// The native lookup yields a column index that is used directly as a position in vars, which
  /// relies on the list matching native order. A negative index means no such name and is reported
  /// as NOT_IN_MODEL rather than returned as null.
  /// </summary>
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
  /// Like GetVars, the array is sized by the cached rows count, not by the list length.
  /// </summary>
  public GRBConstr[] GetConstrs() {
    GRBConstr[] constrarray = new GRBConstr[rows];

    for (int j = 0; j < rows; j++) {
      constrarray[j] = constrs[j];
    }

    return constrarray;
  }

  /// <summary>
  /// Same lookup pattern as GetVarByName, indexing constrs by the native row number.
  /// </summary>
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

  /// <summary>
  /// Copies the first numsos wrappers into a new array.
  /// </summary>
  public GRBSOS[] GetSOSs() {
    GRBSOS[] sosarray = new GRBSOS[numsos];

    for (int j = 0; j < numsos; j++) {
      sosarray[j] = sos[j];
    }

    return sosarray;
  }

  /// <summary>
  /// Copies the first numqconstrs wrappers into a new array.
  /// </summary>
  public GRBQConstr[] GetQConstrs() {
    GRBQConstr[] qarray = new GRBQConstr[numqconstrs];

    for (int j = 0; j < numqconstrs; j++) {
      qarray[j] = qconstrs[j];
    }

    return qarray;
  }

  /// <summary>
  /// Copies the first numgenconstrs wrappers into a new array.
  /// </summary>
  public GRBGenConstr[] GetGenConstrs() {
    GRBGenConstr[] genarray = new GRBGenConstr[numgenconstrs];

    for (int j = 0; j < numgenconstrs; j++) {
      genarray[j] = genconstrs[j];
    }

    return genarray;
  }

  /// <summary>
  /// Copies the first numnlconstrs wrappers into a new array.
  /// </summary>
  public GRBNLConstr[] GetNLConstrs() {
    GRBNLConstr[] genarray = new GRBNLConstr[numnlconstrs];

    for (int j = 0; j < numnlconstrs; j++) {
      genarray[j] = nlconstrs[j];
    }

    return genarray;
  }

  /// <summary>
  /// Same lookup pattern as GetVarByName, indexing nlconstrs by the native index.
  /// </summary>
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
  /// The native call hands back a pointer to a native string; it is copied into a managed string
  /// with PtrToStringAnsi and then released with GRBfree, so the caller owns only the managed copy.
  /// The pointer is also freed on the error path, where it may still hold its initial IntPtr.Zero.
  /// </summary>
  public string GetJSONSolution() {
    IntPtr jsonString = IntPtr.Zero;
    int error = GurobiDLL.GRBgetjsonsolution(cmodel, out jsonString);
    if (error != 0) {
      GurobiDLL.GRBfree(jsonString);
      throw new GRBException(genv.ErrorMsg, error);
    }
    String result = Marshal.PtrToStringAnsi(jsonString);
    GurobiDLL.GRBfree(jsonString);
    return result;
  }

  /// <summary>
  /// Rebuilds the objective from attributes: the constant from ObjCon plus one term per variable
  /// with a nonzero Obj value. If the model reports quadratic nonzeros, the linear part seeds a
  /// GRBQuadExpr and each (row, col, value) triple from GRBgetq becomes a product term. Example:
  /// Obj values [0, 3], ObjCon 2 and one triple (0, 1, 0.5) give 2 + 3 x1 + 0.5 x0 x1.
  /// </summary>
  public GRBExpr GetObjective() {
    GRBLinExpr expr;
    double[] coeffs;

    // Uses vars.Count, so the coefficient read covers every wrapper in the list.
    int nvars = vars.Count;
    double c0 = Get(GRB.DoubleAttr.ObjCon);
    coeffs = new double[nvars];
    getattr("Obj", vars.ToArray(), coeffs, 1 , 0, 2);

    expr = new GRBLinExpr();
    expr.AddConstant(c0);
    for (int i = 0; i < nvars; i++) {
      // Zero coefficients are skipped, so variables absent from the objective do not appear as
      // terms with coefficient 0.
      if (coeffs[i] != 0.0) {
        expr.AddTerm(coeffs[i], vars[i]);
      }
    }

    // numq sizes the three triple arrays; GRBgetq then writes its count back into numq, which
    // bounds the loop below.
    int numq = Get(GRB.IntAttr.NumQNZs);
    if (numq > 0) {
      GRBQuadExpr qexpr = new GRBQuadExpr(expr);
      int[] qrow = new int[numq];
      int[] qcol = new int[numq];
      double[] qval = new double[numq];

      int nq = GurobiDLL.GRBgetq(cmodel, out numq, qrow, qcol, qval);
      if (nq != 0) {
        throw new GRBException(genv.ErrorMsg, nq);
      }

      for (int i = 0; i < numq; i++) {
        // Native row and column indices map straight onto positions in vars.
        qexpr.AddTerm(qval[i], vars[qrow[i]], vars[qcol[i]]);
      }

      return qexpr;
    } else {
      return expr;
    }
  }

  /// <summary>
  /// Reads one objective of a multi-objective model by switching ObjNumber to index, reading
  /// ObjNCon and the ObjN coefficients, then restoring the previous ObjNumber. Only a linear
  /// expression is returned; for index 0 with quadratic terms present it throws DATA_NOT_AVAILABLE.
  /// </summary>
  public GRBLinExpr GetObjective(int index) {
    GRBLinExpr expr;
    double[] coeffs;

    int nvars = vars.Count;
    // Saved so the caller's ObjNumber setting is put back once the read is done.
    int old = Get(GRB.IntParam.ObjNumber);
    Set(GRB.IntParam.ObjNumber, index);
    double c0 = Get(GRB.DoubleAttr.ObjNCon);
    coeffs = new double[nvars];
    getattr("ObjN", vars.ToArray(), coeffs, 1 , 0, 2);

    expr = new GRBLinExpr();
    expr.AddConstant(c0);
    for (int i = 0; i < nvars; i++) {
      if (coeffs[i] != 0.0) {
        expr.AddTerm(coeffs[i], vars[i]);
      }
    }

    Set(GRB.IntParam.ObjNumber, old);
    // The quadratic check comes after the restore, so the caller's ObjNumber is back in place even
    // when this throws.
    if (index == 0 && Get(GRB.IntAttr.NumQNZs) > 0) {
      throw new GRBException("Objective is quadratic",
                             GRB.Error.DATA_NOT_AVAILABLE);
    }
    return expr;
  }

  /// <summary>
  /// Two-step query: the first native call, with null arrays, only returns the breakpoint count. If
  /// either argument array is null that count is returned so the caller can size arrays; otherwise
  /// both must hold at least that many entries before the second call fills them. The column must
  /// lie in 0..cols-1.
  /// </summary>
  public int GetPWLObj(GRBVar v,
                       double[] x, double[] y) {
    int error = 0;
    int column = v.colno;
    if ((column < 0) || (column >= cols)) {
      throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
    }
    int num;
    error = GurobiDLL.GRBgetpwlobj(cmodel, column, out num, null, null);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
    if (x == null || y == null) {
      return num;
    }
    if (x.Length < num || y.Length < num) {
      throw new GRBException("Array too short", GRB.Error.INVALID_ARGUMENT);
    }
    error = GurobiDLL.GRBgetpwlobj(cmodel, column, out num, x, y);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
    return num;
  }

  /// <summary>
  /// Passes sense 0, which leaves ModelSense as it is.
  /// </summary>
  public void SetObjective(GRBExpr obje) {
    SetObjective(obje, 0);
  }

  /// <summary>
  /// Replaces the whole objective: existing quadratic terms are deleted first, every variable's Obj
  /// value is overwritten from a dense array, ObjCon is set from the expression's constant, and any
  /// quadratic part is added back. Variables not in obje end with coefficient 0.
  /// </summary>
  public void SetObjective(GRBExpr obje, int sense) {
    int nnz, n;
    int error = 0;

    error = GurobiDLL.GRBdelq(cmodel);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    // The dense array length depends on the update mode: in mode 1 it covers every wrapper in
    // vars, otherwise only the cols count from the last refresh.
    if (getupdmode() == 1) {
      n = vars.Count;
    } else {
      n = cols;
    }

    GRBLinExpr lexpr;
    // A GRBQuadExpr contributes its linear part here; any other expression must be a GRBLinExpr or
    // the cast throws.
    if (obje is GRBQuadExpr) {
      lexpr = ((GRBQuadExpr) obje).LinExpr;
    } else {
      lexpr = (GRBLinExpr) obje;
    }

    double[] coeffs = new double[n];
    for (int i = 0; i < n; i++) {
      coeffs[i] = 0.0;
    }     
    // Coefficients for repeated variables are summed: 2 x + 3 x sets x's entry to 5. A variable
    // with a negative colno is rejected as not in the model.
    for (int i = 0; i < lexpr.Size; i++) {
      int column = lexpr.GetVar(i).colno;
      if (column < 0) {
        throw new GRBException("Variable not in model",
                               GRB.Error.NOT_IN_MODEL);
      }
      coeffs[column] += lexpr.GetCoeff(i);
    }
    // With no variables nothing is written and error stays 0, so the check below passes.
    if (n > 0) {
      error = GurobiDLL.setdblattrlist(cmodel, "Obj", 0,
                                       n, null, coeffs);
    }
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    error = GurobiDLL.GRBsetdblattr(cmodel, "ObjCon", lexpr.Constant);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    // A sense of 0 keeps the current ModelSense; any other value is written to the native
    // attribute.
    if (sense != 0) {
      error = GurobiDLL.GRBsetintattr(cmodel, "ModelSense",
                                      sense);
    }
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    // Quadratic terms are added after GRBdelq, so they replace any earlier ones; both variables of
    // every term must have a nonnegative column.
    if (obje is GRBQuadExpr) {
      GRBQuadExpr qexpr = (GRBQuadExpr) obje;
      nnz = qexpr.Size;
      int[] qrow = new int[nnz];
      int[] qcol = new int[nnz];
      double[] qval = new double[nnz];
      for (int i = 0; i < nnz; i++) {
        qrow[i] = qexpr.GetVar1(i).colno;
        qcol[i] = qexpr.GetVar2(i).colno;
        if (qrow[i] < 0 || qcol[i] < 0) {
          throw new GRBException("Variable not in model",
                                 GRB.Error.NOT_IN_MODEL);
        }
        qval[i] = qexpr.GetCoeff(i);
      }
      error = GurobiDLL.GRBaddqpterms(cmodel, nnz, qrow, qcol, qval);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }
  }

  /// <summary>
  /// Unlike SetObjective, passes sparse index and value arrays taken straight from the expression,
  /// so a repeated variable is sent as repeated entries. A variable with a negative colno throws
  /// before the native call is made.
  /// </summary>
  public void SetObjectiveN(GRBLinExpr obje, int index,
                            int priority, double weight,
                            double abstol, double reltol,
                            string name) {
    int nnz = obje.Size;
    int[] ind = new int[nnz];
    double[] vals = new double[nnz];
    double offset;
    int error = 0;

    offset = obje.Constant;
    for (int i = 0; i < nnz; i++) {
      ind[i] = obje.GetVar(i).colno;
      vals[i] = obje.GetCoeff(i);
      if (ind[i] < 0) {
        throw new GRBException("Variable not in model",
                               GRB.Error.NOT_IN_MODEL);
      }
    }

    error = GurobiDLL.GRBsetobjectiven(cmodel, index, priority,
                                       weight, abstol, reltol,
                                       name, offset, nnz, ind, vals);

    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// The breakpoint count is the shorter of the two lengths: x of length 4 and y of length 3 pass 3
  /// points. Null arrays and a count of zero are rejected before the native call.
  /// </summary>
  public void SetPWLObj(GRBVar v,
                        double[] x, double[] y) {
    int error = 0;
    int column = v.colno;
    if (column < 0) {
      throw new GRBException("Not in the model", GRB.Error.NOT_IN_MODEL);
    }
    if (x == null || y == null) {
      throw new GRBException("Null arrays", GRB.Error.NULL_ARGUMENT);
    }
    int num = x.Length;
    if (y.Length < num) {
      num = y.Length;
    }
    if (num <= 0) {
      throw new GRBException("Empty arrays", GRB.Error.INVALID_ARGUMENT);
    }
    error = GurobiDLL.GRBsetpwlobj(cmodel, column, num, x, y);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// Flattens the expression tree into parallel opcode, data and parent arrays, then hands them to
  /// the array overload.
  /// </summary>
  public void SetNLObj(GRBNLExpr expr) {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }

    // convert to arrays
    int[] opcode;
    object[] data;
    int[] parent;

    expr.ToArrayRepr(out opcode, out data, out parent);

    // separate out variables
    double[] data2 = new double[opcode.Length];
    // Variable nodes carry the variable's Index as a double; every other node's data must be a
    // boxed double, or the unboxing cast throws.
    for (int i = 0; i < opcode.Length; i++)
    if (opcode[i] == GRB.OPCODE_VARIABLE)
      data2[i] = ((GRBVar) data[i]).Index;
    else
      data2[i] = (double) data[i];

    SetNLObj(opcode, data2, parent);
  }

  /// <summary>
  /// The node count is the shortest of the three array lengths, so trailing entries in longer
  /// arrays are ignored; null or empty arrays are rejected first.
  /// </summary>
  public void SetNLObj(int[] opcode, double[] data, int[] parent) {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }

    int nnodes;
    if (opcode == null || opcode.Length == 0) {
      throw new GRBException("Empty opcode array",
                             GRB.Error.INVALID_ARGUMENT);
    } else {
      nnodes = opcode.Length;
    }
    if (data == null || data.Length == 0) {
      throw new GRBException("Empty data array",
                             GRB.Error.INVALID_ARGUMENT);
    } else {
      nnodes = System.Math.Min(nnodes, data.Length);
    }
    if (parent == null || parent.Length == 0) {
      throw new GRBException("Empty parent array",
                             GRB.Error.INVALID_ARGUMENT);
    } else {
      nnodes = System.Math.Min(nnodes, parent.Length);
    }

    int error = GurobiDLL.GRBsetnlobj(cmodel, nnodes, opcode, data, parent);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// Same count-then-fill query as GetPWLObj: nnodes is set from the first call, the method stops
  /// there if any array is null, and otherwise each array must hold at least nnodes entries before
  /// being filled.
  /// </summary>
  public void GetNLObj(out int nnodes, int[] opcode, double[] data, int[] parent) {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }

    int error = GurobiDLL.GRBgetnlobj(cmodel, out nnodes, null, null, null);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
    if (opcode == null || data == null || parent == null) {
      return;
    }
    if (opcode.Length < nnodes || data.Length < nnodes || parent.Length < nnodes) {
      throw new GRBException("Array too short",
                             GRB.Error.INVALID_ARGUMENT);
    }
    error = GurobiDLL.GRBgetnlobj(cmodel, out nnodes, opcode, data, parent);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// Reads the node count, allocates arrays of exactly that size, reads the tree, turns variable
  /// nodes back into GRBVar wrappers, and rebuilds the expression from the arrays.
  /// </summary>
  public GRBNLExpr GetNLObj() {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }

    // call C API
    int nnodes;
    int error = GurobiDLL.GRBgetnlobj(cmodel, out nnodes, null, null, null);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    int[] opcode = new int[nnodes];
    double[] data2 = new double[nnodes];
    int[] parent = new int[nnodes];

    error = GurobiDLL.GRBgetnlobj(cmodel, out nnodes, opcode, data2, parent);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    // convert variables
    object[] data = new object[nnodes];
    // Variable nodes store a column index as a double; casting to int and indexing vars relies on
    // list positions matching native columns.
    for (int i = 0; i < nnodes; i++)
      if (opcode[i] == GRB.OPCODE_VARIABLE)
        data[i] = vars[(int) data2[i]];
      else
        data[i] = data2[i];
    
    // convert to expression
    return GRBNLExpr.FromArrayRepr(opcode, data, parent);
  }

  public void DelNLObj() {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }

    int error = GurobiDLL.GRBdelnlobj(cmodel);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// Same flattening as SetNLObj; the constraint is then added through the array overload.
  /// </summary>
  public GRBNLConstr AddNLConstr(GRBNLExpr expr, char sense,
                                 double rhs, string name) {
    // convert to arrays
    int[] opcode;
    object[] data;
    int[] parent;
    expr.ToArrayRepr(out opcode, out data, out parent);

    // separate out variables
    double[] data2 = new double[opcode.Length];
    for (int i = 0; i < opcode.Length; i++)
      if (opcode[i] == GRB.OPCODE_VARIABLE)
        data2[i] = ((GRBVar) data[i]).Index;
      else
        data2[i] = (double) data[i];
    
    return AddNLConstr(opcode, data2, parent,
                       sense, rhs, name);
  }

  /// <summary>
  /// Unpacks the temporary constraint's expression, sense and rhs and adds it under the given name.
  /// </summary>
  public GRBNLConstr AddNLConstr(GRBTempNLConstr constr, string name) {
    return AddNLConstr(constr.expr, constr.sense,
                       constr.rhs, name);
  }

  /// <summary>
  /// Validates the arrays and trims to the shortest one as SetNLObj does, then adds the native
  /// constraint. The returned wrapper has index -1; Update keeps it and gives it its list position.
  /// </summary>
  public GRBNLConstr AddNLConstr(int[] opcode, double[] data, int[] parent,
                                 char sense, double rhs, string name) {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }

    int nnodes;
    if (opcode == null || opcode.Length == 0) {
      throw new GRBException("Empty opcode array",
                             GRB.Error.INVALID_ARGUMENT);
    } else {
      nnodes = opcode.Length;
    }
    if (data == null || data.Length == 0) {
      throw new GRBException("Empty data array",
                             GRB.Error.INVALID_ARGUMENT);
    } else {
      nnodes = System.Math.Min(nnodes, data.Length);
    }
    if (parent == null || parent.Length == 0) {
      throw new GRBException("Empty parent array",
                             GRB.Error.INVALID_ARGUMENT);
    } else {
      nnodes = System.Math.Min(nnodes, parent.Length);
    }

    int error = GurobiDLL.GRBaddnlconstr(cmodel, nnodes, opcode, data, parent,
                                         sense, rhs, name);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    GRBNLConstr res = new GRBNLConstr(this, -1);
    nlconstrs.Add(res);

    return res;
  }

  /// <summary>
  /// Requires a nonnegative index, so a constraint added since the last Update is rejected. Uses
  /// the same count-then-fill query as GetNLObj.
  /// </summary>
  public void GetNLConstrLHS(GRBNLConstr nlc, out int nnodes, int[] opcode, double[] data, int[] parent) {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }
    if (nlc.index < 0) {
      throw new GRBException("NL constraint not in model",
                             GRB.Error.NOT_IN_MODEL);
    }

    int error = GurobiDLL.GRBgetnlconstr(cmodel, nlc.index, out nnodes,
                                         null, null, null);
    if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
    }
    if (opcode == null || data == null || parent == null) {
      return;
    }
    if (opcode.Length < nnodes || data.Length < nnodes || parent.Length < nnodes) {
      throw new GRBException("Array too short",
                             GRB.Error.INVALID_ARGUMENT);
    }
    error = GurobiDLL.GRBgetnlconstr(cmodel, nlc.index, out nnodes,
                                     opcode, data, parent);
    if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// Like GetNLObj, but reads one constraint's left-hand side tree, looked up by the wrapper's
  /// index.
  /// </summary>
  public GRBNLExpr GetNLConstrLHS(GRBNLConstr nlc) {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }
    if (nlc.index < 0) {
      throw new GRBException("NL constraint not in model",
                             GRB.Error.NOT_IN_MODEL);
    }

    // call C API
    int nnodes;
    int error = GurobiDLL.GRBgetnlconstr(cmodel, nlc.index, out nnodes,
                                         null, null, null);
    if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
    }

    int[] opcode = new int[nnodes];
    double[] data2 = new double[nnodes];
    int[] parent = new int[nnodes];

    error = GurobiDLL.GRBgetnlconstr(cmodel, nlc.index, out nnodes,
                                     opcode, data2, parent);
    if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
    }

    // convert variables
    object[] data = new object[nnodes];
    for (int i = 0; i < nnodes; i++)
      if (opcode[i] == GRB.OPCODE_VARIABLE)
        data[i] = vars[(int) data2[i]];
      else
        data[i] = data2[i];
    
    // convert to expression
    return GRBNLExpr.FromArrayRepr(opcode, data, parent);
  }

  /// <summary>
  /// Forwards each native callback to cb together with the current cols count, and returns false
  /// every time.
  /// </summary>
  private bool CallbackWrapper(IntPtr cmodel, IntPtr cbdata,
                              int where, IntPtr usrdata) {
    cb.setandcall(cmodel, cols, cbdata, where);
    return false;
  }

  /// <summary>
  /// Update runs first so queued deletions and renumbering reach the native model before solving.
  /// When a callback is set, it is installed for the wheres mask only for the solve and removed
  /// afterward, whether or not the solve failed.
  /// </summary>
  public void Optimize() {
    Update();

    int error = 0;
    if (cb != null) {
      error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, callback,
                                              IntPtr.Zero, wheres);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    error = GurobiDLL.GRBoptimize(cmodel);
    // The message is read right after the solve, before the callback is cleared, so the exception
    // carries the text from the solve.
    String errorMsg = "";
    if (error != 0) {
      errorMsg = genv.ErrorMsg;
    }

    if (cb != null) {
      // The clearing call's own error code is not checked.
      GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7FFFFFFFu);
    }

    if (error != 0) {
      throw new GRBException(errorMsg, error);
    }
  }

  /// <summary>
  /// Unlike Optimize, the callback stays installed after a successful start; it is removed only if
  /// the start fails.
  /// </summary>
  public void OptimizeAsync() {
    Update();

    int error = 0;
    if (cb != null) {
      error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, callback,
                                              IntPtr.Zero, wheres);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    error = GurobiDLL.GRBoptimizeasync(cmodel);
    if (error != 0) {
      string errorMsg = genv.ErrorMsg;
      if (cb != null) {
        GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7FFFFFFFu);
      }
      throw new GRBException(errorMsg, error);
    }
  }

  /// <summary>
  /// The result text is written into a StringBuilder with initial capacity 512; no callback is
  /// installed for this call.
  /// </summary>
  public string OptimizeBatch() {
    Update();
    StringBuilder result = new StringBuilder(512);
    int error = GurobiDLL.GRBoptimizebatch(cmodel, result);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
    return result.ToString();
  }

  /// <summary>
  /// Refused while deletions are pending. After conversion, wrappers are appended for new
  /// constraints, variables and quadratic constraints, numbered from the old counts: rows going
  /// from 10 to 12 adds wrappers 10 and 11. The SOS, general and NL lists are emptied and their
  /// counts set to zero.
  /// </summary>
  public void ConvertToFixed() {
    if (hasPendingDeletions()) {
      throw new GRBException("Error: model has pending changes, not supported for convertToFixed()",
                             GRB.Error.NOT_SUPPORTED);
    }

    int error = GurobiDLL.GRBconverttofixed(cmodel);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    int newrows = Get(GRB.IntAttr.NumConstrs);
    for (int i = rows; i < newrows; i++) {
      constrs.Add(new GRBConstr(this, i));
    }
    rows = newrows;

    int newcols = Get(GRB.IntAttr.NumVars);
    int newqconstrs = Get(GRB.IntAttr.NumQConstrs);

    for (int i = cols; i < newcols; i++) {
      vars.Add(new GRBVar(this, i));
    }
    for (int i = numqconstrs; i < newqconstrs; i++) {
      qconstrs.Add(new GRBQConstr(this, i));
    }

    cols = newcols;
    numqconstrs = newqconstrs;

    sos.Clear();
    numsos = 0;

    genconstrs.Clear();
    numgenconstrs = 0;

    nlconstrs.Clear();
    numnlconstrs = 0;
  }

  /// <summary>
  /// Same callback install and remove pattern as Optimize, around the IIS computation.
  /// </summary>
  public void ComputeIIS() {
    Update();

    int error = 0;
    if (cb != null) {
      error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, callback,
                                              IntPtr.Zero, wheres);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    error = GurobiDLL.GRBcomputeIIS(cmodel);
    String errorMsg = "";
    if (error != 0) {
      errorMsg = genv.ErrorMsg;
    }

    if (cb != null) {
      GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7FFFFFFFu);
    }

    if (error != 0) {
      throw new GRBException(errorMsg, error);
    }
  }

  /// <summary>
  /// Same as Reset(0).
  /// </summary>
  public void Reset() {
    int error = GurobiDLL.GRBreset(cmodel, 0);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  public void Reset(int clearall) {
    int error = GurobiDLL.GRBreset(cmodel, clearall);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  public void Check() {
    int error = GurobiDLL.GRBcheckmodel(cmodel);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// Does nothing after disposal; the native call's return value is not checked.
  /// </summary>
  public void Terminate() {
    if (!_disposed) {
      GurobiDLL.GRBterminate(cmodel);
    }
  }

  /// <summary>
  /// Same callback install and remove pattern as Optimize, around tuning.
  /// </summary>
  public void Tune() {
    Update();

    int error = 0;
    if (cb != null) {
      error = GurobiDLL.GRBsetcallbackfuncadv(cmodel, callback,
                                              IntPtr.Zero, wheres);
      if (error != 0) {
        throw new GRBException(genv.ErrorMsg, error);
      }
    }

    error = GurobiDLL.GRBtunemodel(cmodel);
    String errorMsg = "";
    if (error != 0) {
      errorMsg = genv.ErrorMsg;
    }

    if (cb != null) {
      GurobiDLL.GRBsetcallbackfuncadv(cmodel, null, IntPtr.Zero, 0x7FFFFFFFu);
    }

    if (error != 0) {
      throw new GRBException(errorMsg, error);
    }
  }

  public void GetTuneResult(int n) {
    int error = GurobiDLL.GRBgettuneresult(cmodel, n);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// Commits pending changes. Each wrapper's index encodes its state: values of -1 and above are
  /// kept, -2 is dropped from the list with no native call, and values below -2 are dropped and
  /// queued for native deletion at index -3 - value. A kind's list is rebuilt only when some entry
  /// is -2 or lower. Afterwards every list is renumbered 0..n-1 by position, counts are refreshed,
  /// and the native update runs last.
  /// </summary>
  public void Update() {
    int error, i;

    // Without a native model nothing is done and the lists are left as they are.
    if (cmodel == IntPtr.Zero) {
      return;
    }

    // Remove variables
    int nremovals = 0;
    int nnewvars = 0;
    // The first pass counts entries to drop (-2 or lower) and, among them, those needing native
    // deletion (below -2).
    for (i = 0; i < vars.Count; i++) {
      int v = vars[i].colno;
      if (v <= -2) {
        nnewvars++;
      }
      if (v < -2) {
        nremovals++;
      }
    }

    if (nnewvars > 0) {
      System.Collections.Generic.List<GRBVar> newvars = new System.Collections.Generic.List<GRBVar>();

      // The array has at least one slot; it is only passed to the native call when nremovals is
      // above zero.
      int newsize = 1;
      if (nremovals > 0) {
        newsize = nremovals;
      }

      int[] removals = new int[newsize];
      nremovals = 0;
      for (i = 0; i < vars.Count; i++) {
        GRBVar vi = vars[i];
        int v = vi.colno;

        if (v < -2) {
          // Example: colno -5 queues native column 2 for deletion.
          removals[nremovals++] = -3 - v;
        }

        if (v >= -1) {
          newvars.Add(vi);
        }
      }

      if (nremovals > 0) {
        // Indices sent here are the pre-update native positions; renumbering happens only after
        // every kind has been filtered.
        error = GurobiDLL.GRBdelvars(cmodel, nremovals, removals);
        if (error != 0) {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      // The rebuilt list of kept wrappers becomes vars.
      vars.Clear();
      vars = newvars;
    }

    // Remove constraints
    nremovals = 0;
    int nnewconstrs = 0;
    // Constraints follow the same scheme, read from rowno.
    for (i = 0; i < constrs.Count; i++) {
      int c = constrs[i].rowno;
      if (c <= -2) {
        nnewconstrs++;
      }
      if (c < -2) {
        nremovals++;
      }
    }

    if (nnewconstrs > 0) {
      System.Collections.Generic.List<GRBConstr> newconstrs = new System.Collections.Generic.List<GRBConstr>();

      int newsize = 1;
      if (nremovals > 0) {
        newsize = nremovals;
      }

      int[] removals = new int[newsize];
      nremovals = 0;
      for (i = 0; i < constrs.Count; i++) {
        GRBConstr ci = constrs[i];
        int c = ci.rowno;

        if (c < -2) {
          removals[nremovals++] = -3 - c;
        }

        if (c >= -1) {
          newconstrs.Add(ci);
        }
      }

      if (nremovals > 0) {
        error = GurobiDLL.GRBdelconstrs(cmodel, nremovals, removals);
        if (error != 0) {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      constrs.Clear();
      constrs = newconstrs;
    }

    // Remove SOS constraints
    nremovals = 0;
    int nnewsos = 0;
    // SOS constraints follow the same scheme, read from index.
    for (i = 0; i < sos.Count; i++) {
      int s = sos[i].index;
      if (s <= -2) {
        nnewsos++;
      }
      if (s < -2) {
        nremovals++;
      }
    }

    if (nnewsos > 0) {
      System.Collections.Generic.List<GRBSOS> newsos = new System.Collections.Generic.List<GRBSOS>();

      int newsize = 1;
      if (nremovals > 0) {
        newsize = nremovals;
      }

      int[] removals = new int[newsize];
      nremovals = 0;
      for (i = 0; i < sos.Count; i++) {
        GRBSOS si = sos[i];
        int s = si.index;

        if (s < -2) {
          removals[nremovals++] = -3 - s;
        }

        if (s >= -1) {
          newsos.Add(si);
        }
      }

      if (nremovals > 0) {
        error = GurobiDLL.GRBdelsos(cmodel, nremovals, removals);
        if (error != 0) {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      sos.Clear();
      sos = newsos;
    }

    // Remove quadratic constraints
    nremovals = 0;
    int nnewqconstrs = 0;
    // Quadratic constraints follow the same scheme, read from index.
    for (i = 0; i < qconstrs.Count; i++) {
      int s = qconstrs[i].index;
      if (s <= -2) {
        nnewqconstrs++;
      }
      if (s < -2) {
        nremovals++;
      }
    }

    if (nnewqconstrs > 0) {
      System.Collections.Generic.List<GRBQConstr> newqconstrs = new System.Collections.Generic.List<GRBQConstr>();

      int newsize = 1;
      if (nremovals > 0) {
        newsize = nremovals;
      }

      int[] removals = new int[newsize];
      nremovals = 0;
      for (i = 0; i < qconstrs.Count; i++) {
        GRBQConstr qi = qconstrs[i];
        int s = qi.index;

        if (s < -2) {
          removals[nremovals++] = -3 - s;
        }

        if (s >= -1) {
          newqconstrs.Add(qi);
        }
      }

      if (nremovals > 0) {
        error = GurobiDLL.GRBdelqconstrs(cmodel, nremovals, removals);
        if (error != 0) {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      qconstrs.Clear();
      qconstrs = newqconstrs;
    }

    // Remove general constraints
    nremovals = 0;
    int nnewgenconstrs = 0;
    // General constraints follow the same scheme, read from index.
    for (i = 0; i < genconstrs.Count; i++) {
      int g = genconstrs[i].index;
      if (g <= -2) {
        nnewgenconstrs++;
      }
      if (g < -2) {
        nremovals++;
      }
    }

    if (nnewgenconstrs > 0) {
      System.Collections.Generic.List<GRBGenConstr> newgenconstrs = new System.Collections.Generic.List<GRBGenConstr>();

      int newsize = 1;
      if (nremovals > 0) {
        newsize = nremovals;
      }

      int[] removals = new int[newsize];
      nremovals = 0;
      for (i = 0; i < genconstrs.Count; i++) {
        GRBGenConstr gi = genconstrs[i];
        int g = gi.index;

        if (g < -2) {
          removals[nremovals++] = -3 - g;
        }

        if (g >= -1) {
          newgenconstrs.Add(gi);
        }
      }

      if (nremovals > 0) {
        error = GurobiDLL.GRBdelgenconstrs(cmodel, nremovals, removals);
        if (error != 0) {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      genconstrs.Clear();
      genconstrs = newgenconstrs;
    }

    // Remove NL constraints
    nremovals = 0;
    int nnewnlconstrs = 0;
    // NL constraints follow the same scheme; wrappers from AddNLConstr carry -1 and are kept.
    for (i = 0; i < nlconstrs.Count; i++) {
      int n = nlconstrs[i].index;
      if (n <= -2) {
        nnewnlconstrs++;
      }
      if (n < -2) {
        nremovals++;
      }
    }

    if (nnewnlconstrs > 0) {
      System.Collections.Generic.List<GRBNLConstr> newnlconstrs = new System.Collections.Generic.List<GRBNLConstr>();

      int newsize = 1;
      if (nremovals > 0) {
        newsize = nremovals;
      }

      int[] removals = new int[newsize];
      nremovals = 0;
      for (i = 0; i < nlconstrs.Count; i++) {
        GRBNLConstr ni = nlconstrs[i];
        int n = ni.index;

        if (n < -2) {
          removals[nremovals++] = -3 - n;
        }

        if (n >= -1) {
          newnlconstrs.Add(ni);
        }
      }

      if (nremovals > 0) {
        error = GurobiDLL.GRBdelnlconstrs(cmodel, nremovals, removals);
        if (error != 0) {
          throw new GRBException(genv.ErrorMsg, error);
        }
      }

      nlconstrs.Clear();
      nlconstrs = newnlconstrs;
    }

    // Update count of variables in the model
    for (i = 0; i < newranges; i++) {
      // newranges wrappers with colno -1 are appended before renumbering, so they take the last
      // column positions.
      vars.Add(new GRBVar(this, -1));
    }
    cols = vars.Count;
    // Update column numbers of existing variables
    for (i = 0; i < cols; i++) {
      // Every variable, including those added with -1, now gets its list position as colno.
      vars[i].colno = i;
    }

    // Update count of constraints in the model
    rows = constrs.Count;
    // Update row numbers of existing constraints
    for (i = 0; i < rows; i++) {
      constrs[i].rowno = i;
    }

    // Update count of SOS constraints in the model
    numsos = sos.Count;
    // Update sos numbers of existing constraints
    for (i = 0; i < numsos; i++) {
      sos[i].index = i;
    }

    // Update count of quadratic constraints in the model
    numqconstrs = qconstrs.Count;
    // Update indices of existing quadratic constraints
    for (i = 0; i < numqconstrs; i++) {
      qconstrs[i].index = i;
    }

    // Update count of general constraints in the model
    numgenconstrs = genconstrs.Count;
    // Update indices of existing general constraints
    for (i = 0; i < numgenconstrs; i++) {
      genconstrs[i].index = i;
    }

    // Update count of NL constraints in the model
    numnlconstrs = nlconstrs.Count;
    // Update indices of existing NL constraints
    for (i = 0; i < numnlconstrs; i++) {
      nlconstrs[i].index = i;
    }

    // Cleared so the next Update does not append these wrappers again.
    newranges = 0;

    updatemode = -1;

    // The native update runs after the managed lists are renumbered and counts refreshed.
    error = GurobiDLL.GRBupdatemodel(cmodel);

    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }
  }

  /// <summary>
  /// <p>Add new variable to the model</p>
  /// </summary>
  /// <param name="lb">Variable lower bound</param>
  /// <param name="ub">Variable upper bound</param>
  /// <param name="obj">Variable objective coefficient</param>
  /// <param name="type">Variable type</param>
  /// <param name="name">Variable name</param>
  /// <returns>New variable</returns>

  public GRBVar AddVar(double lb, double ub, double obj, char type, string name) {
    if (cmodel == IntPtr.Zero) {
      throw new GRBException("Model not loaded",
                             GRB.Error.INTERNAL);
    }

    int[] ind = null;
    double[] vals = null;

    // Adds the column with no constraint coefficients.
    int error = GurobiDLL.GRBaddvar(cmodel, 0, ind, vals,
                                    obj, lb, ub, type, name);
    if (error != 0) {
      throw new GRBException(genv.ErrorMsg, error);
    }

    // In update mode 1 the wrapper gets the next list position as its column at once; otherwise it
    // holds -1 until Update assigns its position.
    int colno = -1;
    if (getupdmode() == 1) {
      colno = vars.Count;
    }

    GRBVar res = new GRBVar(this, colno);
    vars.Add(res);

    return res;
  }
} // class GRBModel
} // namespace
