/*
 * Owns a native holder whose first slot stores the draft-to-face manager pointer. GetModel and
 * op_MemberSelection read that slot, and reset hands the holder to a native routine. Both disposal
 * paths free the holder through Module1.FreeHolder, passing the field by reference.
 */
using App.NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public sealed partial class NativeModelHandle5 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelHandle5(void* p)
    {
        this.pPtr = (ModelSlot*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Both flag values end in FreeHolder, through separate helpers.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        bool flag = A_0;
        if (flag)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    /// <summary>
    /// Reads the first pointer-sized slot of the holder; op_MemberSelection below returns the same
    /// value.
    /// </summary>
    public unsafe ISolidsDraftToFaceManager* GetModel()
    {
        ModelSlot* ptr = this.pPtr;
        ISolidsDraftToFaceManager* result = *(ISolidsDraftToFaceManager**)ptr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISolidsDraftToFaceManager* op_MemberSelection()
    {
        ModelSlot* ptr = this.pPtr;
        ISolidsDraftToFaceManager* result = *(ISolidsDraftToFaceManager**)ptr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// ViewModelBase8 calls this during its managed release, before it disposes the handle.
    /// </summary>
    public unsafe void reset()
    {
        ModelSlot* ptr = this.pPtr;
        NativeMethods.ResetModelSlot(ptr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Frees the holder, then tells the GC to skip finalization.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe ModelSlot* pPtr;

    private unsafe void ReleaseOnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
