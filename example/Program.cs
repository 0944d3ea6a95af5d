// The library's start: builds a small MIP, optimizes it on the native stand-in and prints the result.
using System;
using Gurobi;

class Program
{
  static void Main()
  {
    using GRBEnv env = new GRBEnv();
    using GRBModel model = new GRBModel(env);

    // maximize x + y + 2 z  subject to  x + 2 y + 3 z <= 4,  x + y >= 1,  x, y, z binary
    GRBVar x = model.AddVar(0.0, 1.0, 0.0, GRB.BINARY, "x");
    GRBVar y = model.AddVar(0.0, 1.0, 0.0, GRB.BINARY, "y");
    GRBVar z = model.AddVar(0.0, 1.0, 0.0, GRB.BINARY, "z");
    model.SetObjective(x + y + 2 * z, GRB.MAXIMIZE);
    model.AddConstr(x + 2 * y + 3 * z <= 4.0, "c0");
    model.AddConstr(x + y >= 1.0, "c1");

    model.Optimize();

    Console.WriteLine($"Status: {model.Status}");
    Console.WriteLine($"Objective: {model.ObjVal}");
    foreach (GRBVar v in model.GetVars())
      Console.WriteLine($"{v.VarName} = {v.X}");
  }
}
