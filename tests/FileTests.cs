// Tests of model, solution, start, JSON and parameter files and of batches through the public API,
// against the stand-in for the native solver library.
using System;
using System.IO;
using System.Linq;
using Gurobi;
using static Helpers;
using Xunit;

/// <summary>
/// Tests of files and batches. A model is written in LP and MPS form and read back, and solution,
/// start, JSON and parameter files carry values from one model to a second built the same way. A
/// batch is submitted and then queried, written, aborted, retried and discarded. The Mip builder
/// gives a model with a known optimum of 22, and each temporary file gets a unique name and is
/// deleted after use.
/// </summary>
public class FileTests
{
  static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);

  // max 5x + 4y + 2, 6x + 4y <= 24, 1 <= x + 2y <= 6, x, y integer: 22 at x = 4, y = 0.
  static GRBModel Mip(GRBEnv env)
  {
    var m = new GRBModel(env);
    m.ModelName = "files";
    GRBVar x = m.AddVar(0, 10, 0, GRB.INTEGER, "x");
    GRBVar y = m.AddVar(0, 10, 0, GRB.INTEGER, "y");
    m.AddConstr(6 * x + 4 * y <= 24, "c0");
    m.AddRange(x + 2 * y, 1, 6, "c1");
    m.SetObjective(5 * x + 4 * y + 2, GRB.MAXIMIZE);
    return m;
  }

  /// <summary>
  /// The names of variables and constraints are sorted so the comparison does not depend on order
  /// after reading back.
  /// </summary>
  static string[] Names(GRBModel m) =>
    m.GetVars().Select(v => v.VarName).Concat(m.GetConstrs().Select(c => c.ConstrName))
      .OrderBy(s => s).ToArray();

  [Fact]
  public void ModelFilesWrittenAndReadBack()
  {
    using var env = QuietEnv();
    using var m = Mip(env);
    foreach (string ext in new[] { ".lp", ".mps" })
    {
      string file = TempFile(ext);
      m.Write(file);
      using var read = new GRBModel(env, file);
      File.Delete(file);
      read.Optimize();
      Assert.Equal(22, read.ObjVal, 6);
      Assert.Equal(Names(m), Names(read));
      Assert.Equal("files", read.ModelName);
    }
    // A new unique name has never been written, so reading it fails.
    Assert.Equal(10012, Code(() => new GRBModel(env, TempFile(".lp"))));
  }

  [Fact]
  public void SolutionStartJsonAndParameterFiles()
  {
    using var env = QuietEnv();
    using var m = Mip(env);
    // A solution file cannot be written before a solve.
    Assert.Equal(10005, Code(() => m.Write(TempFile(".sol"))));
    m.GetVarByName("y").Start = 1;
    string mst = TempFile(".mst");
    m.Write(mst);
    m.Optimize();
    string sol = TempFile(".sol"), json = TempFile(".json");
    m.Write(sol);
    m.Write(json);
    Assert.Contains("\"VarName\": \"x\"", File.ReadAllText(json));

    using var other = Mip(env);
    other.Update();
    other.Read(mst);
    Assert.Equal(1, other.GetVarByName("y").Start);
    // The start file holds only y, so x keeps an undefined start.
    Assert.Equal(GRB.UNDEFINED, other.GetVarByName("x").Start);
    other.Read(sol);
    // The solution file from the solve also loads as a start, setting x to 4.
    Assert.Equal(4, other.GetVarByName("x").Start, 6);

    string prm = TempFile(".prm");
    m.Set(GRB.DoubleParam.MIPGap, 0.125);
    m.Write(prm);
    other.Read(prm);
    Assert.Equal(0.125, other.Get(GRB.DoubleParam.MIPGap));

    foreach (string f in new[] { mst, sol, json, prm }) File.Delete(f);
    Assert.Equal(10013, Code(() => m.Write(TempFile(".xyz"))));
    // The unknown extension fails differently on write and on read.
    Assert.Equal(10012, Code(() => m.Read(TempFile(".xyz"))));
  }

  [Fact]
  public void BatchSubmitStatusJsonRetryAbortDiscard()
  {
    using var env = QuietEnv();
    using var m = Mip(env);
    string id = m.OptimizeBatch();
    using (var b = new GRBBatch(env, id))
    {
      Assert.Equal(GRB.BatchStatus.COMPLETED, b.BatchStatus);
      Assert.Equal(id, b.BatchID);
      Assert.Equal(0, b.BatchErrorCode);
      string json = b.GetJSONSolution();
      Assert.Contains("{\"VarName\": \"x\", \"X\": 4}", json);
      string file = TempFile(".json");
      b.WriteJSONSolution(file);
      Assert.Equal(json, File.ReadAllText(file));
      File.Delete(file);

      b.Abort();
      Assert.Equal(GRB.BatchStatus.ABORTED, b.BatchStatus);
      // After Abort, Retry followed by Update returns the batch to COMPLETED.
      b.Retry();
      b.Update();
      Assert.Equal(GRB.BatchStatus.COMPLETED, b.BatchStatus);
      b.Discard();
    }
    // Solving as a batch leaves the local model unsolved.
    Assert.Equal(GRB.Status.LOADED, m.Status);
    // A discarded batch can no longer be opened by its ID.
    Assert.Throws<GRBException>(() => new GRBBatch(env, id));
  }
}
