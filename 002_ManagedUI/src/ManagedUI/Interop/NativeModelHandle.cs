namespace ManagedUI.Interop
{
    using System;

    /// <summary>
    /// Class NativeModelHandle
    /// </summary> 
    public sealed partial class NativeModelHandle : IDisposable
    {
        private unsafe NativeLayouts.NativeTicket* pPtr;

        /// <summary>
        /// Gets the native model
        /// </summary>
        public unsafe global::ISolidsHoleOperation.IEditableDepthToEnum* @get()
        {
            // This reads the native model pointer stored in the ticket. It is invalid after reset
            // or Dispose.
            global::ISolidsHoleOperation.IEditableDepthToEnum* returnVal = *(global::ISolidsHoleOperation.IEditableDepthToEnum**)pPtr;
            GC.KeepAlive(this);
            return returnVal;
        }

        /// <summary>
        /// Gets the native model for member access
        /// </summary>
        public unsafe global::ISolidsHoleOperation.IEditableDepthToEnum* op_MemberSelection()
        {
            // Returns the same pointer as get; it is used for member access on the native model.
            global::ISolidsHoleOperation.IEditableDepthToEnum* returnVal = *(global::ISolidsHoleOperation.IEditableDepthToEnum**)pPtr;
            GC.KeepAlive(this);
            return returnVal;
        }

        /// <summary>
        /// Releases the held native model
        /// </summary>
        public unsafe void reset()
        {
            // Releases the native model but keeps this wrapper, so Dispose is still needed
            // afterwards.
            Module1.ResetNativeModel(pPtr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases resources before the object is returned to the heap.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // An explicit dispose destroys the native object; the finalizer path only finalizes
            // it.
            if (disposing)
            {
                DestroyNative();
            }
            else
            {
                FinalizeNative();
            }
        }

        /// <summary>
        /// Releases all resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private unsafe void DestroyNative()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }

        private unsafe void FinalizeNative()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }
    }
}
