/*
 * Bridges native objects into a data-binding view-model layer. Module1 keeps a message string in a
 * GCHandle whose handle value sits in a 64-bit native slot, and it runs module startup in a
 * constrained region that raises the uyt counter and turns any failure into a module load
 * exception carrying that message. A reference-counted init lock guards allocation of the exit
 * lists. Each handle class owns a pointer to a native holder, reads the interface pointer kept in
 * the holder's first slot, and frees the holder through Module1.FreeHolder on Dispose. The
 * view-model bases raise PropertyChanged and ErrorsChanged and, on dispose, run their property
 * destroyer before disposing the observer handle and then the model handle; the collection base
 * also disposes every contained view model.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

#pragma warning disable 1591

internal static partial class Module1
{
    /// <summary>
    /// Reinterprets the LanguageSupport block as a GCHandleSlot and writes a fresh empty handle
    /// into its first eight bytes. It returns the same pointer so calls can be chained. It must run
    /// before RunSafeStartup, because SetHandleString and GetHandleString rebuild the handle from
    /// that slot.
    /// </summary>
    [SecurityCritical]
    internal static unsafe ModuleRuntime.LanguageSupport* CreateHandleSlot(ModuleRuntime.LanguageSupport* e)
    {
        AllocateHandleSlot((GCHandleSlot*)e);
        return e;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. The same block needs CreateHandleSlot again before any
    /// later GetHandleString or SetHandleString on it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void DestroyHandleSlot(ModuleRuntime.LanguageSupport* e)
    {
        FreeHandleSlot((GCHandleSlot*)e);
    }

    [DebuggerStepThrough]
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [SecurityCritical]
    internal static unsafe void RunSafeStartup(ModuleRuntime.LanguageSupport* e)
    {
        // Becomes true only once the uyt increment has finished, so the catch blocks can tell
        // whether there is a load to unwind.
        bool flag = false;
        // Has the runtime prepare the catch handlers ahead of time, so they can run even when the
        // failure leaves the runtime short of resources.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The message is stored before any real work runs, so every later failure has text to
            // report.
            SetHandleString((GCHandleSlot*)e, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The try is empty and the work sits in the finally because a finally in a constrained
            // region runs without being interrupted. The counter increment and the flag assignment
            // therefore happen together or not at all.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref uyt);
                flag = true;
            }

            // Runs only after the counter has been raised, so any exception it throws reaches a
            // catch with flag already true.
            ahiz(e);
        }
        catch (Exception exception)
        {
            // HandleUnloadFailure is called only when the increment took place. A failure inside
            // SetHandleString itself, which comes before the increment, skips it.
            if (flag)
            {
                HandleUnloadFailure(e, exception);
            }

            // Reads back the current message, which SetHandleString may have replaced during
            // startup, and pairs it with the caught exception.
            ThrowModuleLoadExceptionWithInner(GetHandleString((GCHandleSlot*)e), exception);
        }
        catch
        {
            // Reached for thrown objects that do not derive from Exception, so the inner exception
            // passed on is null.
            if (flag)
            {
                HandleUnloadFailure(e, null);
            }

            ThrowModuleLoadExceptionWithInner(GetHandleString((GCHandleSlot*)e), null);
        }
    }

    [SecuritySafeCritical]
    internal static unsafe string GetHandleString(GCHandleSlot* e)
    {
        // The slot holds the handle as a 64-bit integer, and this cast rebuilds the GCHandle from
        // it. A target that is not a string makes the string cast throw InvalidCastException; a
        // null target returns null.
        GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)e);
        return (string)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GCHandleSlot* SetHandleString(GCHandleSlot* e, string value)
    {
        // Only the handle's target changes, never the handle value in the slot, so repeated calls
        // just swap which string the handle keeps alive.
        GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)e);
        gCHandle.Target = value;
        return e;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandleSlot(GCHandleSlot* e)
    {
        // After Free the slot is set to 0, so no freed handle value is left behind in it.
        GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)e);
        gCHandle.Free();
        *(long*)e = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe GCHandleSlot* AllocateHandleSlot(GCHandleSlot* e)
    {
        // GCHandle.Alloc(null) creates a normal handle with no target yet. Its value is written as
        // eight bytes whatever the pointer size.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)e = (long)intPtr.ToPointer();
        return e;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockObject()
    {
        // A non-null FixedPointer is treated as a GCHandle value and returned boxed; with no
        // pointer the result is null.
        if (FixedPointer != null)
        {
            IntPtr ptr = new IntPtr(FixedPointer);
            return GCHandle.FromIntPtr(ptr);
        }

        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void SetLockObject(object value)
    {
        // FixedPointer is cleared before the new value is handed to ahjo.
        FixedPointer = (void*)0;
        ahjo(value);
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal unsafe static bool HasLockObject()
    {
        int obj;
        // The int and byte steps only convert the null check into a bool: true exactly when ahjp()
        // returns non-null.
        if (ahjp() == null)
        {
            obj = 0;
        }
        else
        {
            obj = 1;
        }

        return (byte)obj != 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterInitLock()
    {
        // The first caller to find no lock object creates a fresh object and resets the count to 0
        // before the shared increment. Example: two nested calls leave the count at 2; two
        // ExitInitLock calls bring it to 0, and then ahjq() runs.
        if (!HasLockObject())
        {
            SetLockObject(new object());
            FixedPointerSize = 0;
        }

        FixedPointerSize = FixedPointerSize + 1;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitInitLock()
    {
        // Each call has to pair with one EnterInitLock. ahjq() runs only when the count reaches
        // exactly 0.
        FixedPointerSize = FixedPointerSize - 1;
        if (FixedPointerSize == 0)
        {
            ahjq();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        // Monitor.Enter throws ArgumentNullException for a null object, so callers that may run
        // before a lock object exists use TryEnterLock instead.
        Monitor.Enter(ahjp());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(ahjp());
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool TryEnterLock()
    {
        // Returns true only after the monitor is entered. With no lock object it returns false and
        // takes no lock.
        bool flag = false;
        if (HasLockObject())
        {
            EnterLock();
            return true;
        }

        return flag;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        // Exits only when a lock object currently exists, and reports whether it did so.
        bool flag = false;
        if (HasLockObject())
        {
            ExitLock();
            return true;
        }

        return flag;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BeginInitLock()
    {
        // Raises the init-lock count and then reports whether a lock object is now present. Both
        // _initatexit methods go ahead only on true.
        EnterInitLock();
        return HasLockObject();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EndInitLock()
    {
        // Drops one level of the count taken by BeginInitLock.
        ExitInitLock();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool flag = true;
        int result = 0;
        // When the check passes, 256 unmanaged bytes are allocated and their address is stored in
        // EncodePointer form. vaw and vba get the same encoded value, and vax is set to 32. The
        // method returns 1 on this path and 0 otherwise.
        if (BeginInitLock() == flag)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            vaw =
                (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            vba = vaw;
            vax = 32uL;
            result = 1;
        }

        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        bool flag = true;
        // Same allocation as _initatexit_m, with begin and end set equal so the list starts empty
        // and the size recorded as 32. Unlike _initatexit_m, it returns 1 even when the lock check
        // fails.
        if (BeginInitLock() == flag)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }

        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // The module that contains ThisModule is the scope in which ResolveFunctionPointer
        // resolves its tokens.
        return typeof(ModuleRuntime.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        // The parameter's value is a metadata method token, not an address. It is narrowed to int,
        // resolved in this module, and the runtime then supplies the method's callable entry
        // point.
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return
            (delegate*<void*>)functionPointer.ToPointer();
    }
}

namespace msclr.interop
{
    /// <summary>
    /// Base class for marshal-context node types. _Needs_Context is a static flag that starts as
    /// true.
    /// </summary>
    public class context_node_base
    {
        // Methods
        public context_node_base()
        {
        }

        // Fields
        public static bool _Needs_Context = true;
    }

    /// <summary>
    /// Owns a native block that FreeBlock releases. Both Dispose paths free the same _ptr.
    /// </summary>
    internal class NativePointerHolder : context_node_base, IDisposable
    {
        // Fields
        private unsafe sbyte* _ptr;

        [SecurityCritical]
        private unsafe void ReleasePointer()
        {
            Module1.FreeBlock((void*)_ptr);
            // Keeps this holder reachable until the free call has returned.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Module1.FreeBlock((void*)_ptr);
                GC.KeepAlive(this);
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
            GC.KeepAlive(this);
        }
    }

    internal class UnmanagedStringHolder : context_node_base, IDisposable
    {
        // Methods
        public unsafe UnmanagedStringHolder(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni makes a null-terminated UTF-16 copy; for a null string it returns
            // IntPtr.Zero, and the caller's slot then receives null. The pointer written to
            // *_to_object stays valid only until this holder is disposed.
            IntPtr ip = Marshal.StringToHGlobalUni(_from_object);
            _ip = ip;
            *_to_object = (char*)_ip.ToPointer();
            GC.KeepAlive(this);
        }

        [SecurityCritical]
        private void ReleaseString()
        {
            // Checking for zero and then zeroing makes a second release a no-op. That matters
            // because marshal_context can dispose the same holder more than once.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
                _ip = IntPtr.Zero;
            }

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseString();
            }
            else
            {
                ReleaseString();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        // Fields
        private IntPtr _ip;
    }

    /// <summary>
    /// Collects objects created while marshaling. Dispose disposes each IDisposable entry in list
    /// order and skips the rest.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        // Methods
        public marshal_context()
        {
        }

        [SecurityCritical]
        private void CleanUp()
        {
            // The list is not cleared afterwards, so disposing the context twice disposes every
            // entry twice; entries must tolerate repeated Dispose.
            foreach (object item in _clean_up_list)
            {
                IDisposable? disposable = item as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        // Fields
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
    }
}

public sealed partial class SolidEntityReferenceHandle : IDisposable
{
    // Methods
    public unsafe ISolidEntityReference* GetEntityReference()
    {
        // pPtr points at a native holder whose first slot holds the interface pointer; this reads
        // that slot. GC.KeepAlive keeps this wrapper reachable until the read is done, so it
        // cannot be collected while its pointer is in use.
        ISolidEntityReference* result = *(ISolidEntityReference**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Same read as GetEntityReference, offered in member-selection operator form.
    /// </summary>
    [SpecialName]
    public unsafe ISolidEntityReference* op_MemberSelection()
    {
        ISolidEntityReference* result = *(ISolidEntityReference**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Passes the holder itself, not the interface pointer inside it, to aamc.
    /// </summary>
    public unsafe void reset()
    {
        Module1.aamc(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches release the holder; passing the field by ref lets FreeHolder update pPtr
    /// itself.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ahkm();
        }
        else
        {
            ahkl();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    // Fields
    private unsafe NativeLayouts.NativeEntityReferenceHandle* pPtr;

    private unsafe void ahkm()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ahkl()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class SolidEntityObserverHandle : IDisposable
{
    // Methods
    public unsafe void reset()
    {
        // Hands the holder pointer to aalw. This class has no accessor for the observer pointer,
        // only reset and Dispose.
        Module1.aalw(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Same release for either flag, so finalization-style calls and explicit Dispose free the
    /// holder the same way.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ahko();
        }
        else
        {
            ahkn();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    // Fields
    private unsafe NativeLayouts.NativePier* pPtr;

    private unsafe void ahko()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ahkn()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EntityReferenceModelBase : IViewModelBase, IDisposable
    {
        // Methods
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler? handler = m_propertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// The sender is always this view model, with the name wrapped in new event args.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            // Uses the same local-copy pattern as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs>? handler = m_errorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// The order matters: the property destroyer runs while the observer and model are still
        /// alive, then the observer goes before the model. The nested finally blocks make sure the
        /// model handle is disposed even when an earlier step throws. With disposing false, nothing
        /// is released.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ahkr();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        // Properties
        [Browsable(false)]
        public unsafe ISolidEntityReference* RawNativeModel
        {
            // Reads the live pointer through the handle. Browsable(false) keeps it out of the
            // property grid that the ExpandableObjectConverter attribute enables. The pointer is
            // only meaningful until Dispose.
            get
            {
                ISolidEntityReference* result = m_spNativeModel.GetEntityReference();
                GC.KeepAlive(this);
                return result;
            }
        }

        // Events
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // each other's handlers. Combine with a null field simply returns value.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_propertyChanged =
                    (PropertyChangedEventHandler)Delegate.Combine((Delegate?)m_propertyChanged, (Delegate)value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove returns null once the last handler is gone, and raise_PropertyChanged
                // then skips the call.
                m_propertyChanged =
                    (PropertyChangedEventHandler?)Delegate.Remove((Delegate?)m_propertyChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Follows the same locking and combine pattern as PropertyChanged.
                m_errorsChanged =
                    (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine((Delegate?)m_errorsChanged,
                        (Delegate)value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_errorsChanged =
                    (EventHandler<DataErrorsChangedEventArgs>?)Delegate.Remove((Delegate?)m_errorsChanged,
                        (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        // Fields
        public static string IsInvalidPropertyName;

        /// <summary>
        /// These static strings start as null until something assigns them.
        /// </summary>
        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler? m_propertyChanged;

        private EventHandler<DataErrorsChangedEventArgs>? m_errorsChanged;

        /// <summary>
        /// Disposed last in Dispose, after the observer that watches it.
        /// </summary>
        protected readonly SolidEntityReferenceHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Disposed before m_spNativeModel so the observer is released while the model it watches
        /// still exists.
        /// </summary>
        private readonly SolidEntityObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        /// <summary>
        /// The field is cleared before the call, so a re-entrant Dispose finds null. A multicast
        /// Action runs its handlers in the order they were combined, and one that throws stops the
        /// rest.
        /// </summary>
        private void ahkr()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

namespace JalnoNor.ViewModels
{
    public class SolidEntityReferenceViewModel : ManagedUI.Interop.EntityReferenceModelBase
    {
        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The flag is set only on the first call, but base.Dispose(true) runs from the finally
            // on every call. Repeated calls therefore repeat the base cleanup, which the base's
            // handle and destroyer steps tolerate through their ref-based frees and cleared field.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The base does nothing when disposing is false.
                base.Dispose(false);
            }
        }

        // Fields
        private bool m_IsDisposed;
    }
}

public sealed partial class WrappingHandle : IDisposable
{
    // Methods
    public unsafe WrappingHandle(NativeLayouts.NativeWrappedValue* value)
    {
        // Allocates a 16-byte native block that aapc initialises from value. When the allocation
        // returns null, pPtr ends up null and no exception is raised.
        NativeLayouts.NativeBlock16_37* block = (NativeLayouts.NativeBlock16_37*)Module1.AllocateNative(16ul);
        bool constructed = false;
        NativeLayouts.NativeBlock16_37* result;
        try
        {
            if (block != null)
            {
                result = Module1.aapc(block, value);
            }
            else
            {
                result = null;
            }

            // Set only after aapc returns. If aapc throws, the finally frees the block with the
            // same 16-byte size, the exception propagates, and pPtr is never assigned.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.FreeSized((void*)block, 16ul);
            }
        }

        pPtr = result;
    }

    public unsafe NativeLayouts.NativeWrappedValue* GetWrappedValue()
    {
        // Reads the wrapped-value pointer kept in the block's first slot.
        NativeLayouts.NativeWrappedValue* result = *(NativeLayouts.NativeWrappedValue**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Passes the 16-byte block itself to aaro.
        Module1.aaro(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches reach FreeHolder through ahkw or ahkv.
        if (disposing)
        {
            ahkw();
        }
        else
        {
            ahkv();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    // Fields
    private unsafe NativeLayouts.NativeBlock16_37* pPtr;

    private unsafe void ahkw()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ahkv()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class CollectionObserverHandle4 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe CollectionObserverHandle4(void* p)
    {
        // EntityReferenceViewModelCollectionBase passes null here, so GetCollectionItem returns
        // null until a non-null item is stored in that slot.
        this.pPtr = (NativeLayouts.NativeWillow*)Module1.NewHolder(p);
    }

    // Methods
    public unsafe ManagedUI.Interop.NativeCollectionItem* GetCollectionItem()
    {
        // A null result here is what makes OnCollectionChanged suppress events.
        ManagedUI.Interop.NativeCollectionItem* result = *(ManagedUI.Interop.NativeCollectionItem**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ManagedUI.Interop.NativeCollectionItem* op_MemberSelection()
    {
        ManagedUI.Interop.NativeCollectionItem* result = *(ManagedUI.Interop.NativeCollectionItem**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Passes the holder itself to aarz.
        Module1.aarz(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Releases the holder the same way for both flag values.
        if (disposing)
        {
            ahky();
        }
        else
        {
            ahkx();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    // Fields
    private unsafe NativeLayouts.NativeWillow* pPtr;

    private unsafe void ahky()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ahkx()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
    [DefaultMember("Item")]
    public partial class EntityReferenceViewModelCollectionBase :
        ReadOnlyObservableCollection<JalnoNor.ViewModels.SolidEntityReferenceViewModel>, IDisposable
    {
        /// <summary>
        /// Wraps the native collection; its items come from the native side as they are added.
        /// </summary>
        unsafe public EntityReferenceViewModelCollectionBase(NativeRecord28* input)
            : this(input, null, false)
        {
        }

        /// <summary>
        /// The base collection receives a new empty ObservableCollection, and that instance is what
        /// Items returns afterwards. The native collection pointer goes into a WrappingHandle, and
        /// the observer holder starts out empty.
        /// </summary>
        unsafe public EntityReferenceViewModelCollectionBase(NativeRecord28* input, ProxyWrapping wrapping, bool unused)
            : base(new System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidEntityReferenceViewModel>())
        {
            m_ProxyWrapping = wrapping;
            // Reinterprets the collection pointer as the wrapped-value type; no conversion takes
            // place.
            m_spWrapping = new WrappingHandle((NativeLayouts.NativeWrappedValue*)input);
            m_spCollectionObserver = new CollectionObserverHandle4(null);
        }

        /// <summary>
        /// Turns a native model proxy into a managed view model. It is held only until
        /// ReleaseCollection runs.
        /// </summary>
        public unsafe delegate JalnoNor.ViewModels.SolidEntityReferenceViewModel ProxyWrapping(
            IObservableModelProxy* pContent);

        // Methods
        private unsafe void ReleaseCollection()
        {
            // Returns at once on later calls, so the teardown below runs at most once after it has
            // fully succeeded.
            if (m_IsDisposed) return;
            // Order: reset the wrapping, drop the delegate, hand the current observer item to
            // aarp, then reset the observer. Only after that are the items disposed.
            m_spWrapping.reset();
            m_ProxyWrapping = null;
            Module1.aarp(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.reset();
            // Items are disposed but not removed, so the collection still lists them afterwards.
            // Null entries are skipped.
            foreach (JalnoNor.ViewModels.SolidEntityReferenceViewModel item in ObservableItems)
            {
                if (item != null)
                {
                    ((IDisposable)item).Dispose();
                }
            }

            // The flag is set only after everything above has finished. If an earlier step throws,
            // the collection stays marked live and a later call repeats the whole teardown.
            if (!m_IsDisposed)
            {
                ReleaseNative();
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Has no body, so the disposing-false path releases nothing.
        /// </summary>
        private void ReleaseNative()
        {
        }

        protected override unsafe void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            // ReadOnlyObservableCollection sends changes from the inner list through this
            // override. CollectionChanged is raised only while the observer slot holds an item,
            // but Count and indexer PropertyChanged notifications still go out by a separate
            // route.
            if (m_spCollectionObserver.GetCollectionItem() != null)
            {
                base.OnCollectionChanged(args);
            }
        }

        protected ObservableCollection<JalnoNor.ViewModels.SolidEntityReferenceViewModel> ObservableItems
        {
            get
            {
                // The cast always succeeds, because Items is the ObservableCollection created in
                // the constructor. It gives writable access that the read-only surface lacks.
                return (ObservableCollection<JalnoNor.ViewModels.SolidEntityReferenceViewModel>)Items;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // ReleaseCollection first, then the observer handle, then the wrapping handle. The
            // nested finally blocks make sure the wrapping is disposed even when the earlier steps
            // throw.
            if (disposing)
            {
                try
                {
                    ReleaseCollection();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spCollectionObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spWrapping).Dispose();
                    }
                }
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        // Fields
        private bool m_IsDisposed;

        /// <summary>
        /// Set to null during release so the delegate and anything it captures are no longer
        /// referenced.
        /// </summary>
        private EntityReferenceViewModelCollectionBase.ProxyWrapping? m_ProxyWrapping;

        private readonly WrappingHandle m_spWrapping;

        private readonly CollectionObserverHandle4 m_spCollectionObserver;
    }
}

namespace JalnoNor.ViewModels
{
    [DefaultMember("Item")]
    public class SolidEntityReferenceViewModelCollection : ManagedUI.Interop.EntityReferenceViewModelCollectionBase
    {
        /// <summary>
        /// The interface pointer is reinterpreted as NativeRecord28* and passed through unchanged
        /// with the caller's wrapping delegate.
        /// </summary>
        public unsafe SolidEntityReferenceViewModelCollection(
            ISolidEntityReferenceCollection* input,
            ManagedUI.Interop.EntityReferenceViewModelCollectionBase.ProxyWrapping wrapping)
            : base((NativeRecord28*)input, wrapping, false)
        {
        }

        /// <summary>
        /// Leaves the wrapping delegate null by going through the base's single-argument
        /// constructor.
        /// </summary>
        public unsafe SolidEntityReferenceViewModelCollection(
            ISolidEntityReferenceCollection* input) : base((NativeRecord28*)input)
        {
        }
    }
}

public sealed partial class InstanceReferenceHandle : IDisposable
{
    // Methods
    public unsafe ISolidInstanceReference* GetInstanceReference()
    {
        // Reads the instance-reference interface pointer from the holder's first slot while
        // keeping this wrapper reachable.
        ISolidInstanceReference* result = *(ISolidInstanceReference**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Member-selection form of GetInstanceReference; it returns the same pointer.
    /// </summary>
    [SpecialName]
    public unsafe ISolidInstanceReference* op_MemberSelection()
    {
        ISolidInstanceReference* result = *(ISolidInstanceReference**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Hands the holder pointer to acja.
        Module1.acja(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either flag value frees the holder through FreeHolder by ref.
        if (disposing)
        {
            ahlc();
        }
        else
        {
            ahlb();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    // Fields
    private unsafe NativeLayouts.NativeInstanceReferenceHandle* pPtr;

    private unsafe void ahlc()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ahlb()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class InstanceObserverHandle : IDisposable
{
    // Methods
    public unsafe void reset()
    {
        // Hands the holder pointer to aciv.
        Module1.aciv(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both flag values release the holder in the same way.
        if (disposing)
        {
            ahle();
        }
        else
        {
            ahld();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    // Fields
    private unsafe NativeLayouts.NativeQuoin* pPtr;

    private unsafe void ahle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ahld()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class InstanceReferenceModelBase : IViewModelBase, IDisposable
    {
        // Methods
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The handler is copied into a local before the null test so that a concurrent
            // unsubscribe cannot null it between the test and the call.
            PropertyChangedEventHandler? handler = m_propertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs>? handler = m_errorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Runs the destroyer first, then disposes the observer and the model in that order, with
        /// nested finally blocks that keep the later steps running after a throw. Nothing happens
        /// when disposing is false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ahlh();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        // Properties
        [Browsable(false)]
        public unsafe ISolidInstanceReference* RawNativeModel
        {
            // The returned pointer is borrowed from m_spNativeModel and must not be used after
            // this model is disposed.
            get
            {
                ISolidInstanceReference* result = m_spNativeModel.GetInstanceReference();
                GC.KeepAlive(this);
                return result;
            }
        }

        // Events
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Locks on this instance for each subscribe and unsubscribe, so concurrent changes to
            // the handler list are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_propertyChanged =
                    (PropertyChangedEventHandler)Delegate.Combine((Delegate?)m_propertyChanged, (Delegate)value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_propertyChanged =
                    (PropertyChangedEventHandler?)Delegate.Remove((Delegate?)m_propertyChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_errorsChanged =
                    (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine((Delegate?)m_errorsChanged,
                        (Delegate)value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove leaves null after the last handler goes, and raise_ErrorsChanged then
                // skips the call.
                m_errorsChanged =
                    (EventHandler<DataErrorsChangedEventArgs>?)Delegate.Remove((Delegate?)m_errorsChanged,
                        (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        // Fields
        public static string IsInvalidPropertyName;

        /// <summary>
        /// Like IsInvalidPropertyName, these stay null until assigned.
        /// </summary>
        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler? m_propertyChanged;

        private EventHandler<DataErrorsChangedEventArgs>? m_errorsChanged;

        protected readonly InstanceReferenceHandle m_spNativeModel;

        /// <summary>
        /// Dispose does not release this raw proxy pointer.
        /// </summary>
        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly InstanceObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        private void ahlh()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Cleared before the call, so a nested Dispose triggered by the destroyer finds
            // nothing left to run.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

namespace JalnoNor.ViewModels
{
    /// <summary>
    /// Lists IDisposable again but declares no new public Dispose(), so the interface still maps to
    /// the base's public Dispose(), which calls this override.
    /// </summary>
    public class SolidInstanceReferenceViewModel : ManagedUI.Interop.InstanceReferenceModelBase, IDisposable
    {
        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs on every disposing call, so the base cleanup is reached even when this
                    // flag was already set.
                    base.Dispose(true);
                }
            }
            else
            {
                // The base releases nothing for disposing false, so this path frees nothing.
                base.Dispose(false);
            }
        }

        // Fields
        private bool m_IsDisposed;
    }
}
