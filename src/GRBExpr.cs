/*
 * Empty abstract base for expression types; only subclasses can construct it.
 */
namespace Gurobi
{
    public abstract class GRBExpr
    {
        protected
        GRBExpr()
        {
        }
     }
}
