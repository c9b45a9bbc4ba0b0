namespace ManagedUI.Interop
{
    using System;

    /// <summary>
    /// Class ValuesObserver
    /// </summary> 
    public sealed partial class ValuesObserver : IDisposable
    {
        private unsafe NativeLayouts.NativeGossamer* pPtr;

        /// <summary>
        /// Gets the native observer for member access
        /// </summary>
        public unsafe ValueModelHandle* op_MemberSelection()
        {
            // The pointer is read fresh on every call, so it must not be used after reset.
            ValueModelHandle* returnVal = *(ValueModelHandle**)pPtr;
            GC.KeepAlive(this);
            return returnVal;
        }

        /// <summary>
        /// Releases the held native observer
        /// </summary>
        public unsafe void reset()
        {
            // Releases the native observer, and it must be disconnected before this call. The
            // wrapper still needs Dispose.
            Module1.ResetValuesObserver(pPtr);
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
