/*
 * Holds a native batch handle looked up by batch ID through an environment, and exposes the
 * batch's error, ID and status as properties that go through the two Get overloads. The
 * constructor obtains the handle and raises the environment's model count. Dispose(true) frees the
 * handle, lowers the count and zeroes the handle, after which Get throws. Any native call that
 * returns a nonzero code becomes a GRBException carrying genv.ErrorMsg and that code.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Gurobi
{

[CLSCompliant(true)]

public class GRBBatch : IDisposable
{
    /// <summary>
    /// Zero marks that no live handle is held; both Get overloads check this before any native
    /// call.
    /// </summary>
    private nint cbatch = IntPtr.Zero;
    private GRBEnv genv;
    /// <summary>
    /// Set before freeing, so a second Dispose returns at once and the handle and the count are
    /// each released at most once.
    /// </summary>
    private bool _disposed;

    public int BatchErrorCode {
        get {
            return Get(GRB.IntAttr.BatchErrorCode);
        }
    }
    public string BatchErrorMessage {
        get {
            return Get(GRB.StringAttr.BatchErrorMessage);
        }
    }
    public string BatchID {
        get {
            return Get(GRB.StringAttr.BatchID);
        }
    }
    public int BatchStatus {
        get {
            return Get(GRB.IntAttr.BatchStatus);
        }
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]

    public GRBBatch(GRBEnv xenv, string batchID)
    {
        int error = GurobiDLL.GRBgetbatch(xenv.get(), batchID, out this.cbatch);
        // Both a nonzero code and a zero handle count as failure. genv is assigned only after this
        // check, so a failed lookup never changes the environment's count.
        if (error != 0 || cbatch == IntPtr.Zero) {
            throw new GRBException("Failed to create batch", error);
        }

        genv = xenv;
        // This increase is paired with ModelCntDecrease in Dispose(true).
        genv.ModelCntIncrease();

        if (GRB.debug) {
            Console.WriteLine("Batch Object created for batchID" + batchID);
        }
    }

    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    ~GRBBatch()
    {
        // Do not re-create Dispose clean-up code here.
        // Calling Dispose(false) is optimal in terms of
        // readability and maintainability.
        Dispose(false);
    }


    [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "dispose pattern")]
    public void Dispose()
    {
        // Dispose of the managed and unmanaged resources.
        Dispose(true);

        // Tell the garbage collector that the object doesn't require any
        // cleanup when collected, because Dispose was called explicitly.
        GC.SuppressFinalize(this);
    }

    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]

    protected virtual void Dispose(bool disposing)
    {
        if (_disposed) {
            return;
        }

        _disposed = true;

        // If disposing equals true, dispose all managed
        // and unmanaged resources.
        if (disposing) {
            // Call the DLL Free function

            GurobiDLL.GRBfreebatch(cbatch);
            genv.ModelCntDecrease();

            // With the handle zeroed, a later Get throws "Batch not loaded" with
            // GRB.Error.INTERNAL.
            cbatch = IntPtr.Zero;
            if (GRB.debug) {
                Console.WriteLine("Batch is freed");
            }
        }
    }

    public int Get(GRB.IntAttr attr) {
        if (cbatch == IntPtr.Zero) {
            throw new GRBException("Batch not loaded", GRB.Error.INTERNAL);
        }

        int val;
        // The member name is sent, not the enum's number; for example, GRB.IntAttr.BatchStatus
        // becomes "BatchStatus".
        int error = GurobiDLL.GRBgetbatchintattr(cbatch, attr.ToString(), out val);

        if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
        }

        return val;
    }

    public string Get(GRB.StringAttr attr) {
        if (cbatch == IntPtr.Zero) {
            throw new GRBException("Batch not loaded", GRB.Error.INTERNAL);
        }

        IntPtr val = IntPtr.Zero;
        int error = GurobiDLL.GRBgetbatchstrattr(cbatch, attr.ToString(), out val);

        if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
        }

        // A zero pointer yields "" rather than null; otherwise the native text is copied into a
        // managed string.
        if (val != IntPtr.Zero) {
            return Marshal.PtrToStringAnsi(val);
        }

        return "";
    }

    public void Abort()
    {
        int error = GurobiDLL.GRBabortbatch(cbatch);

        if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
        }
    }

    public void Retry()
    {
        int error = GurobiDLL.GRBretrybatch(cbatch);

        if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
        }
    }

    public void Discard()
    {
        int error = GurobiDLL.GRBdiscardbatch(cbatch);

        if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
        }
    }


    public void Update()
    {
        int error = GurobiDLL.GRBupdatebatch(cbatch);

        if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
        }
    }

    [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]

    public string GetJSONSolution()
    {
        IntPtr sol = IntPtr.Zero;

        int error = GurobiDLL.GRBgetbatchjsonsolution(cbatch, out sol);
        if (error != 0) {
            GurobiDLL.GRBfree(sol);
            throw new GRBException(genv.ErrorMsg, error);
        }

        // The text is copied before GRBfree runs, so the returned string does not depend on native
        // memory that is released on the next line.
        string retValue = Marshal.PtrToStringAnsi(sol);
        GurobiDLL.GRBfree(sol);
        return retValue;
    }


    public void WriteJSONSolution(string filename)
    {
        int error = GurobiDLL.GRBwritebatchjsonsolution(cbatch, filename);
        if (error != 0) {
            throw new GRBException(genv.ErrorMsg, error);
        }
    }
}
}
