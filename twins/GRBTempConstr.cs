namespace Gurobi
{
  using System;

  /// <summary>
  /// <para>Helper class used to produce <seealso cref="GRBModel.AddConstr"/> arguments.</para>
  /// </summary>
  [CLSCompliant(true)]
  public class GRBTempConstr
  {
    /// <summary>
    /// Holds one of the GRB sense characters, less-equal, greater-equal or equal, meaning the
    /// stored expression compared against zero.
    /// </summary>
    internal char sense;
    /// <summary>
    /// The whole constraint is moved to one side, so the right-hand side is folded into this
    /// expression's constant.
    /// </summary>
    internal GRBQuadExpr expr;
    
    /// <summary>
    /// <para>Default constructor.</para>
    /// </summary>
    public GRBTempConstr()
    {
    }
  }
} // end of namespace Gurobi 
