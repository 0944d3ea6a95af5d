// Tests of derived models, ConvertToFixed, FeasRelax, IIS and tuning through the public API,
// running on the stand-in native library.
using Gurobi;
using static Helpers;
using Xunit;

/// <summary>
/// Tests of models built from another model: fixed, relaxed, dual, presolved, linearized,
/// feasibility and single-scenario copies, along with in-place ConvertToFixed, FeasRelax,
/// ComputeIIS and tuning. Two builders supply the shared inputs, Mip with a known integer optimum
/// and LP bound, and Infeasible with a known least violation. Several calls are valid only after a
/// solve, or only on some kinds of model, so their error numbers are checked before and after the
/// step that makes them valid.
/// </summary>
public class DerivedTests
{
  // max 5x + 4y, 6x + 4y <= 24, x + 2y <= 6, x, y integer: MIP 20, LP bound 21.
  static GRBModel Mip(GRBEnv env)
  {
    var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 10, 0, GRB.INTEGER, "x");
    GRBVar y = m.AddVar(0, 10, 0, GRB.INTEGER, "y");
    m.AddConstr(6 * x + 4 * y <= 24, "c0");
    m.AddConstr(x + 2 * y <= 6, "c1");
    m.SetObjective(5 * x + 4 * y, GRB.MAXIMIZE);
    return m;
  }

  // x + y >= 10 with x <= 3, y <= 4: infeasible by 3; c1 takes no part.
  static GRBModel Infeasible(GRBEnv env)
  {
    var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 3, 1, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 4, 1, GRB.CONTINUOUS, "y");
    m.AddConstr(x + y >= 10, "c0");
    m.AddConstr(x - y <= 100, "c1");
    return m;
  }

  [Fact]
  public void FixedRelaxedAndDualModels()
  {
    using var env = QuietEnv();
    using var m = Mip(env);
    // A fixed model needs a MIP solution, so asking for one before Optimize fails.
    Assert.Equal(10005, Code(() => m.FixedModel()));
    m.Optimize();
    Assert.Equal(20, m.ObjVal, 6);
    using var fixedm = m.FixedModel();
    Assert.Equal(0, fixedm.IsMIP);
    fixedm.Optimize();
    Assert.Equal(20, fixedm.ObjVal, 6);
    using var relaxed = m.Relax();
    relaxed.Optimize();
    // The relaxation reaches 21 at x = 3, y = 1.5, where both rows are tight.
    Assert.Equal(21, relaxed.ObjVal, 6);
    using var dual = relaxed.Dualize();
    dual.Optimize();
    Assert.Equal(21, dual.ObjVal, 6);
    // Dualizing works on the relaxed LP above but fails on the MIP itself.
    Assert.Equal(10016, Code(() => m.Dualize()));
    using var presolved = m.Presolve();
    using var linearized = m.Linearize();
    presolved.Optimize();
    linearized.Optimize();
    Assert.Equal(20, presolved.ObjVal, 6);
    Assert.Equal(20, linearized.ObjVal, 6);
  }

  [Fact]
  public void FeasibilityAndFeasRelaxGiveLeastViolation()
  {
    using var env = QuietEnv();
    using var m = Infeasible(env);
    using var feas = m.Feasibility();
    feas.Optimize();
    Assert.Equal(3, feas.ObjVal, 6);
    // The least total violation is 10 - (3 + 4) = 3, matching the feasibility model above.
    double viol = m.FeasRelax(0, true, false, true);
    Assert.Equal(3, viol, 6);
    // With minrelax true the relaxed model keeps the least violation and then optimizes its own
    // objective, so x = 3 and y = 4 give x + y = 7.
    m.Optimize();
    Assert.Equal(GRB.Status.OPTIMAL, m.Status);
    Assert.Equal(7, m.ObjVal, 6);
    // A second FeasRelax on the model that was already relaxed gives an error.
    Assert.Equal(10024, Code(() => m.FeasRelax(1, true, true, false)));
    using var only = Infeasible(env);   // only upper bounds relaxed; no lower or right-hand-side penalties
    only.Update();
    // Only upper-bound penalties are passed, so the 3 missing units must come from raising the
    // bounds of x and y, and the total is again 3.
    Assert.Equal(3, only.FeasRelax(0, true, only.GetVars(), null, new[] { 1.0, 1.0 }, only.GetConstrs(), null), 6);
  }

  [Fact]
  public void ComputeIISNamesTheConflict()
  {
    using var env = QuietEnv();
    using var m = Infeasible(env);
    m.ComputeIIS();
    GRBConstr[] c = m.GetConstrs();
    GRBVar[] v = m.GetVars();
    // c0 together with the upper bounds of x and y makes up the conflict; c1 and the lower bound
    // of x are left out.
    Assert.Equal(1, c[0].Get(GRB.IntAttr.IISConstr));
    Assert.Equal(0, c[1].Get(GRB.IntAttr.IISConstr));
    Assert.Equal(1, v[0].Get(GRB.IntAttr.IISUB));
    Assert.Equal(1, v[1].Get(GRB.IntAttr.IISUB));
    Assert.Equal(0, v[0].Get(GRB.IntAttr.IISLB));
    using var ok = Mip(env);
    Assert.Equal(10015, Code(() => ok.ComputeIIS()));
  }

  [Fact]
  public void ConvertToFixedLeavesAnLP()
  {
    using var env = QuietEnv();
    using var m = Mip(env);
    m.Optimize();
    m.ConvertToFixed();
    Assert.Equal(0, m.IsMIP);
    // Mip has 2 rows, and fixing x and y adds 2 more.
    Assert.Equal(4, m.GetConstrs().Length); // the fixed x and y became rows, and no bounds are left
    Assert.Equal(-GRB.INFINITY, m.GetVars()[0].LB);
    m.Optimize();
    Assert.Equal(20, m.ObjVal, 6);

    using var s = new GRBModel(env);
    GRBVar a = s.AddVar(0, 1, 1, GRB.CONTINUOUS, "a");
    GRBVar b = s.AddVar(0, 1, 1, GRB.CONTINUOUS, "b");
    GRBVar r = s.AddVar(0, 5, 0, GRB.CONTINUOUS, "r");
    s.AddSOS(new[] { a, b }, new[] { 1.0, 2.0 }, GRB.SOS_TYPE1);
    s.AddGenConstrMax(r, new[] { a, b }, 0, "max");
    s.AddConstr(a + b >= 1, "c");
    s.Update();
    s.AddVar(0, 1, 0, GRB.CONTINUOUS, "pending");
    // ConvertToFixed fails while a variable is still pending, and works once Update has taken it
    // in.
    Assert.Equal(10029, Code(() => s.ConvertToFixed()));
    s.Update();
    s.ConvertToFixed();
    // The SOS and the general max constraint are gone once the model is fixed.
    Assert.Empty(s.GetSOSs());
    Assert.Equal(0, s.NumGenConstrs);
    s.Optimize();
    // The objective a + b is minimized, the default sense, under a + b >= 1, so the optimum is 1.
    Assert.Equal(1, s.ObjVal, 6);
  }

  [Fact]
  public void TuneKeepsTheModelParameters()
  {
    using var env = QuietEnv();
    using var m = Mip(env);
    m.Parameters.MIPGap = 0.01;
    m.Tune();
    Assert.Equal(1, m.TuneResultCount);
    m.Parameters.MIPGap = 0.5;
    // Loading tune result 0 restores the parameters the tune saw, so MIPGap is back to 0.01 rather
    // than 0.5.
    m.GetTuneResult(0);
    Assert.Equal(0.01, m.Parameters.MIPGap);
    // There is one result, so index 1 is out of range.
    Assert.Equal(10006, Code(() => m.GetTuneResult(1)));
  }

  [Fact]
  public void SingleScenarioModelAppliesTheScenario()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 100, 1, GRB.CONTINUOUS, "x");
    GRBConstr c = m.AddConstr(x >= 1, "c");
    m.NumScenarios = 2;
    m.Update();
    m.Parameters.ScenarioNumber = 0;
    // ScenNRHS applies to whichever scenario ScenarioNumber selects, so each value is set after
    // choosing its scenario.
    c.Set(GRB.DoubleAttr.ScenNRHS, 2);
    m.Parameters.ScenarioNumber = 1;
    c.Set(GRB.DoubleAttr.ScenNRHS, 5);
    using var single = m.SingleScenarioModel();
    Assert.Equal(0, single.NumScenarios);
    single.Optimize();
    // Scenario 1 is still selected, so its right-hand side of 5 is applied: minimizing x under x
    // >= 5 gives 5.
    Assert.Equal(5, single.ObjVal, 6);
  }
}
