using System;

namespace Gurobi
{
    /// <summary>
    ///  Gurobi exception class
    /// </summary>
	[CLSCompliant(true)]
	public class GRBException : Exception
	{
		/// <summary>
		/// Error code carried alongside the message; constructors that take no code leave it at 0.
		/// </summary>
		private int error;

		/// <summary>
		///  Constructor for GRBException.
		/// </summary>
		public GRBException()
			: base()
		{
			error = 0;
		}

		/// <summary>
		///  Constructor for GRBException.
		/// </summary>
		/// <param name="errcode">Error code</param>
		public GRBException(int errcode)
		{
			// Base Exception is built without a message here, so only the code identifies the
			// failure.
			error = errcode;
		}

		/// <summary>
		///  Constructor for GRBException.
		/// </summary>
		/// <param name="errmsg">Exception message string</param>
		public GRBException(string errmsg)
			: base(errmsg)
		{
			error = 0;
		}

		/// <summary>
		///  Constructor for GRBException.
		/// </summary>
		/// <param name="errmsg">Exception message string</param>
		/// <param name="errcode">Error code</param>
		public GRBException(string errmsg, int errcode)
			: base(errmsg)
		{
			error = errcode;
		}

		/// <summary>
		///  Returns the error code for this exception.
		/// </summary>
		/// <return>Error code for exception.</return>
		public int ErrorCode
		{
			// Read-only; the code is fixed when the exception is constructed.
			get { return error; }
		}
	}
}
