namespace Gurobi
{
	/// <summary>
	/// Base class for all expressions in the Gurobi .Net interface.
	/// For many places in the interface, you may use a numeric type (such
	/// as double) in place of expression types. The net interface will
	/// automatically convert these objects to the appropriate expression
	/// transparently to the user. This approach gives the user a more
	/// concise presentation of the resulting Expression object that is
	/// more intuitive for simple numeric types.
	/// </summary>
	public abstract class GRBExpr
	{
		/// <summary>
		/// Protected base class constructor for GRBExpr
		/// </summary>
		protected GRBExpr()
		{
		}
	}
}
