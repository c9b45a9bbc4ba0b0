/*
 * Provides the shared plumbing for view models over a native counterbore style: change and error
 * notifications, the raw native pointer through NativeCounterboreStyleHandle, and teardown.
 * Derived setters register themselves as property destroyers. A disposing Dispose calls the
 * command destroyer and every registered destroyer with null, resets the native holder, disposes
 * the observer handle and then disposes the native handle. Nested finally blocks make each later
 * release step run even if an earlier one throws. No validation errors are ever reported.
 */
using System;
using System.Runtime.ExceptionServices;
using App.NativeLayouts;

namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter( 
        typeof(System.ComponentModel.ExpandableObjectConverter)) ]
    public class NativeViewModelBase : System.ComponentModel.INotifyPropertyChanged
                                             , System.ComponentModel.INotifyDataErrorInfo
                                             , System.IDisposable
    {
        protected readonly NativeCounterboreStyleHandle m_spNativeModel;
        readonly NativeObserverHandle2 m_spModelObserverImpl; 
        private bool m_IsDisposed;
        System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers = 
        new System.Collections.Generic.List<System.Delegate>();

        /// <summary>
        /// The command destroyer is cleared after one call, so a second disposal skips it. The
        /// property list is kept and replayed again, which changes nothing for setters like the
        /// derived ones because they ignore null assigned over null.
        /// </summary>
        private void ReleaseManagedResources()
        {
            System.Action<System.Windows.Input.ICommand> action = m_CommandDestroyer;
            if (action != null)
            {
                action(null);
                m_CommandDestroyer = null;
            }

            foreach( var property in m_PropertyDestroyers)
            {
                // DynamicInvoke calls each stored Action<EditableDoubleViewModel> through
                // reflection with a null argument. An exception inside a setter arrives wrapped in
                // TargetInvocationException and ends the loop, so the reset below is skipped,
                // although the handle disposal in Dispose still runs.
                property.DynamicInvoke(new object[] { null });
            }
            // Runs after all destroyers, so the editors are cleared while the native holder has
            // not yet been reset.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copying the delegate first means a handler that unsubscribes between the null check
            // and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler eh = PropertyChanged;
            if (eh != null)
            {
                eh(value0, value1);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            // Same local-copy guard as raise_PropertyChanged.
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> eh = ErrorsChanged;
            if (eh != null)
            {
                eh(value0, value1);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads the pointer out of the handle on every access; the result is a raw pointer that is
        /// valid only while the handle's native record exists.
        /// </summary>
        public unsafe global::ISolidsHoleCounterboreStyle* RawNativeModel
        {
            get
            {
                ISolidsHoleCounterboreStyle* lhsvalue = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return lhsvalue;
            }
        }

        /// <summary>
        /// Accepts only double-editor setters; each call appends, so the same setter can appear in
        /// the list more than once.
        /// </summary>
        protected void RegisterPropertyDestroyer(System.Action<ManagedUI.Interop.EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With false nothing is released here; with true, ReleaseManagedResources runs first and
        /// the observer and native handles are disposed in that order.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool dispose)
        {
            if (dispose)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        ((System.IDisposable)(m_spModelObserverImpl)).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((System.IDisposable)(m_spNativeModel)).Dispose();
                        }
                        finally
                        {
                        }
                    }                    
                }
            }
        }
        
        /// <summary>
        /// Standard dispose entry point; SuppressFinalize stops a finalizer from running a second,
        /// non-disposing release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// There is no validation: HasErrors is always false, and GetErrors returns an empty array
        /// for any name, including null.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
