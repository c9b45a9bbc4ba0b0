using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Controls;
using ManagedUI.Interop;
using ManagedUI;
using JalnoNor.ViewModels;

public sealed partial class NativeModelObserver : System.IDisposable
{
    unsafe NativeLayouts.NativeFrieze* pPtr;
    public unsafe void reset()
    {
        // Releases the native observer now; it must not be used after this.
        NativeMethods.ReleaseObserver(pPtr);
        GC.KeepAlive(this); 
    }

    /// <summary>
    /// Protected finalizer code. Do not override. Override the Dispose(bool)
    /// method to dispose of any held managed or unmanged resources.
    /// </summary>
    ~NativeModelObserver()
    {
        // Runs only when Dispose() was never called, because Dispose() suppresses finalization.
        Dispose(false);
    }
    
    /// <summary>
    /// Protected implementation of Dispose pattern. Implement the cleanup code
    /// in the Dispose(bool) member.
    /// </summary>
    /// <param name="disposing">If true, then it's safe to dispose of managed
    /// resources that are held (such as ManagedObject instances that are
    /// marshalable objects). This value will be false when called from the
    /// Finalizer thread, in which case the finalizer code should cleanup any
    /// unmanaged resources directly held.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Explicit disposal path, used when managed state may still be touched.
            DisposeCore();
        }
        else
        {
            // Finalizer path, which only releases unmanaged resources since other managed objects
            // may already be collected.
            FinalizeCore();
        }
    }

    /// <summary>
    /// This method is the public implementation of the Dispose pattern. Do not
    /// override this method. Override the Dispose(bool) method to dispose of
    /// any held managed or unmanaged resources.
    /// </summary>
    /// <remarks>
    /// <para>Programmers must call the Dispose() member explicitly to cleanup
    /// the resources held by instances of this class, or ensure the Dipose()
    /// member is called automatically using mechanisms such as the using
    /// statement in C# and Using statement in vb.net. This type does provide a
    /// finalizer, thus the .NET framework will make an effort to call the
    /// finalizer as part of the object's destruction. However the garbage
    /// collector is not gaurenteed to execute the finalizer. Thus unmanaged
    /// resources such as database connections or file handles could be rendered
    /// inaccessible if the executable ends before the object is actually
    /// destroyed.</para>
    /// </remarks>
    public void Dispose()
    {
        Dispose(true);
        // Suppressed after a full dispose so the finalizer does not release the native observer a
        // second time.
        GC.SuppressFinalize(this);
        // Keeps the object alive through Dispose, so the finalizer cannot start while cleanup is
        // still running.
        GC.KeepAlive(this);
    }

    private unsafe void DisposeCore()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeCore()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
