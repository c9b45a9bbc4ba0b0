/*
 * Holds the state behind NativePlaneViewModelBase and defines the two handle types it owns.
 * NativeModelHandle2 wraps a native holder whose first slot holds the ISolidsDraftToPlaneManager
 * pointer, and NativeObserverHandle wraps the observer's holder. Both route Dispose(true) to
 * DestroyHandle and Dispose(false) to FinalizeHandle, and both paths pass the pointer field by ref
 * to Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativePlaneViewModelBase
    {
        protected readonly global::NativeModelHandle2 m_spNativeModel;
        unsafe protected global::IObservableModelProxy* m_pModelProxy = null;
        protected bool m_InPropertyDestroyer = false;
        partial void OnInitialized();
        private readonly global::NativeObserverHandle m_spModelObserver;
        private bool m_IsDisposed = false;
        private System.Action m_PropertyDestroyer = null;
    }
}
public sealed partial class NativeModelHandle2 : System.IDisposable
{
    private unsafe NativeLayouts.NativePlaneHandle* pPtr;
    public unsafe global::ISolidsDraftToPlaneManager* GetNativeModel()
    {
        // pPtr is read as a pointer to a pointer, so the result is the manager pointer stored at
        // the start of the holder, not the holder itself.
        var result = *(global::ISolidsDraftToPlaneManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    /// <summary>
    /// Same read as GetNativeModel, published under the special name of the member-selection
    /// operator.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe global::ISolidsDraftToPlaneManager* op_MemberSelection()
    {
        var result = *(global::ISolidsDraftToPlaneManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // Passes the holder pointer itself, not the manager pointer it contains, to
        // NativeMethods.ResetModelHandle.
        NativeMethods.ResetModelHandle(pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Passing pPtr by ref lets FreeHolder update the field itself.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
public sealed partial class NativeObserverHandle : System.IDisposable
{
    /// <summary>
    /// Unlike NativeModelHandle2, this handle exposes no pointer getter, only reset and disposal.
    /// </summary>
    private unsafe NativeLayouts.NativeNoggin* pPtr;
    public unsafe void reset()
    {
        NativeMethods.ResetObserverHandle(pPtr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
