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

    public sealed unsafe partial class SolidsHoleAxisManagerHandle : IDisposable {
        /// <summary>
        /// Allocates the holder and stores the pointer it wraps in its first slot.
        /// </summary>
        public unsafe SolidsHoleAxisManagerHandle(void* p)
        {
            this.pPtr = (FernRecord*)Module1.NewHolder(p);
        }


        public unsafe ISolidsHoleAxisManager* get() {
            // pPtr points to a record whose first field is the native manager pointer; this reads
            // it without checking for null.
            var _result = *(ISolidsHoleAxisManager**)pPtr;
            GC.KeepAlive(this);
            return _result;
        }

        /// <summary>
        /// Releases the native manager the record holds while keeping the handle object itself.
        /// </summary>
        public unsafe void reset() {
            Module1.nxv((FernRecord*)pPtr);
            GC.KeepAlive(this);
        }

        // Use C# destructor syntax for finalization code.
        ~SolidsHoleAxisManagerHandle() {
            // Simply call Dispose(false).
            Dispose(false);
        }

        [SpecialName]
        public ISolidsHoleAxisManager* op_MemberSelection() {
            var retVal = *(ISolidsHoleAxisManager**)this.pPtr;
            GC.KeepAlive(this);
            return retVal;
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
            // Explicit disposal deletes the record; the finalizer path only releases the native
            // side, because other managed objects may already be gone.
            if (disposing) {
                this.Delete();
            } else {
                this.ReleaseNative();
            }
        }

        private unsafe FernRecord* pPtr;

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
