namespace Gurobi
{
  using System;

  /// <summary>
  /// <para>Object representing a Gurobi optimizer exception.</para>
  /// </summary>
  [CLSCompliant(true)]
  public class GurobiException : Exception
  {
    /// <summary>
    /// <para>Constructor. Build a Gurobi Exception object.</para>
    /// </summary>
    public GurobiException(string msg) : base(msg)
    {
    }
  }
}
