/*
 * Binds a native edge treatment options top model to a view model through two holders, one for the
 * model pointer and one for an observer pointer that starts out null. Each handle wraps its
 * pointer with Module1.NewHolder and frees it with Module1.FreeHolder when disposed. Only the
 * model handle can read its pointer back, from the holder's first slot. The view model raises
 * PropertyChanged and ErrorsChanged from a local copy of each delegate. When disposed explicitly,
 * it runs its registered destroyers before disposing the observer handle and then the model
 * handle.
 */
using System;
using System.ComponentModel;
using System.Windows;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class EdgeTreatmentOptionsTopHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe EdgeTreatmentOptionsTopHandle(void* p)
    {
        this.pPtr = (NativeEdgeTreatmentTopPointer*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Dereferences the holder's first slot; RawNativeModel on the view model reads the pointer
    /// through this method.
    /// </summary>
    public unsafe IEdgeTreatmentOptionsTop* GetTopPointer()
    {
        var ptr = *(IEdgeTreatmentOptionsTop**) this.pPtr;

        GC.KeepAlive(this);
        return ptr;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe IEdgeTreatmentOptionsTop* op_MemberSelection()
    {
        var ptr = *(IEdgeTreatmentOptionsTop**) this.pPtr;

        GC.KeepAlive(this);
        return ptr;
    }

    /// <summary>
    /// Set once in the constructor and read by both accessors, so it must outlive every use of the
    /// returned pointer.
    /// </summary>
    private unsafe NativeEdgeTreatmentTopPointer* pPtr;

    public unsafe void reset()
    {
          // Passes the holder, not the pointer it wraps, to NativeMethods.
          NativeMethods.ResetEdgeTreatmentTopPointer(this.pPtr);

        GC.KeepAlive(this);
    }


    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected  void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
    {
        // Either branch frees the holder, so the disposing flag changes nothing about what is
        // released.
        if (A_0)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }


    public void Dispose()
    {
        this.Dispose(true);

        // SuppressFinalize follows the release so that a finalizer, if one exists, does not free
        // the holder twice.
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

public sealed partial class EdgeTreatmentTopObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe EdgeTreatmentTopObserverHandle(void* p)
    {
        // Holder for the observer pointer; unlike EdgeTreatmentOptionsTopHandle it has no getter,
        // so only reset and Dispose touch it.
        this.pPtr = (NativeNave*)Module1.NewHolder(p);
    }

    private unsafe NativeNave* pPtr;

    public unsafe void reset()
    {
          NativeMethods.ResetTopObserverPointer(this.pPtr);

        GC.KeepAlive(this);
    }


    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected  void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }


    public void Dispose()
    {
        this.Dispose(true);

        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void OnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void OnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EdgeTreatmentOptionsTopViewModel2 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly EdgeTreatmentOptionsTopHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Both handles are readonly, created in the constructor and released only by
        /// Dispose(true).
        /// </summary>
        private readonly EdgeTreatmentTopObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public unsafe EdgeTreatmentOptionsTopViewModel2(IEdgeTreatmentOptionsTop* pNativeModel)
        {
            this.m_spNativeModel = new EdgeTreatmentOptionsTopHandle(pNativeModel);
            // The caller supplies only the model pointer; the observer holder wraps null.
            this.m_spModelObserver = new EdgeTreatmentTopObserverHandle(null);
        }

        private void Initialize()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes each add and remove hold the instance lock, so handler changes
            // from several threads are not lost.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged += value;

                GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged -= value;

                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reading the field once means the null test and the call use the same delegate even
            // if a handler is removed meanwhile.
            var handler = this.m_PropertyChanged;
            if (null != handler) handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged += value;

                GC.KeepAlive(this);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged -= value;

                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            var handler = this.m_ErrorsChanged;
            if (null != handler) handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Hidden from property browsing because it is a raw native pointer rather than a
        /// displayable value.
        /// </summary>
        [Browsable(false)]
        public unsafe IEdgeTreatmentOptionsTop* RawNativeModel
        {
            get
            {
                var ptr = this.m_spNativeModel.GetTopPointer();

                GC.KeepAlive(this);
                return ptr;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // The lookup keeps duplicates out: registering X twice leaves one copy of X in the
            // invocation list, so it runs once at cleanup.
            if (null == this.m_PropertyDestroyer || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer += destroyer;
            }

            GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // A false flag does nothing here; destroyers and both holders are handled only on the
            // true path.
            if (A_0)
            {
                // Order matters: destroyers run first, then the observer handle and then the model
                // handle are disposed, with finally blocks so a throwing step doesn't skip the
                // holders.
                try
                {
                    this.CleanupManagedObjects();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)this.m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this.m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);

            // Called after Dispose(true) so a finalizer, if defined, won't run the release a
            // second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void CleanupManagedObjects()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing before invoking makes cleanup run at most once per registration round; a
            // repeated Dispose finds null and does nothing.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
