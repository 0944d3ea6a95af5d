// Tests of environments, parameters and the log, through the public API, against the stand-in for
// the native solver library.
using System;
using System.IO;
using Gurobi;
using static Helpers;
using Xunit;

/// <summary>
/// Tests of environments: plain, logging to a file, and empty ones that take settings before Start.
/// They set and read parameters by type, by name from text, through parameter info and reset, by
/// writing a file and reading it back, and through a model. Unknown names, out-of-range values and
/// a licence that cannot be obtained are checked by their error codes. A last test checks that
/// nonlinear expression text keeps the parentheses its meaning needs.
/// </summary>
public class EnvTests
{
  /// <summary>
  /// A new GUID in each name keeps files from different tests and runs apart.
  /// </summary>
  static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);

  [Fact]
  public void EnvironmentsCreatePlainWithLogFileAndEmptyThenStart()
  {
    using (var plain = new GRBEnv())
      Assert.Equal(1, plain.Get(GRB.IntParam.OutputFlag));

    string log = TempFile(".log");
    using (var env = new GRBEnv(log))
    {
      env.Set(GRB.IntParam.LogToConsole, 0);
      env.Message("hello from the test");
    }
    // The log file is read only after the environment has been disposed at the end of the using
    // block.
    Assert.Contains("hello from the test", File.ReadAllText(log));
    File.Delete(log);

    // Parameters can be set on an empty environment before Start, and they hold afterwards.
    using var empty = new GRBEnv(true);
    empty.Set(GRB.IntParam.Threads, 2);
    empty.Start();
    Assert.Equal(2, empty.Get(GRB.IntParam.Threads));
    using var alsoEmpty = new GRBEnv(false);          // the argument's value does not matter
    Assert.Equal(GRB.Error.INVALID_ARGUMENT, Code(() => new GRBModel(alsoEmpty)));
  }

  [Fact]
  public void ParametersTypedAndFromText()
  {
    using var env = QuietEnv();
    env.Set(GRB.IntParam.Method, 1);
    env.Set(GRB.DoubleParam.TimeLimit, 12.5);
    env.Set(GRB.StringParam.ResultFile, "out.sol");
    Assert.Equal(1, env.Get(GRB.IntParam.Method));
    Assert.Equal(12.5, env.Get(GRB.DoubleParam.TimeLimit));
    Assert.Equal("out.sol", env.Get(GRB.StringParam.ResultFile));

    // Parameters are found by name in any case ("mipgap") and their values are parsed from text.
    env.Set("mipgap", "0.25");
    env.Set("SolutionLimit", "3");
    Assert.Equal(0.25, env.Get(GRB.DoubleParam.MIPGap));
    Assert.Equal(3, env.Get(GRB.IntParam.SolutionLimit));
  }

  [Fact]
  public void ParamInfoAndReset()
  {
    using var env = QuietEnv();
    env.Set(GRB.IntParam.Presolve, 2);
    env.Set(GRB.DoubleParam.MIPGap, 0.5);
    env.Set(GRB.StringParam.UserName, "me");

    var ii = new int[4];
    env.GetParamInfo(GRB.IntParam.Presolve, ii);
    // An int parameter's info is current, minimum, maximum and default, so Presolve gives 2, -1, 2
    // and -1.
    Assert.Equal(new[] { 2, -1, 2, -1 }, ii);
    var di = new double[4];
    env.GetParamInfo(GRB.DoubleParam.MIPGap, di);
    Assert.Equal(0.5, di[0]);
    // The double info follows the same order, so index 0 is the current 0.5 and index 3 the
    // default 1e-4.
    Assert.Equal(1e-4, di[3]);
    var si = new string[2];
    env.GetParamInfo(GRB.StringParam.UserName, si);
    // A string parameter gives only its current value and its default.
    Assert.Equal(new[] { "me", "" }, si);

    env.ResetParams();
    Assert.Equal(-1, env.Get(GRB.IntParam.Presolve));
    Assert.Equal(1e-4, env.Get(GRB.DoubleParam.MIPGap));
    Assert.Equal("", env.Get(GRB.StringParam.UserName));
  }

  [Fact]
  public void ParameterFileWrittenAndReadBack()
  {
    string prm = TempFile(".prm");
    using (var env = QuietEnv())
    {
      env.Set(GRB.IntParam.Threads, 3);
      env.Set(GRB.DoubleParam.TimeLimit, 0.1);
      // The space in the path checks that string values survive being written and read back.
      env.Set(GRB.StringParam.NodefileDir, "/tmp/node files");
      env.WriteParams(prm);
    }
    using (var other = QuietEnv())
    {
      other.ReadParams(prm);
      Assert.Equal(3, other.Get(GRB.IntParam.Threads));
      Assert.Equal(0.1, other.Get(GRB.DoubleParam.TimeLimit));
      Assert.Equal("/tmp/node files", other.Get(GRB.StringParam.NodefileDir));
    }
    File.Delete(prm);
  }

  [Fact]
  public void BadParametersAndLicenceSettingsFail()
  {
    using var env = QuietEnv();
    var e = Assert.Throws<GRBException>(() => env.Set("NoSuchParam", "1"));
    Assert.Equal(GRB.Error.UNKNOWN_PARAMETER, e.ErrorCode);
    // The error message names the unknown parameter.
    Assert.Contains("NoSuchParam", e.Message);
    e = Assert.Throws<GRBException>(() => env.Set(GRB.IntParam.OutputFlag, 2));
    Assert.Equal(GRB.Error.VALUE_OUT_OF_RANGE, e.ErrorCode);

    using var wls = new GRBEnv(true);
    wls.Set(GRB.StringParam.WLSAccessID, "some-id");
    // Setting a WLS access ID makes Start attempt a licence, and here that fails.
    e = Assert.Throws<GRBException>(() => wls.Start());
    Assert.Equal(GRB.Error.NO_LICENSE, e.ErrorCode);
    Assert.NotEqual("", e.Message);
    e = Assert.Throws<GRBException>(() => new GRBModel(wls));   // no model without a start
    Assert.Equal(GRB.Error.INVALID_ARGUMENT, e.ErrorCode);
  }

  [Fact]
  public void ModelParametersReachTheModelEnv()
  {
    using var env = QuietEnv();
    using var model = new GRBModel(env);
    model.Parameters.TimeLimit = 7;
    // Both ways of setting a parameter on the model reach the model's environment, which GetEnv
    // returns.
    model.Set(GRB.IntParam.Threads, 2);
    Assert.Equal(7, model.Get(GRB.DoubleParam.TimeLimit));
    Assert.Equal(2, model.Parameters.Threads);
    Assert.Equal(2, model.GetEnv().Get(GRB.IntParam.Threads));
  }

  [Fact]
  public void NonlinearExpressionTextKeepsNeededParentheses()
  {
    using var env = QuietEnv();
    using var model = new GRBModel(env);
    GRBNLExpr x = model.AddVar(0, 1, 0, GRB.CONTINUOUS, "x");
    GRBNLExpr y = model.AddVar(0, 1, 0, GRB.CONTINUOUS, "y");
    GRBNLExpr z = model.AddVar(0, 1, 0, GRB.CONTINUOUS, "z");
    model.Update();
    // The grouping on the right of a minus must be kept, or the text would mean x - y + z.
    Assert.Equal("x - (y + z)", (x - (y + z)).ToString());
    Assert.Equal("x - y", (x - y).ToString());
  }
}
