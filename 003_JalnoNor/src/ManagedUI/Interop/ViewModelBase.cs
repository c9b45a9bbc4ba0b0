/*
 * Base for native-backed view models. It wraps a native manager pointer in a handle, raises
 * PropertyChanged and ErrorsChanged, and keeps destroyer delegates that clear properties on
 * teardown. Dispose(true) releases resources in order: command destroyers, then registered
 * property destroyers, then a reset of the native handle. It then disposes the observer and native
 * handles even if an earlier step throws. Dispose(false) does nothing, and error reporting always
 * reports no errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using MCCoreBase.Interop.Chaining;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class ViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        protected readonly NativeSolidsSweepManagerHandle m_spNativeModel;
        private readonly NativeModelObserverHandle2 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate: each RegisterCommandDestroyer call appends one setter, and a single
        /// invocation runs them all in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters of different Action types are stored as Delegate, which is why ReleaseResources
        /// calls them through DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        public ViewModelBase(ISolidsSweepClassicManager* pNativeModel)
        {
            m_spNativeModel = new NativeSolidsSweepManagerHandle(pNativeModel);
            // The observer handle wraps a null pointer here.
            m_spModelObserverImpl = new NativeModelObserverHandle2(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected ref ISolidsSweepClassicManager NativeModel => ref *RawNativeModel;

        private void ReleaseResources()
        {
            // The command destroyers are invoked and then the field is nulled, so a later
            // ReleaseResources call on the same instance does not run them again.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // Each setter receives null through DynamicInvoke; an exception thrown inside a setter
            // arrives wrapped in a TargetInvocationException.
            foreach (Delegate destroyer in m_PropertyDestroyers)
                destroyer.DynamicInvoke(new object[] { null });

            // The native handle is reset only after commands and properties are cleared, so their
            // disposal happens while the native model pointer is still held.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is copied to a local so that a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public ISolidsSweepClassicManager* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetModelPointer();
            }
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterChainPropertyDestroyer(Action<ChainReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer += setter;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    // Nested finally blocks dispose the observer handle and then the native
                    // handle, even if ReleaseResources or the observer's Dispose throws.
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// No validation is reported: HasErrors is false, and GetErrors returns an empty array for
        /// any property name, including null.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
