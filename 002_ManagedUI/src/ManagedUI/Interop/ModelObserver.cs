/*
 * Wraps a native pointer in a holder allocated by Module1.NewHolder and frees that holder on
 * disposal. reset hands the holder to ReleaseModelObserver.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using static NativeModule;

namespace ManagedUI.Interop
{
    public sealed partial class ModelObserver : IDisposable
    {
        /// <summary>
        /// Allocates the holder and stores the pointer it wraps in its first slot.
        /// </summary>
        public unsafe ModelObserver(void* p)
        {
            this.pPtr = (NativeBlock16_08*)Module1.NewHolder(p);
        }

        private unsafe NativeBlock16_08* pPtr;

        public unsafe void reset()
        {
            ReleaseModelObserver(pPtr);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                OnDispose();
            }
            else
            {
                OnFinalize();
            }
        }

        /// <summary>
        /// SuppressFinalize comes after the holder is freed, so the runtime does not run the
        /// finalization path as well.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private unsafe void OnDispose()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }

        private unsafe void OnFinalize()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }
    }
}
