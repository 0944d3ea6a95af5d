// Helpers shared by the tests.
using System;
using Gurobi;
using Xunit;

static class Helpers
{
  // A started environment that prints nothing; with output 1 it still writes its log file.
  public static GRBEnv QuietEnv(int output = 0)
  {
    var env = new GRBEnv(true);
    env.OutputFlag = output;
    env.LogToConsole = 0;
    env.Start();
    return env;
  }

  // The error code of the GRBException that a throws.
  public static int Code(Action a) => Assert.Throws<GRBException>(a).ErrorCode;
}
