/*
 * An exception that carries only a message, passed straight to Exception.
 */
using System;

namespace Gurobi {
  [CLSCompliant(true)]
  public class GurobiException : Exception {
    public GurobiException(string msg) : base(msg) { }
  }

}
