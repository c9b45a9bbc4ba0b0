/*
 * Supplies the base view model and native holders for a fillet edge treatment option.
 * NativeModelViewModel6 keeps one holder around the option pointer it is given and another around
 * a null observer pointer. Derived view models register destroy methods through
 * RegisterPropertyDestroyer. An explicit Dispose runs each of them once, then disposes the
 * observer holder and then the option holder, with nested finally blocks so the holders are freed
 * even when a destroyer throws. Property and error notifications go through synchronized event
 * accessors and raise methods that call a local copy of the delegate.
 */
using System;
using System.ComponentModel;
using System.Windows;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class FilletEdgeTreatmentOptionHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe FilletEdgeTreatmentOptionHandle(void* p)
    {
        this.pPtr = (NativeFilletOptionPointer*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Reads the option pointer from the holder's first slot; RawNativeModel uses this method and
    /// op_MemberSelection does the same read.
    /// </summary>
    public unsafe IFilletEdgeTreatmentOption* GetOptionPointer()
    {
        var ptr = *(IFilletEdgeTreatmentOption**) this.pPtr;

        GC.KeepAlive(this);
        return ptr;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe IFilletEdgeTreatmentOption* op_MemberSelection()
    {
        var ptr = *(IFilletEdgeTreatmentOption**) this.pPtr;

        GC.KeepAlive(this);
        return ptr;
    }

    /// <summary>
    /// Allocated in the constructor and freed by Dispose; both getters dereference it, so they
    /// depend on it still being live.
    /// </summary>
    private unsafe NativeFilletOptionPointer* pPtr;

    public unsafe void reset()
    {
          // The holder itself goes to NativeMethods, not the option pointer it wraps.
          NativeMethods.ResetFilletOptionPointer(this.pPtr);

        GC.KeepAlive(this);
    }


    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected  void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
    {
        // Both branches free the holder with FreeHolder, so the flag doesn't change what is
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

        // SuppressFinalize after the release keeps a finalizer, if one is defined, from freeing
        // the holder again.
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

public sealed partial class ModelObserverHandle17 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ModelObserverHandle17(void* p)
    {
        // Observer holder with no getter; NativeModelViewModel6 creates it around null.
        this.pPtr = (NativeOriel*)Module1.NewHolder(p);
    }

    private unsafe NativeOriel* pPtr;

    public unsafe void reset()
    {
          NativeMethods.ResetModelObserverPointer(this.pPtr);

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

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel6 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// Holds the option pointer passed to the constructor; derived view models reach it through
        /// RawNativeModel.
        /// </summary>
        protected readonly FilletEdgeTreatmentOptionHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Protected so derived destroy methods, such as DestroyRadiusProperty, can set it before
        /// clearing their property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly ModelObserverHandle17 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public unsafe NativeModelViewModel6(IFilletEdgeTreatmentOption* pNativeModel)
        {
            this.m_spNativeModel = new FilletEdgeTreatmentOptionHandle(pNativeModel);
            // The observer holder wraps null; only the option pointer comes from the caller.
            this.m_spModelObserver = new ModelObserverHandle17(null);
        }

        private void Initialize()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes the instance lock, so handlers added and removed at the same time
            // are all kept.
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
            // The local copy keeps the null test and the call on the same delegate even if a
            // handler is removed meanwhile.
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

        /// <summary>
        /// Hidden from property grids because it is a raw native pointer; derived code uses it to
        /// reach the native option.
        /// </summary>
        [Browsable(false)]
        public unsafe IFilletEdgeTreatmentOption* RawNativeModel
        {
            get
            {
                var ptr = this.m_spNativeModel.GetOptionPointer();

                GC.KeepAlive(this);
                return ptr;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Skips a destroyer already in the invocation list: registering DestroyRadiusProperty
            // twice leaves one entry, so it runs once.
            if (null == this.m_PropertyDestroyer || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer += destroyer;
            }

            GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // Only an explicit Dispose does work; with false, no destroyer runs and neither holder
            // is freed here.
            if (A_0)
            {
                // Destroyers run while both holders still exist; the observer holder is then
                // disposed before the option holder, and the finally blocks keep that going after
                // an exception.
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

            // SuppressFinalize follows the release so a finalizer, if defined, does not repeat it.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        private void CleanupManagedObjects()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Nulling the field before the call means a second Dispose runs nothing, and a
            // destroyer registered during cleanup goes into a fresh list.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
