/*
 * Connects a view model for a native editable option method to two holders: one around the model
 * pointer and one around an observer pointer, which the constructor wraps as null. Each handle
 * allocates its holder with Module1.NewHolder and frees it with Module1.FreeHolder on either
 * Dispose branch; only the model handle reads its pointer back, from the holder's first slot. The
 * view model raises PropertyChanged and ErrorsChanged through synchronized accessors and reports
 * no errors. On Dispose(true) it runs its registered property destroyers, then disposes the
 * observer handle and finally the model handle, with each step in a finally so later steps still
 * run after a failure.
 */
using System;
using System.ComponentModel;
using System.Windows;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class EditableOptionMethodHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe EditableOptionMethodHandle(void* p)
    {
        this.pPtr = (NativeEditableOptionPointer*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Reads the same first slot as op_MemberSelection; RawNativeModel on the view model goes
    /// through this named method.
    /// </summary>
    public unsafe IEdgeTreatmentOptions.IEditableOptionMethod* GetEditableOptionPointer()
    {
        var ptr = *(IEdgeTreatmentOptions.IEditableOptionMethod**) this.pPtr;

        GC.KeepAlive(this);
        return ptr;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe IEdgeTreatmentOptions.IEditableOptionMethod* op_MemberSelection()
    {
        var ptr = *(IEdgeTreatmentOptions.IEditableOptionMethod**) this.pPtr;

        GC.KeepAlive(this);
        return ptr;
    }

    /// <summary>
    /// Holder from the constructor; every accessor dereferences it, so it must stay valid until
    /// Dispose frees it.
    /// </summary>
    private unsafe NativeEditableOptionPointer* pPtr;

    public unsafe void reset()
    {
          // Hands the holder, not the pointer it wraps, to NativeMethods.
          NativeMethods.ResetEditableOptionPointer(this.pPtr);

        GC.KeepAlive(this);
    }


    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected  void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
    {
        // Both branches free the holder the same way, so explicit disposal and the false path
        // leave the same state.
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

        // The holder is freed first; SuppressFinalize then keeps a finalizer, if defined, from
        // repeating it, and KeepAlive holds the handle until both calls finish.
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

public sealed partial class EditableOptionMethodObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe EditableOptionMethodObserverHandle(void* p)
    {
        // Same holder scheme as EditableOptionMethodHandle, but with no accessor for the wrapped
        // pointer; the view model creates it around null.
        this.pPtr = (NativeLintel*)Module1.NewHolder(p);
    }

    private unsafe NativeLintel* pPtr;

    public unsafe void reset()
    {
          NativeMethods.ResetEditableOptionObserverPointer(this.pPtr);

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
    public partial class EditableOptionMethodViewModel2 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly EditableOptionMethodHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Derived destroy methods set this flag before they clear their property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly EditableOptionMethodObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate that holds each registered destroyer at most once;
        /// CleanupManagedObjects runs it and then clears it.
        /// </summary>
        private Action m_PropertyDestroyer;

        public unsafe EditableOptionMethodViewModel2(IEdgeTreatmentOptions.IEditableOptionMethod* pNativeModel)
        {
            this.m_spNativeModel = new EditableOptionMethodHandle(pNativeModel);
            // Only the model pointer comes from the caller; the observer holder starts out around
            // null.
            this.m_spModelObserver = new EditableOptionMethodObserverHandle(null);
        }

        private void Initialize()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance, so concurrent adds and removes can't overwrite each
            // other's changes to the delegate.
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
            // Copying the delegate into a local means a handler removed on another thread can't
            // turn it null between the test and the call.
            var handler = this.m_PropertyChanged;
            if (null != handler) handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Comes from GetHasErrors, which returns false, so data-error bindings never see errors
        /// here; U1 marshals the bool as one byte.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return this.GetHasErrors(); }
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

        public bool IsInvalid
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return this.GetIsInvalid(); }
        }

        /// <summary>
        /// Browsable(false) keeps the raw pointer out of property grids, while the class's
        /// ExpandableObjectConverter lets a grid expand its other properties.
        /// </summary>
        [Browsable(false)]
        public unsafe IEdgeTreatmentOptions.IEditableOptionMethod* RawNativeModel
        {
            get
            {
                var ptr = this.m_spNativeModel.GetEditableOptionPointer();

                GC.KeepAlive(this);
                return ptr;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds the destroyer only if its invocation list lacks it: registering A, B, then A
            // again leaves A, B, so A runs once at disposal.
            if (null == this.m_PropertyDestroyer || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer += destroyer;
            }

            GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // Only the true branch does work; with false, no destroyer runs and neither handle is
            // disposed.
            if (A_0)
            {
                // Destroyers run while both holders still exist; the nested finally blocks then
                // dispose the observer before the model handle, even if a destroyer throws.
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

            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private bool GetHasErrors()
        {
            // These models have no errors.
            return false;
        }

        private bool GetIsInvalid()
        {
            // These models have no errors.
            return false;
        }

        private void CleanupManagedObjects()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before the call, so a second Dispose finds null and runs
            // nothing, and a destroyer registered during the call lands in the new, empty list.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
