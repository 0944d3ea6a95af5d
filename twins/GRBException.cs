/*
 * Exception type the wrapper throws; it carries a numeric error code alongside the message.
 */
namespace Gurobi
{
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

// User-visible error-handling classes

[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Justification = "breaks API")]

[CLSCompliant(true)]

public class GRBException : System.Exception
{
    /// <summary>
    /// Stays 0 unless the (message, error) constructor is used; GRBBatch passes native codes or
    /// GRB.Error values through that constructor.
    /// </summary>
    private readonly int _errorCode;

    public GRBException() { }
    public GRBException(string message) : base(message) { }
    public GRBException(string message, int error) : base(message)
    {
        _errorCode = error;
    }
    public GRBException(string message, Exception inner) : base(message, inner) { }

    public int ErrorCode
    {
        get
        {
            return _errorCode;
        }
    }
}
}
