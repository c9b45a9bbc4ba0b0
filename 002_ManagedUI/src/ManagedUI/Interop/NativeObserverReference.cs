/*
 * Wraps a native NativeBlock16_02 holder used as an observer. reset clears it through Module1, and
 * both Dispose paths free it through FreeHolder, passing the field by ref.
 */
using System;

namespace ManagedUI.Interop
{
    public sealed partial class NativeObserverReference : IDisposable
    {
        private unsafe NativeLayouts.NativeBlock16_02* pPtr;

        /// <summary>
        /// GC.KeepAlive keeps the wrapper alive until the native reset has returned.
        /// </summary>
        public unsafe void reset()
        {
            Module1.ResetObserverBlock(pPtr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The disposing and finalizer paths both reach the same FreeHolder call.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyPointer();
            }
            else
            {
                ReleasePointer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void DestroyPointer()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }

        private unsafe void ReleasePointer()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }
    }
}
