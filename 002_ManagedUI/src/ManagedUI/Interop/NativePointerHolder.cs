/*
 * Wraps native memory blocks in managed owners and builds two read-only observable collections on
 * them. Most handles get their block from Module1.NewHolder, while NativeCopyHandle allocates and
 * constructs its own. GetPointer reads the block's first slot, and both Dispose and the finalizer
 * pass the field by reference to Module1.FreeHolder. Each collection owns a source handle and an
 * observer handle and forwards change events only while the observer pointer is non-null. On
 * disposal a collection tears down the native side, disposes its items and then both handles.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using JalnoNor.ViewModels;
using NativeLayouts;

public sealed partial class NativePointerHolder : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativePointerHolder(void* p)
    {
        // From here on this object owns the returned block, which is released only through
        // FreeHolder in Dispose or in the finalizer.
        this.pPtr = (NativeBlock16_46*)Module1.NewHolder(p);
    }

    private unsafe NativeBlock16_46* pPtr;

    /// <summary>
    /// Reads the pointer stored in the block's first slot by treating pPtr as a pointer to a
    /// pointer; there is no null check, so this must be called only while the block is allocated.
    /// </summary>
    public unsafe NativeHandle* GetPointer()
    {
        NativeHandle* pRetVal = *(NativeHandle**)pPtr;
        // Keeps this object, and so the FreeHolder call in its finalizer, from running before the
        // read above has finished.
        GC.KeepAlive(this);
        return pRetVal;
    }

    /// <summary>
    /// Hands the block to Module1.ResetNativeBlock46; pPtr itself is passed by value and left
    /// unchanged, so Dispose or the finalizer still calls FreeHolder with it later.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetNativeBlock46(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches call FreeHolder the same way; the split only records whether the call came
    /// from Dispose or from the finalizer.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization after the release keeps the finalizer from calling FreeHolder a
        // second time on the same field.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Runs only if Dispose was never called, and then frees the holder block on the finalizer
    /// thread.
    /// </summary>
    ~NativePointerHolder()
    {
        Dispose(false);
    }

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

public sealed partial class CollectionObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe CollectionObserverHandle(void* p)
    {
        this.pPtr = (NativeEclipse*)Module1.NewHolder(p);
    }

    private unsafe NativeEclipse* pPtr;

    public unsafe CollectionObserver2* GetPointer()
    {
        CollectionObserver2* pRetVal = *(CollectionObserver2**)pPtr;
        GC.KeepAlive(this);
        return pRetVal;
    }

    /// <summary>
    /// Same first-slot read as GetPointer, marked SpecialName under the member-selection operator
    /// name. ViewModelProxyCollection uses it to fetch the observer pointer it passes to
    /// Module1.DeleteCollectionObserver.
    /// </summary>
    [SpecialName]
    public unsafe CollectionObserver2* op_MemberSelection()
    {
        CollectionObserver2* pRetVal = *(CollectionObserver2**)pPtr;
        GC.KeepAlive(this);
        return pRetVal;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeEclipse(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~CollectionObserverHandle()
    {
        Dispose(false);
    }

    private unsafe void ReleaseOnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseOnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeCopyHandle : IDisposable
{
    /// <summary>
    /// Unlike the other handles, this block is allocated and constructed by the constructor below
    /// rather than by NewHolder, yet it is released through the same FreeHolder call.
    /// </summary>
    private unsafe NativeBlock16_43* pPtr;

    public unsafe NativeCopyHandle(NativeCopySource* t)
    {
        NativeBlock16_43* memory = (NativeBlock16_43*)Module1.@new(16ul);
        NativeBlock16_43* constructed;
        bool succeeded = false;
        try
        {
            // The null check keeps ConstructNativeCopy from running on a failed allocation.
            constructed = memory != null ? Module1.ConstructNativeCopy(memory, t) : null;
            succeeded = true;
        }
        finally
        {
            if (!succeeded)
            {
                // The size given here has to match the 16 bytes passed to @new above.
                Module1.delete((void*)memory, 16ul);
            }
        }
        // Assigned only after construction has returned, so a half-built block is never stored in
        // the field.
        pPtr = constructed;
    }

    /// <summary>
    /// Same first-slot read as the other handles, so it needs a non-null pPtr.
    /// </summary>
    public unsafe NativeCopySource* GetPointer()
    {
        NativeCopySource* pRetVal = *(NativeCopySource**)pPtr;
        GC.KeepAlive(this);
        return pRetVal;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeBlock43(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~NativeCopyHandle()
    {
        Dispose(false);
    }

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

public sealed partial class OperationObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe OperationObserverHandle(void* p)
    {
        this.pPtr = (NativeCalyx*)Module1.NewHolder(p);
    }

    private unsafe NativeCalyx* pPtr;

    public unsafe OperationCollectionObserver* GetPointer()
    {
        OperationCollectionObserver* pRetVal = *(OperationCollectionObserver**)pPtr;
        GC.KeepAlive(this);
        return pRetVal;
    }

    /// <summary>
    /// SolidsHoleOperationCollectionBase uses this to fetch the observer pointer it passes to
    /// Module1.DeleteOperationCollectionObserver.
    /// </summary>
    [SpecialName]
    public unsafe OperationCollectionObserver* op_MemberSelection()
    {
        OperationCollectionObserver* pRetVal = *(OperationCollectionObserver**)pPtr;
        GC.KeepAlive(this);
        return pRetVal;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeCalyx(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~OperationObserverHandle()
    {
        Dispose(false);
    }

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

public sealed partial class SolidsHoleManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe SolidsHoleManagerHandle(void* p)
    {
        this.pPtr = (NativeHandle2*)Module1.NewHolder(p);
    }

    private unsafe NativeHandle2* pPtr;

    public unsafe ISolidsHoleManager* GetPointer()
    {
        ISolidsHoleManager* pRetVal = *(ISolidsHoleManager**)pPtr;
        GC.KeepAlive(this);
        return pRetVal;
    }

    [SpecialName]
    public unsafe ISolidsHoleManager* op_MemberSelection()
    {
        ISolidsHoleManager* pRetVal = *(ISolidsHoleManager**)pPtr;
        GC.KeepAlive(this);
        return pRetVal;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeHandle2(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~SolidsHoleManagerHandle()
    {
        Dispose(false);
    }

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

public sealed partial class NativeStateHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeStateHandle(void* p)
    {
        this.pPtr = (NativeQuatrefoil*)Module1.NewHolder(p);
    }

    /// <summary>
    /// This handle has no pointer accessor; callers can only reset or release the block.
    /// </summary>
    private unsafe NativeQuatrefoil* pPtr;

    public unsafe void reset()
    {
        Module1.ResetNativeQuatrefoil(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~NativeStateHandle()
    {
        Dispose(false);
    }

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

namespace ManagedUI.Interop
{
    public partial class ViewModelProxyCollection : ReadOnlyObservableCollection<IViewModelBase>, IDisposable
    {
        /// <summary>
        /// Wraps the native collection; its items come from the native side as they are added.
        /// </summary>
        unsafe public ViewModelProxyCollection(NativeRecord36* input)
            : this(input, null, 0)
        {
        }

        /// <summary>
        /// The base is given a new ObservableCollection, which becomes Items, and ObservableItems
        /// relies on this when it casts back. The native record goes into a NativePointerHolder,
        /// while the observer handle starts out wrapping a null pointer.
        /// </summary>
        unsafe public ViewModelProxyCollection(NativeRecord36* input, ProxyWrapping wrapping, int unused)
            : base(new System.Collections.ObjectModel.ObservableCollection<IViewModelBase>())
        {
            // May be null: the one-argument constructor passes null here.
            m_ProxyWrapping = wrapping;
            m_spWrapping = new NativePointerHolder(input);
            // OnCollectionChanged forwards events only when this handle's stored pointer is
            // non-null, so events stay suppressed while it holds the null given here.
            m_spCollectionObserver = new CollectionObserverHandle(null);
        }

        private bool m_IsDisposed;
        private ViewModelProxyCollection.ProxyWrapping m_ProxyWrapping;
        private readonly NativePointerHolder m_spWrapping;
        private readonly CollectionObserverHandle m_spCollectionObserver;

        /// <summary>
        /// Callback type that turns a native observable proxy into a view model; the collection
        /// keeps it until Destruct sets it to null.
        /// </summary>
        public unsafe delegate IViewModelBase ProxyWrapping(IObservableModelProxy* proxy);

        /// <summary>
        /// Tears down in a fixed order: resets the wrapping holder, drops the delegate, deletes the
        /// native observer and resets its handle, disposes each current item, and then runs Cleanup
        /// and sets the flag. The early return makes any later call do nothing.
        /// </summary>
        private unsafe void Destruct()
        {
            if (m_IsDisposed) return;
            m_spWrapping.reset();
            m_ProxyWrapping = null;

            // The observer pointer is read from the handle and deleted before the handle itself is
            // reset.
            Module1.DeleteCollectionObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.reset();

            // Items are disposed only if they implement IDisposable, and they remain in the
            // collection afterwards.
            foreach (IViewModelBase viewModel in ObservableItems)
            {
                (viewModel as IDisposable)?.Dispose();
            }

            if (!m_IsDisposed)
            {
                Cleanup();
                m_IsDisposed = true;
            }
        }

        private void Cleanup()
        {
        }

        /// <summary>
        /// Drops the notification when the observer handle's first slot is null; otherwise the base
        /// raises CollectionChanged as usual.
        /// </summary>
        protected override unsafe void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            if (m_spCollectionObserver.GetPointer() == null)
            {
                return;
            }
            base.OnCollectionChanged(args);
        }

        /// <summary>
        /// Items is the list passed to the base constructor, and both constructors lead to one that
        /// passes a new ObservableCollection, so the cast through object succeeds.
        /// </summary>
        protected ObservableCollection<IViewModelBase> ObservableItems
        {
            get
            {
                return (ObservableCollection<IViewModelBase>)(object)Items;
            }
        }

        /// <summary>
        /// On dispose, Destruct runs first, then the observer handle and lastly the wrapping holder
        /// are disposed; the nested finally blocks make each later step run even if an earlier one
        /// throws. From the finalizer only Cleanup runs: the two handles have finalizers of their
        /// own, and other finalizable objects may already be finalized at that point.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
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
                return;
            }
            Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after a full dispose stops the finalizer from running
            // Cleanup again.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~ViewModelProxyCollection()
        {
            Dispose(false);
        }
    }

    public partial class SolidsHoleOperationCollectionBase : ReadOnlyObservableCollection<SolidsHoleOperationViewModel>, IDisposable
    {
        /// <summary>
        /// Wraps the native collection; its items come from the native side as they are added.
        /// </summary>
        unsafe public SolidsHoleOperationCollectionBase(NativeRecord34* input)
            : this(input, null, 0)
        {
        }

        /// <summary>
        /// Built like ViewModelProxyCollection, except that the source goes into a
        /// NativeCopyHandle, which constructs its own block from it with ConstructNativeCopy
        /// instead of NewHolder, and the observer is an OperationObserverHandle.
        /// </summary>
        unsafe public SolidsHoleOperationCollectionBase(NativeRecord34* input, ProxyWrapping wrapping, int unused)
            : base(new System.Collections.ObjectModel.ObservableCollection<SolidsHoleOperationViewModel>())
        {
            m_ProxyWrapping = wrapping;
            m_spWrapping = new NativeCopyHandle((NativeCopySource*)input);
            m_spCollectionObserver = new OperationObserverHandle(null);
        }

        private bool m_IsDisposed;
        private SolidsHoleOperationCollectionBase.ProxyWrapping m_ProxyWrapping;
        private readonly NativeCopyHandle m_spWrapping;
        private readonly OperationObserverHandle m_spCollectionObserver;

        public unsafe delegate SolidsHoleOperationViewModel ProxyWrapping(IObservableModelProxy* proxy);

        private unsafe void Destruct()
        {
            if (m_IsDisposed) return;
            m_spWrapping.reset();
            m_ProxyWrapping = null;

            Module1.DeleteOperationCollectionObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.reset();

            foreach (SolidsHoleOperationViewModel item in ObservableItems)
            {
                (item as IDisposable)?.Dispose();
            }

            if (!m_IsDisposed)
            {
                Cleanup();
                m_IsDisposed = true;
            }
        }

        private void Cleanup()
        {
        }

        protected override unsafe void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            if (m_spCollectionObserver.GetPointer() == null)
            {
                return;
            }
            base.OnCollectionChanged(args);
        }

        protected ObservableCollection<SolidsHoleOperationViewModel> ObservableItems
        {
            get
            {
                return (ObservableCollection<SolidsHoleOperationViewModel>)(object)Items;
            }
        }

        /// <summary>
        /// Same ordering as in ViewModelProxyCollection: Destruct, then the observer handle, then
        /// the copy handle, each reached through finally.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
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
                return;
            }
            Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        ~SolidsHoleOperationCollectionBase()
        {
            Dispose(false);
        }
    }
}

namespace JalnoNor.ViewModels
{
    /// <summary>
    /// Adds only typed constructors: both cast the ISolidsHoleOperationCollection pointer to the
    /// record type the base expects, and the one-argument form leaves the wrapping delegate null.
    /// </summary>
    public class SolidsHoleOperationViewModelCollection : SolidsHoleOperationCollectionBase
    {
        public unsafe SolidsHoleOperationViewModelCollection(ISolidsHoleOperationCollection* input,
            SolidsHoleOperationCollectionBase.ProxyWrapping wrapping) :
            base((NativeRecord34*)input, wrapping, 0)
        {
        }

        public unsafe SolidsHoleOperationViewModelCollection(
            ISolidsHoleOperationCollection* input) :
            base((NativeRecord34*)input)
        {
        }
    }
}
