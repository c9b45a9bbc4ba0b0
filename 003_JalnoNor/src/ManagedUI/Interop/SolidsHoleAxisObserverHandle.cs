using System;
using JalnoNor.Interop;

namespace ManagedUI.Interop {
    using App.NativeLayouts;
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    public sealed unsafe partial class SolidsHoleAxisObserverHandle : IDisposable {
        /// <summary>
        /// Allocates the holder and stores the pointer it wraps in its first slot.
        /// </summary>
        public unsafe SolidsHoleAxisObserverHandle(void* p)
        {
            this.pPtr = (DuskBlock*)Module1.NewHolder(p);
        }


        /// <summary>
        /// Replaces the observer held in the record with ptr, which may release the earlier one.
        /// </summary>
        public unsafe void reset(NativeSolidsHoleAxisObserverHandle* ptr) {
            Module1.nza((DuskBlock*)pPtr, (ManagedUI.Interop.NativeSolidsHoleAxisObserverHandle*)ptr);
            GC.KeepAlive(this);
        }

        // Use C# destructor syntax for finalization code.
        ~SolidsHoleAxisObserverHandle() {
            // Simply call Dispose(false).
            Dispose(false);
        }

        public void Dispose() {
            this.Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        // Protected implementation of Dispose pattern. 
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Delete on explicit disposal, ReleaseNative from the finalizer, where managed
            // references must not be touched.
            if (disposing) {
                this.Delete();
            } else {
                this.ReleaseNative();
            }
        }

        private unsafe DuskBlock* pPtr;

        private unsafe void Delete()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }

        private unsafe void ReleaseNative()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }
    }
}
