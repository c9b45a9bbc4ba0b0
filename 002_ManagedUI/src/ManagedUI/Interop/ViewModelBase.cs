/*
 * Base for view models that wrap a native model. It raises property change and error change
 * events, holds the native model handle and an observer handle, and keeps a multicast list of
 * teardown actions that derived classes register. Disposal runs those teardown actions once, then
 * disposes the observer handle and then the native model handle. Each step sits in a finally, so a
 * failure in an earlier step does not skip the later ones. The observer handle class in the same
 * file frees its native holder on either dispose path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JalnoNor.ViewModels;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel3 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        protected readonly global::NativeModelHandle6 m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::NativeObserverHandle2 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance during add and remove, so handlers combined from
            // several threads are not lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copied to a local before the null test, so a handler removed on another thread
            // between the test and the call cannot leave a null delegate.
            PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
            if (propertyChanged == null)
            {
                return;
            }
            propertyChanged.Invoke(value0, value1);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // A new PropertyChangedEventArgs is made on every call, and the sender is always this
            // instance.
            PropertyChangedEventArgs propertyChangedEventArg = new PropertyChangedEventArgs(propertyName);
            this.raise_PropertyChanged(this, propertyChangedEventArg);
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = this.ErrorsChanged;
            if (errorsChanged == null)
            {
                return;
            }
            errorsChanged.Invoke(value0, value1);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe global::ISolidsShellManager* RawNativeModel
        {
            get
            {
                global::ISolidsShellManager* result = this.m_spNativeModel.GetShellManager();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegates compare by target and method, so registering the same instance method
            // twice adds it once; LastIndexOf over the invocation list finds the earlier copy.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Replaces whatever the ref field held with a new wrapper over the native collection; the
        /// old value is not disposed here.
        /// </summary>
        protected unsafe void InitializeReferenceCollection(ref SolidEntityReferenceViewModelCollection field, global::ISolidEntityReferenceCollection* collection)
        {
            field = new SolidEntityReferenceViewModelCollection(collection);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Only the disposing path releases anything; a finalizer call returns without touching
            // managed or native state.
            if (A_0)
            {
                try
                {
                    // Teardown actions run first, while the observer and native model handles are
                    // still held.
                    this.ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            // The native model handle is released last, after the observer handle.
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // SuppressFinalize follows the full dispose so the finalizer does not repeat it.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void ReleaseManagedResources()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before invoking, so a second Dispose finds null and runs
            // nothing. A destroyer registered during the run is not called in this pass.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

public sealed partial class NativeObserverHandle2 : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_25* pPtr;

    /// <summary>
    /// Hands the current pointer to the native destroy call and leaves the field as it is.
    /// </summary>
    public unsafe void reset()
    {
        NativeFunctions.DestroyObserverRef(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // Both paths call FreeHolder with the field by reference, so the callee can change pPtr
        // itself.
        if (A_0)
        {
            this.DestroyReference();
        }
        else
        {
            this.FinalizeReference();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyReference()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeReference()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
