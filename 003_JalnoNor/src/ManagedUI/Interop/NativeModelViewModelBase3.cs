/*
 * Base for view models that hold a native manager pointer and surface it to WPF-style bindings. It
 * owns the pointer through a handle, offers NativeModel and RawNativeModel for calls into it, and
 * implements property-change and data-error notification with synchronized event accessors.
 * Derived setters register lambdas here. On Dispose(true), DestroyProperties invokes the command
 * chain and then each listed setter with null, and resets the native handle. Nested finally blocks
 * then dispose the observer and native handles, so each runs even if an earlier step throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MCCoreBase.ViewModels.Entity;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase3
        : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChangedHandler;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Reset in DestroyProperties and then disposed last in Dispose(true).
        /// </summary>
        protected readonly WireframeManagerHandle m_spNativeModel;

        private readonly EntityHandleHolder m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast chain of command setters; invoking it once with null clears every registered
        /// command.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;

        /// <summary>
        /// Non-command setters of mixed delegate types, stored as Delegate so one list can hold
        /// them all. They are called with DynamicInvoke in insertion order.
        /// </summary>
        private readonly System.Collections.Generic.List<Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<Delegate>();

        public unsafe NativeModelViewModelBase3(IWireframeModifyAtIntersectionManager* pNativeModel)
        {
            m_spNativeModel = new WireframeManagerHandle(pNativeModel);
            m_spModelObserverImpl = new EntityHandleHolder(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref IWireframeModifyAtIntersectionManager NativeModel => ref *RawNativeModel;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribes and unsubscribes
            // cannot lose a handler. Combining with a null field simply yields the new handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine((Delegate)m_PropertyChangedHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove((Delegate)m_PropertyChangedHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // With no subscribers the field is null and nothing is raised.
            m_PropertyChangedHandler?.Invoke(value0, value1);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine((Delegate)m_ErrorsChangedHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove((Delegate)m_ErrorsChangedHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            m_ErrorsChangedHandler?.Invoke(value0, value1);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads the pointer from the handle on every access rather than caching it, so NativeModel
        /// sees a reset of the handle on its next call.
        /// </summary>
        public unsafe IWireframeModifyAtIntersectionManager* RawNativeModel
        {
            get
            {
                IWireframeModifyAtIntersectionManager* rawPtr = m_spNativeModel.get();
                GC.KeepAlive(this);
                return rawPtr;
            }
        }

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEntityReferencesDestroyer(Action<EntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Commands go into a multicast delegate, which DestroyProperties invokes once and then
        /// clears.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<System.Windows.Input.ICommand> setter)
        {
            m_CommandDestroyer = (Action<System.Windows.Input.ICommand>)Delegate.Combine((Delegate)m_CommandDestroyer, (Delegate)setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the true path does work. Properties are destroyed first, then the observer handle,
        /// and the native handle last, each inside finally so it still runs if an earlier step
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    DestroyProperties();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the full teardown, then tells the runtime no finalization is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Order matters: commands are nulled through the chain first, then the listed properties,
        /// and only then is the native handle reset. This way, any setter or Dispose call triggered
        /// by these nulls runs while the pointer is still held.
        /// </summary>
        private void DestroyProperties()
        {
            Action<System.Windows.Input.ICommand> empty = m_CommandDestroyer;
            if (empty != null)
            {
                empty(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate item in m_PropertyDestroyers)
            {
                // Passes null to each typed setter. The list is not cleared, so a repeated call
                // assigns null again to fields that are already null, which changes nothing.
                item.DynamicInvoke(new object[1] { null });
            }
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// HasErrors is always false and GetErrors returns an empty sequence for any name. Derived
        /// classes can override both.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
