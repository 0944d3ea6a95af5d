namespace Gurobi
{
  using System;

  /// <summary>
  /// <para>Helper class used to produce <seealso cref="GRBModel.AddConstr"/> arguments for nonlinear constraints.</para>
  /// </summary>
  [CLSCompliant(true)]
  public class GRBTempNLConstr
  {
    /// <summary>
    /// Sense character for the comparison of the nonlinear expression with rhs.
    /// </summary>
    internal char sense;
    internal GRBNLExpr expr;
    /// <summary>
    /// Unlike the linear and quadratic temporary constraint, the right-hand side is kept as a
    /// separate value instead of folded into the expression.
    /// </summary>
    internal double rhs;

    /// <summary>
    /// <para>Default constructor.</para>
    /// </summary>
    public GRBTempNLConstr()
    {
    }
  }
} // end of namespace Gurobi 
