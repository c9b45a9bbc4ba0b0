/*
 * Base view model for the native remove-faces manager. It holds the manager pointer in a
 * RemoveFacesHandle and also creates an observer handle around a null pointer. Derived setters
 * register themselves here as command, option or collection destroyers. Dispose(true) calls every
 * registered setter with null, resets the manager handle, and then disposes the observer and
 * manager handles. The class raises PropertyChanged and ErrorsChanged on request, but HasErrors is
 * always false and GetErrors always returns an empty sequence.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NativeModelViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// The destroyer list already exists by this point, because its field initializer runs
        /// before this body.
        /// </summary>
        public unsafe NativeModelViewModel(ISolidsRemoveFacesManager* pNativeModel)
        {
            this.m_spNativeModel = new RemoveFacesHandle(pNativeModel);
            this.m_spModelObserverImpl = new NativeReferenceHandle(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref ISolidsRemoveFacesManager NativeModel => ref *this.RawNativeModel;

        /// <summary>
        /// Order: commands first, then options and collections in registration order, then the
        /// native reset. Each setter receives null, so it clears its field, raises PropertyChanged
        /// and disposes what it held.
        /// </summary>
        private void Dispose_ReleaseUnmanagedResources()
        {
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if(commandDestroyer != null)
            {
                commandDestroyer((ICommand)null);
                this.m_CommandDestroyer = null;
            }

            foreach(Delegate propertyDestroyer in this.m_PropertyDestroyers)
            {
                // Entries have different delegate types, Action of EditableBoolViewModel or Action
                // of the collection type, hence the untyped DynamicInvoke with one null argument.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // Cleared so that a second disposal does not invoke the destroyers again.
            this.m_PropertyDestroyers.Clear();

            // Runs while the handle is still alive; the handle itself is disposed later in
            // Dispose.
            this.m_spNativeModel.reset();
            if(!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        #region INotifyPropertyChanged Implementation

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedInternal += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PropertyChangedInternal -= value;
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            // The delegate is copied to a local, so the null check and the call see the same
            // subscriber list.
            PropertyChangedEventHandler handler = this.PropertyChangedInternal;
            if(handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(String propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region INotifyDataErrorInfo Implementation

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ErrorsChangedInternal += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorsChangedInternal -= value;
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChangedInternal;
            if(handler != null)
            {
                handler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        public unsafe ISolidsRemoveFacesManager* RawNativeModel
        {
            get
            {
                // Read on every access, so NativeModel and the commands built on it see the
                // handle's current pointer rather than one cached at construction.
                ISolidsRemoveFacesManager* returntmp = this.m_spNativeModel.GetPointer();
                GC.KeepAlive(this);
                return returntmp;
            }
        }

        protected void RegisterPropertyDestroyer(System.Action<ManagedUI.Interop.EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Collection setters share the list with option setters, so at disposal all of them run in
        /// the order their properties were first set.
        /// </summary>
        protected void RegisterCollectionDestroyer(System.Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(System.Action<ICommand> setter)
        {
            this.m_CommandDestroyer = (System.Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds a new collection around the given native pointer and hands it to the setter,
        /// whose own logic registers the destroyer. The pointer can be null, as
        /// SolidsRemoveFacesManagerViewModel passes it.
        /// </summary>
        protected unsafe void InitializeCollection(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, ISolidEntityReferenceCollection* collection)
        {
            setter(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // A false flag releases nothing here. True runs the destroyers and reset, then
            // disposes the observer handle and then the manager handle, each inside a finally so
            // an earlier failure does not skip it.
            if(bDisposing)
            {
                try
                {
                    this.Dispose_ReleaseUnmanagedResources();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)(this.m_spModelObserverImpl)).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)(this.m_spNativeModel)).Dispose();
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
            // GC.SuppressFinalize is reached only if Dispose(true) returns without throwing.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private PropertyChangedEventHandler PropertyChangedInternal;
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedInternal;
        protected readonly RemoveFacesHandle m_spNativeModel;
        private readonly NativeReferenceHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<System.Delegate> m_PropertyDestroyers = new List<System.Delegate>();

        /// <summary>
        /// Ignores propertyName, including null or empty, and always returns an empty sequence.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
