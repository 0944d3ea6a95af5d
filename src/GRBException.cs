/*
 * Exception used by the solver wrapper that carries an integer status code alongside an optional
 * message. Constructors that take no code leave the code at 0.
 */
using System;

namespace Gurobi
{
    [System.CLSCompliant(true)]
    public class GRBException : Exception
    {
        public GRBException()
            : base()
        {
            error = 0;
        }

        public GRBException(int errcode)
            : base()
        {
            error = errcode;
        }

        public GRBException(string errmsg)
            : base(errmsg)
        {
            error = 0;
        }

        public GRBException(string errmsg, int errcode)
            : base(errmsg)
        {
            error = errcode;
        }

        public int ErrorCode
        {
            get { return error; }
        }

        /// <summary>
        /// Set once by a constructor and never changed afterwards; read through ErrorCode.
        /// </summary>
        private int error;
    }
}
