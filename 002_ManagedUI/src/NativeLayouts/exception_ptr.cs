/*
 * Native-layout struct whose size is fixed by its layout attribute rather than by its one field.
 * DestroyPointer hands the struct's address to a native destroy routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential, Size = 0x10)]
    [NativeCppClass]
    internal struct exception_ptr
    {
        private long m_Data;

        [SpecialName]
        public static unsafe void DestroyPointer(exception_ptr* pointer)
        {
            NativeMethods.__ExceptionPtrDestroy((void*)pointer);
        }
    }
}
