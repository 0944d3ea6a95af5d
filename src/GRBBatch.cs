/*
 * Wraps a native batch handle fetched by batch ID through an environment. The attribute properties
 * route through two Get overloads that pass the enum member's name to the native getter, and a
 * nonzero native result throws GRBException carrying the environment's ErrorMsg. Creating a batch
 * raises the environment's model count, and Dispose frees the handle and lowers the count again.
 */
using System;
using System.Runtime.InteropServices;

namespace Gurobi
{
    [CLSCompliant(true)]
    public class GRBBatch : IDisposable
    {
        // Attributes

        public int BatchErrorCode
        {
            get { return Get(GRB.IntAttr.BatchErrorCode); }
        }

        public string BatchErrorMessage
        {
            get { return Get(GRB.StringAttr.BatchErrorMessage); }
        }

        public string BatchID
        {
            get { return Get(GRB.StringAttr.BatchID); }
        }

        public int BatchStatus
        {
            get { return Get(GRB.IntAttr.BatchStatus); }
        }

        // Accessing the attributes of the batch

        public int Get(GRB.IntAttr attr) 
        {
            // A zero handle is what Dispose leaves behind, so the read fails with INTERNAL before
            // any native call.
            if (cbatch == IntPtr.Zero)
                throw new GRBException("Batch not loaded", GRB.Error.INTERNAL);

            int tmp;
            int error = GurobiDLL.GRBgetbatchintattr(cbatch, attr.ToString(), out tmp);
            if (error != 0)
                throw new GRBException(genv.ErrorMsg, error);

            return tmp;
        }

        public string Get(GRB.StringAttr attr) 
        {
            if (cbatch == IntPtr.Zero)
                throw new GRBException("Batch not loaded", GRB.Error.INTERNAL);

            IntPtr tmp = System.IntPtr.Zero;
            int error = GurobiDLL.GRBgetbatchstrattr(cbatch, attr.ToString(), out tmp);
            if (error != 0)
                throw new GRBException(genv.ErrorMsg, error);

            // A successful call may still leave the pointer zero; that reads as an empty string,
            // not null.
            if (tmp != IntPtr.Zero)
                return Marshal.PtrToStringAnsi(tmp);
            else
                return "";
        }

        private GRBEnv genv;
        private bool _disposed = false;
        private IntPtr cbatch = IntPtr.Zero;

        // constructor for new batch object
        public GRBBatch(GRBEnv xenv, string batchID)
        {
            // The handle arrives through an out parameter, and a zero error paired with a zero
            // handle still counts as failure.
            int error = GurobiDLL.GRBgetbatch(xenv.get(), batchID, out cbatch);
            if (error != 0 || cbatch == IntPtr.Zero)
                throw new GRBException("Failed to create batch", error);

            this.genv = xenv;

            // The count rises only after the handle is obtained, so a constructor that throws
            // leaves the environment's count unchanged.
            this.genv.ModelCntIncrease();

            if (GRB.debug)
                System.Console.WriteLine("Batch Object created for batchID" + batchID);
        }

        ~GRBBatch()
        {
            Dispose(false);
        }

        // public Dispose. A derived class must supress finalization
        // in this method to prevent multiple dispose calls.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // The bulk of the clean-up code is implemented in Dispose(bool)
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls return at once, so the handle is freed and the count
            // lowered at most once.
            if (_disposed)
                return;

            _disposed = true;

            // If disposing equals true, dispose all managed
            // and unmanaged resources.
            if (disposing)
            {
                // Call the appropriate methods to clean up
                // unmanaged resources here.
                GurobiDLL.GRBfreebatch(cbatch);
                // The count drops only on the explicit Dispose path, because the finalizer calls
                // Dispose(false), which skips this block.
                genv.ModelCntDecrease();
                // Clearing the handle makes later Get calls throw 'Batch not loaded'.
                cbatch = IntPtr.Zero;

                if (GRB.debug)
                    System.Console.WriteLine("Batch is freed");
            }
        }

        // Batch methods

        public void Abort()
        {
            int error = GurobiDLL.GRBabortbatch(cbatch);
            if (error != 0)
                throw new GRBException(genv.ErrorMsg, error);
        }

        public void Retry()
        {
            int error = GurobiDLL.GRBretrybatch(cbatch);
            if (error != 0)
                throw new GRBException(genv.ErrorMsg, error);
        }

        public void Discard()
        {
            int error = GurobiDLL.GRBdiscardbatch(cbatch);
            if (error != 0)
                throw new GRBException(genv.ErrorMsg, error);
        }

        public void Update()
        {
            int error = GurobiDLL.GRBupdatebatch(cbatch);
            if (error != 0)
                throw new GRBException(genv.ErrorMsg, error);
        }

        public string GetJSONSolution()
        {
            IntPtr ip = IntPtr.Zero;
            int error = GurobiDLL.GRBgetbatchjsonsolution(cbatch, out ip);

            // On failure the returned pointer is released before throwing.
            if (error != 0)
            {
                GurobiDLL.GRBfree(ip);
                throw new GRBException(genv.ErrorMsg, error);
            }

            // The text is copied into a managed string before the native buffer is released, so
            // the result never refers to freed memory.
            string str = Marshal.PtrToStringAnsi(ip);
            GurobiDLL.GRBfree(ip);
            return str;
        }

        public void WriteJSONSolution(string filename)
        {
            int error = GurobiDLL.GRBwritebatchjsonsolution(cbatch, filename);
            if (error != 0)
                throw new GRBException(genv.ErrorMsg, error);
        }
    }
}
