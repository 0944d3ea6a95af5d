// Tests of the model store (variables, constraints and ranges, deletions, coefficients, names,
// every kind of item read back, copies) through the public API, against the stand-in for the
// native solver library.
using System;
using Gurobi;
using static Helpers;
using Xunit;

#pragma warning disable CS0618   // the Poly, Exp, Log, ... general constraints are marked obsolete

public class ModelTests
{
  static void SameTree(GRBNLExpr expected, GRBNLExpr actual)
  {
    expected.ToArrayRepr(out int[] eo, out object[] ed, out int[] ep);
    actual.ToArrayRepr(out int[] ao, out object[] ad, out int[] ap);
    Assert.Equal(eo, ao);
    Assert.Equal(ep, ap);
    Assert.Equal(ed, ad);
  }

  [Fact]
  public void RangesGetTheirColumnsAtUpdate()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 10, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 10, 0, GRB.CONTINUOUS, "y");
    GRBConstr r = m.AddRange(x + 2 * y + 1, 2, 5, "r");
    GRBConstr[] rs = m.AddRanges(new[] { x - y, x + y }, new[] { -GRB.INFINITY, 3.0 },
                                 new[] { 4.0, 3.0 }, new[] { "half", "eq" });
    GRBVar z = m.AddVar(0, 1, 0, GRB.BINARY, "z");
    Assert.Equal(2, z.Index);   // the range columns get no index before the update
    m.Update();

    Assert.Equal(5, m.NumVars);   // x, y, z, then the columns of r and eq; half is one-sided
    GRBVar[] v = m.GetVars();
    Assert.Equal(new[] { "Rgr", "Rgeq" }, new[] { v[3].VarName, v[4].VarName });
    Assert.Equal(new[] { 1.0, 4.0, 3.0, 3.0 }, new[] { v[3].LB, v[3].UB, v[4].LB, v[4].UB });
    Assert.Equal(-1, m.GetCoeff(r, v[3]));
    Assert.Equal(2, m.GetCoeff(r, y));
    Assert.Equal('<', rs[0].Sense);
    Assert.Equal(4, rs[0].RHS);
  }

  [Fact]
  public void RemovalRenumbersAtUpdate()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar[] v = m.AddVars(4, GRB.CONTINUOUS);
    GRBConstr c0 = m.AddConstr(v[0] + v[1] <= 1, "c0");
    GRBConstr c1 = m.AddConstr(v[1] + v[2] + v[3] <= 2, "c1");
    m.Update();
    m.Remove(v[1]);
    m.Remove(c0);
    GRBVar w = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "w");
    GRBConstr c2 = m.AddConstr(w + v[3] >= 1, "c2");
    m.Update();

    Assert.Equal(new[] { 4, 2 }, new[] { m.NumVars, m.NumConstrs });
    Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { v[0].Index, v[2].Index, v[3].Index, w.Index });
    Assert.Equal(new[] { 0, 1 }, new[] { c1.Index, c2.Index });
    GRBLinExpr row = m.GetRow(c1);
    Assert.Equal(2, row.Size);
    Assert.True(row.GetVar(0).SameAs(v[2]) && row.GetVar(1).SameAs(v[3]));
    Assert.Equal(1, m.GetCoeff(c2, w));
  }

  [Fact]
  public void CoefficientsChangeAndReadBackByRowAndColumn()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "y");
    GRBConstr c = m.AddConstr(x + y + x <= 1, "c");   // x twice: one term 2x
    GRBConstr d = m.AddConstr(2 * x >= 0, "d");
    m.ChgCoeff(c, y, 3);
    m.ChgCoeffs(new[] { d, d }, new[] { y, x }, new[] { 5.0, 0.0 });
    Assert.Equal(20001, Code(() => m.ChgCoeff(c, null, 1)));
    m.Update();

    Assert.Equal(new[] { 2.0, 3.0, 0.0 }, new[] { m.GetCoeff(c, x), m.GetCoeff(c, y), m.GetCoeff(d, x) });
    GRBLinExpr row = m.GetRow(d);
    Assert.True(row.Size == 1 && row.GetVar(0).SameAs(y) && row.GetCoeff(0) == 5);
    GRBColumn col = m.GetCol(y);
    Assert.Equal(2, col.Size);
    Assert.True(col.GetConstr(0).SameAs(c) && col.GetCoeff(0) == 3);
    Assert.True(col.GetConstr(1).SameAs(d) && col.GetCoeff(1) == 5);
  }

  [Fact]
  public void ItemsFoundByName()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "x");
    GRBConstr c = m.AddConstr(x <= 1, "cap");
    GRBConstr[] d = m.AddConstrs(new GRBLinExpr[] { x, 2 * x }, new[] { '>', '<' }, new[] { 0.0, 3.0 }, new[] { "d0", "d1" });
    GRBNLConstr n = m.AddNLConstr(GRBNLExpr.Sin(x.nl) <= 0.5, "wave");
    Assert.Equal(2, m.AddVars(new double[3], null, null, null, new[] { "a", "b" }).Length);
    m.Update();

    Assert.True(m.GetVarByName("x").SameAs(x));
    Assert.Equal(3, m.NumVars);
    Assert.True(m.GetConstrByName("cap").SameAs(c));
    Assert.True(m.GetConstrByName("d1").SameAs(d[1]) && d[1].RHS == 3 && d[1].Sense == '<');
    Assert.Same(n, m.GetNLConstrByName("wave"));
    Assert.Equal(20001, Code(() => m.GetVarByName("nothing")));
    Assert.Equal(20001, Code(() => m.GetConstrByName("nothing")));
  }

  [Fact]
  public void QuadraticConstraintReadsBack()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "y");
    GRBQConstr q = m.AddQConstr(x * y + 2 * x * x + 3 * y <= 4, "q");
    m.Update();

    GRBQuadExpr e = m.GetQCRow(q);
    Assert.True(e.LinExpr.Size == 1 && e.LinExpr.GetVar(0).SameAs(y) && e.LinExpr.GetCoeff(0) == 3);
    Assert.Equal(2, e.Size);
    Assert.True(e.GetVar1(0).SameAs(x) && e.GetVar2(0).SameAs(y) && e.GetCoeff(0) == 1);
    Assert.True(e.GetVar1(1).SameAs(x) && e.GetVar2(1).SameAs(x) && e.GetCoeff(1) == 2);
    Assert.Equal(("q", '<', 4.0), (q.QCName, q.Get(GRB.CharAttr.QCSense), q.QCRHS));
    var t = new GRBQuadExpr();   // coefficient arrays longer than the variables: only the first ones count
    t.AddTerms(new[] { 1.0, 2, 9 }, new[] { x, y }, new[] { x, y });
    t.AddTerms(new[] { 3.0, 4, 9 }, new[] { x, y }, new[] { y, y });
    Assert.Equal((4, 3.0), (t.Size, t.GetCoeff(2)));
  }

  [Fact]
  public void SOSReadsBack()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar[] v = m.AddVars(3, GRB.CONTINUOUS);
    GRBSOS s = m.AddSOS(v, new[] { 1.0, 2, 4 }, GRB.SOS_TYPE2);
    m.Update();

    var members = new GRBVar[3];
    var weights = new double[3];
    var type = new int[1];
    Assert.Equal(3, m.GetSOS(s, members, weights, type));
    Assert.Equal(GRB.SOS_TYPE2, type[0]);
    Assert.Equal(new[] { 1.0, 2, 4 }, weights);
    Assert.True(members[0].SameAs(v[0]) && members[2].SameAs(v[2]));
  }

  [Fact]
  public void GeneralConstraintsOfEveryKindReadBack()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar r = m.AddVar(0, 9, 0, GRB.CONTINUOUS, "r");
    GRBVar x = m.AddVar(0, 9, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 9, 0, GRB.CONTINUOUS, "y");
    GRBVar b = m.AddVar(0, 1, 0, GRB.BINARY, "b");
    GRBVar c = m.AddVar(0, 1, 0, GRB.BINARY, "c");
    var g = new GRBGenConstr[19];
    g[0] = m.AddGenConstrMax(r, new[] { x, null, y }, 1.5, "max");
    g[1] = m.AddGenConstrMin(r, new[] { x, y }, -2, "min");
    g[2] = m.AddGenConstrAbs(r, x, "abs");
    g[3] = m.AddGenConstrAnd(b, new[] { c }, "and");
    g[4] = m.AddGenConstrOr(b, new[] { c }, "or");
    g[5] = m.AddGenConstrNorm(r, new[] { x, y }, 2, "norm");
    var ind = new GRBLinExpr();
    ind.AddTerms(new[] { 1.0, 2 }, new[] { x, y });
    g[6] = m.AddGenConstrIndicator(b, 0, ind, GRB.LESS_EQUAL, 3, "ind");
    g[7] = m.AddGenConstrPWL(x, y, new[] { 0.0, 1, 2 }, new[] { 0.0, 1, 4 }, "pwl");
    g[8] = m.AddGenConstrPoly(x, y, new[] { 1.0, 0, 2 }, "poly", "");
    g[9] = m.AddGenConstrExp(x, y, "exp", "FuncPieces=-1 FuncPieceError=0.01");
    g[10] = m.AddGenConstrExpA(x, y, 3, "expa", "");
    g[11] = m.AddGenConstrLog(x, y, "log", "");
    g[12] = m.AddGenConstrLogA(x, y, 10, "loga", "");
    g[13] = m.AddGenConstrPow(x, y, 0.5, "pow", "");
    g[14] = m.AddGenConstrSin(x, y, "sin", "");
    g[15] = m.AddGenConstrCos(x, y, "cos", "");
    g[16] = m.AddGenConstrTan(x, y, "tan", "");
    g[17] = m.AddGenConstrLogistic(x, y, "logistic", "");
    g[18] = m.AddGenConstrNL(y, new[] { 2, 1, 0 }, new[] { -1.0, x.Index, 5 }, new[] { -1, 0, 0 }, "nl");
    m.Update();
    Assert.Equal(19, m.NumGenConstrs);
    g[13].FuncPieces = 7;
    Assert.Equal((GRB.GENCONSTR_POW, "pow", 7), (g[13].GenConstrType, g[13].GenConstrName, g[13].FuncPieces));
    Assert.Equal((-1, 0.01), (g[9].FuncPieces, g[9].FuncPieceError));

    m.GetGenConstrMax(g[0], out GRBVar res, out GRBVar[] args, out double k);
    Assert.True(res.SameAs(r) && args.Length == 2 && args[1].SameAs(y) && k == 1.5);
    m.GetGenConstrMin(g[1], out res, out args, out k);
    Assert.True(res.SameAs(r) && args.Length == 2 && k == -2);
    m.GetGenConstrAbs(g[2], out res, out GRBVar arg);
    Assert.True(res.SameAs(r) && arg.SameAs(x));
    m.GetGenConstrAnd(g[3], out res, out args);
    Assert.True(res.SameAs(b) && args[0].SameAs(c));
    m.GetGenConstrOr(g[4], out res, out args);
    Assert.True(res.SameAs(b) && args[0].SameAs(c));
    m.GetGenConstrNorm(g[5], out res, out args, out k);
    Assert.True(res.SameAs(r) && args.Length == 2 && k == 2);
    m.GetGenConstrIndicator(g[6], out res, out int binval, out GRBLinExpr e, out char sense, out k);
    Assert.True(res.SameAs(b) && binval == 0 && sense == '<' && k == 3);
    Assert.True(e.Size == 2 && e.GetVar(1).SameAs(y) && e.GetCoeff(1) == 2);

    void XY(GRBVar gx, GRBVar gy) => Assert.True(gx.SameAs(x) && gy.SameAs(y));
    var px = new double[3];
    var py = new double[3];
    m.GetGenConstrPWL(g[7], out GRBVar vx, out GRBVar vy, out int n, px, py);
    XY(vx, vy);
    Assert.Equal(new[] { 0.0, 1, 4 }, py);
    m.GetGenConstrPoly(g[8], out vx, out vy, out n, px);
    XY(vx, vy);
    Assert.Equal(new[] { 1.0, 0, 2 }, px);
    m.GetGenConstrExp(g[9], out vx, out vy);
    XY(vx, vy);
    m.GetGenConstrExpA(g[10], out vx, out vy, out double a);
    XY(vx, vy);
    Assert.Equal(3, a);
    m.GetGenConstrLog(g[11], out vx, out vy);
    XY(vx, vy);
    m.GetGenConstrLogA(g[12], out vx, out vy, out a);
    XY(vx, vy);
    Assert.Equal(10, a);
    m.GetGenConstrPow(g[13], out vx, out vy, out a);
    XY(vx, vy);
    Assert.Equal(0.5, a);
    m.GetGenConstrSin(g[14], out vx, out vy);
    XY(vx, vy);
    m.GetGenConstrCos(g[15], out vx, out vy);
    XY(vx, vy);
    m.GetGenConstrTan(g[16], out vx, out vy);
    XY(vx, vy);
    m.GetGenConstrLogistic(g[17], out vx, out vy);
    XY(vx, vy);
    var op = new int[3];
    var data = new double[3];
    var parent = new int[3];
    m.GetGenConstrNL(g[18], out vy, out n, op, data, parent);
    Assert.True(vy.SameAs(y) && n == 3);
    Assert.Equal(new[] { 2, 1, 0 }, op);
    Assert.Equal(new[] { -1.0, x.Index, 5 }, data);
  }

  [Fact]
  public void NonlinearConstraintAndObjectiveReadBack()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "y");
    GRBNLExpr lhs = GRBNLExpr.Sin(x.nl) * y.nl + GRBNLExpr.FromConstant(2);
    GRBNLExpr obj = GRBNLExpr.Exp(x.nl) + GRBNLExpr.Square(y.nl);
    GRBNLConstr c = m.AddNLConstr(lhs <= 1, "c");
    m.SetNLObj(obj);
    m.Update();

    SameTree(lhs, m.GetNLConstrLHS(c));
    SameTree(obj, m.GetNLObj());
    Assert.Equal(("c", '<', 1.0), (c.Get(GRB.StringAttr.NLCName), c.Get(GRB.CharAttr.NLCSense), c.Get(GRB.DoubleAttr.NLCRHS)));
    m.DelNLObj();
    m.GetNLObj(out int nnodes, null, null, null);
    Assert.Equal(0, nnodes);
  }

  [Fact]
  public void ObjectivesReadBack()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 3, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 3, 0, GRB.CONTINUOUS, "y");
    m.SetObjective(x * y + y * x + 2 * x + 1);   // x*y and y*x: one term 2xy
    m.SetPWLObj(y, new[] { 0.0, 1, 3 }, new[] { 0.0, 2, 3 });
    m.SetObjectiveN(x + 4 * y + 5, 1, 2, 1.0, 0, 0, "second");
    m.Update();

    var q = (GRBQuadExpr)m.GetObjective();
    Assert.Equal(1, q.Size);
    Assert.True(q.GetVar1(0).SameAs(x) && q.GetVar2(0).SameAs(y) && q.GetCoeff(0) == 2);
    Assert.True(q.LinExpr.Constant == 1 && q.LinExpr.Size == 1 && q.LinExpr.GetCoeff(0) == 2);
    var px = new double[3];
    var py = new double[3];
    Assert.Equal(3, m.GetPWLObj(y, px, py));
    Assert.Equal(new[] { 0.0, 2, 3 }, py);
    Assert.Equal(0, m.GetPWLObj(x, null, null));
    Assert.Equal(2, m.NumObj);
    GRBLinExpr second = m.GetObjective(1);
    Assert.True(second.Constant == 5 && second.Size == 2 && second.GetCoeff(1) == 4);
  }

  [Fact]
  public void CopiesIntoTheSameAndAnotherEnvKeepTheContent()
  {
    using var env = QuietEnv();
    using var other = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 4, 1, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 4, 1, GRB.CONTINUOUS, "y");
    m.AddRange(x + y, 1, 3, "r");
    m.AddQConstr(x * y <= 2, "q");
    m.AddGenConstrMax(y, new[] { x }, 0, "mx");
    // no update: the copies take the pending items too and come back updated
    using var same = new GRBModel(m);
    using var moved = new GRBModel(m, other);

    foreach (GRBModel copy in new[] { same, moved })
    {
      Assert.Equal(new[] { 3, 1, 1, 1 },
                   new[] { copy.NumVars, copy.NumConstrs, copy.NumQConstrs, copy.NumGenConstrs });
      GRBVar cx = copy.GetVarByName("x");
      Assert.Equal(4, cx.UB);
      Assert.Equal(1, copy.GetCoeff(copy.GetConstrByName("r"), cx));
      Assert.Equal(1, copy.GetQCRow(copy.GetQConstrs()[0]).Size);
      copy.GetGenConstrMax(copy.GetGenConstrs()[0], out GRBVar res, out GRBVar[] args, out double k);
      Assert.True(res.SameAs(copy.GetVarByName("y")) && args[0].SameAs(cx));
    }
  }

  [Fact]
  public void VariableIndexOutOfRangeInNonlinearDataFails()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 1, 0, GRB.CONTINUOUS, "x");
    m.Update();

    Assert.Equal(10006, Code(() => m.AddNLConstr(new[] { 1 }, new[] { 7.0 }, new[] { -1 }, '<', 1, "bad")));
    m.Remove(x);   // its index is now a removal mark, which the wrapper passes on unchecked
    Assert.Equal(10006, Code(() => m.SetNLObj(GRBNLExpr.Sin(x.nl))));
    m.Update();
    Assert.Empty(m.GetNLConstrs());
  }
}
