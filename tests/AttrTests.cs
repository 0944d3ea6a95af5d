// Tests of attributes (arrays, objectives, statistics, multiple objectives, errors) and of the JSON
// solution, through the public API, running on the stand-in native library.
using Gurobi;
using static Helpers;
using Xunit;

/// <summary>
/// Each test builds a small model in a quiet environment, drives one attribute or solution feature
/// through the public model API, and checks what reads back. Array and matrix attribute access, the
/// objective rebuilt from coefficients, statistics of the model, several objectives selected by
/// number, error codes and the JSON solution before and after a solve are covered in turn. Nothing
/// is shared between tests, since each creates and disposes its own environment and model.
/// </summary>
public class AttrTests
{
  [Fact]
  public void AttributeArraysReadAndSet()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar[] x = m.AddVars(4, GRB.CONTINUOUS);
    m.Set(GRB.DoubleAttr.UB, x, new double[] { 1, 2, 3, 4 });
    m.Set(GRB.CharAttr.VType, x, new[] { 'C', 'I', 'B', 'C' });
    // The ranged overload reads 2 values starting at index 1, so it returns the upper bounds of
    // x[1] and x[2], which are 2 and 3.
    Assert.Equal(new double[] { 2, 3 }, m.Get(GRB.DoubleAttr.UB, x, 1, 2));
    Assert.Equal(new[] { 'C', 'I', 'B', 'C' }, m.Get(GRB.CharAttr.VType, x));

    // A two-dimensional array of variables is accepted too, and values come back in the same row
    // and column layout as the grid.
    var grid = new GRBVar[,] { { x[0], x[1] }, { x[2], x[3] } };
    m.Set(GRB.StringAttr.VarName, grid, new[,] { { "a", "b" }, { "c", "d" } });
    m.Set(GRB.DoubleAttr.LB, grid, new double[,] { { -1, -2 }, { 0, -4 } });
    Assert.Equal(new[,] { { "a", "b" }, { "c", "d" } }, m.Get(GRB.StringAttr.VarName, grid));
    Assert.Equal(-4, m.Get(GRB.DoubleAttr.LB, grid)[1, 1]);
    // Setting VarName through the grid changes the same variables, so x[2], placed at row 1 column
    // 0, now reads "c".
    Assert.Equal("c", x[2].VarName);
  }

  [Fact]
  public void SetObjectiveReadsBack()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 10, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 10, 0, GRB.CONTINUOUS, "y");
    // The expression holds x twice, as 2x and -x; the objective read back has one term per
    // variable, so x gets 2 - 1 = 1, y gets 3 and the constant stays 1.
    m.SetObjective(2 * x + 3 * y + 1 - x, GRB.MAXIMIZE);
    var obj = (GRBLinExpr)m.GetObjective();
    Assert.Equal(1, obj.Constant);
    Assert.Equal(2, obj.Size);
    Assert.Equal(1, obj.GetCoeff(0));
    Assert.Equal(3, obj.GetCoeff(1));
    Assert.Equal(GRB.MAXIMIZE, m.ModelSense);
    Assert.Equal(3, y.Obj);
  }

  [Fact]
  public void WrongClassAndMissingSolutionFail()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 1, 1, GRB.CONTINUOUS, "x");
    m.Update();
    // Asking a variable for a constraint attribute and asking for solution values before any solve
    // give two different error numbers.
    Assert.Equal(10003, Code(() => x.Get(GRB.DoubleAttr.RHS)));
    Assert.Equal(10005, Code(() => x.Get(GRB.DoubleAttr.X)));
    Assert.Equal(10005, Code(() => m.Get(GRB.DoubleAttr.ObjVal)));
  }

  [Fact]
  public void StatisticsOfASmallModel()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 5, 1, GRB.INTEGER, "x");
    GRBVar y = m.AddVar(0, 5, 1, GRB.CONTINUOUS, "y");
    m.AddConstr(2 * x + 0.5 * y <= 8, "c0");
    m.AddConstr(x - 7 * y >= -3, "c1");
    m.Update();
    // Each of the two rows names both variables, which gives 2 + 2 = 4 nonzeros.
    Assert.Equal(4, m.NumNZs);
    Assert.Equal(1, m.NumIntVars);
    Assert.Equal(1, m.IsMIP);
    // The coefficients are 2, 0.5, 1 and -7; MaxCoeff gives 7 and MinCoeff gives 0.5, so both are
    // taken by absolute value.
    Assert.Equal(7, m.MaxCoeff);
    Assert.Equal(0.5, m.MinCoeff);
  }

  [Fact]
  public void MultipleObjectivesReadBackThroughObjNumber()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 10, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 10, 0, GRB.CONTINUOUS, "y");
    m.SetObjectiveN(x + 2 * y, 0, 2, 1.0, 0, 0, "first");
    m.SetObjectiveN(3 * x - y + 5, 1, 1, 0.5, 0, 0, "second");
    Assert.Equal(2, m.NumObj);
    // Objective 1 is 3x - y + 5, so the constant is 5 and the coefficient at position 1, belonging
    // to y, is -1.
    GRBLinExpr second = m.GetObjective(1);
    Assert.Equal(5, second.Constant);
    Assert.Equal(-1, second.GetCoeff(1));
    // The ObjN attributes read below refer to whichever objective ObjNumber selects, so this must
    // be set before they are read.
    m.Parameters.ObjNumber = 1;
    Assert.Equal("second", m.ObjNName);
    Assert.Equal(1, m.ObjNPriority);
    Assert.Equal(0.5, m.ObjNWeight);
    Assert.Equal(3, x.ObjN);
  }

  [Fact]
  public void JsonSolutionOfAnLP()
  {
    using var env = QuietEnv();
    using var m = new GRBModel(env);
    GRBVar x = m.AddVar(0, 4, 0, GRB.CONTINUOUS, "x");
    GRBVar y = m.AddVar(0, 4, 0, GRB.CONTINUOUS, "y");
    m.AddConstr(x + y <= 5, "c0");
    m.SetObjective(x + 2 * y, GRB.MAXIMIZE);
    // With no solve yet, the solution only reports status 1.
    Assert.Equal("{\"SolutionInfo\": {\"Status\": 1}}", m.GetJSONSolution());
    m.Optimize();
    string json = m.GetJSONSolution();
    Assert.Contains("\"Status\": 2", json);
    // Both bounds are 4 and x + y <= 5, so the maximum of x + 2y puts y at 4 and x at 1, which
    // gives 1 + 8 = 9.
    Assert.Contains("\"ObjVal\": 9", json);
    Assert.Contains("{\"VarName\": \"x\", \"X\": 1}", json);
    Assert.Contains("{\"VarName\": \"y\", \"X\": 4}", json);
  }
}
