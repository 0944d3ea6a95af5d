/*
 * Holds a pending nonlinear constraint: expression, right-hand side and sense.
 */
using System;
using GRBsense = System.Char;

namespace Gurobi {
  [CLSCompliant(true)]
  public class GRBTempNLConstr {
    internal GRBNLExpr expr;
    internal double rhs;
    internal GRBsense sense;
  }

}
