namespace ManagedUI.Interop
{
    using System;

    /// <summary>
    /// Class ModelObserver2
    /// </summary> 
    public sealed partial class ModelObserver2 : IDisposable
    {
        private unsafe NativeLayouts.NativeSpandrel* pPtr;

        /// <summary>
        /// Releases the held native observer
        /// </summary>
        public unsafe void reset()
        {
            // Releases the observed native object; this wrapper still has to be disposed.
            Module1.ResetModelObserver(pPtr);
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
