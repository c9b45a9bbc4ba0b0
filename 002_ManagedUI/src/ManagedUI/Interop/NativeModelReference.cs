/*
 * Wraps a native holder whose first field is the model pointer. GetModel and op_MemberSelection
 * both read that pointer, reset clears it through Module1, and both Dispose paths free the holder
 * through Module1.FreeHolder.
 */
using System;

namespace ManagedUI.Interop
{
    public sealed partial class NativeModelReference : IDisposable
    {
        private unsafe NativeLayouts.NativeAnchor* pPtr;

        /// <summary>
        /// Reads the holder as a pointer-to-pointer; GC.KeepAlive keeps this wrapper alive until
        /// the read has completed.
        /// </summary>
        public unsafe ISolidsHoleOperation* GetModel()
        {
            ISolidsHoleOperation* model = *(ISolidsHoleOperation**)pPtr;
            GC.KeepAlive(this);
            return model;
        }

        /// <summary>
        /// Returns the same pointer as GetModel.
        /// </summary>
        public unsafe ISolidsHoleOperation* op_MemberSelection()
        {
            ISolidsHoleOperation* model = *(ISolidsHoleOperation**)pPtr;
            GC.KeepAlive(this);
            return model;
        }

        public unsafe void reset()
        {
            Module1.ResetModelAnchor(pPtr);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches end in the same FreeHolder call; the field is passed by ref, so the callee
        /// can update the stored pointer.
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
