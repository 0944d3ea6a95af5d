/*
 * Holds a pending constraint: a quadratic expression and its comparison sense.
 */
using System;
using GRBsense = System.Char;

namespace Gurobi {
  [CLSCompliant(true)]
  public class GRBTempConstr {
    internal GRBQuadExpr expr;
    internal GRBsense sense;
  }

}
