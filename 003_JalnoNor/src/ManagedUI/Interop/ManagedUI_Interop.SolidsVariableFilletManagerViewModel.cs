using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using MCCoreBase.Interop;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The main view model allowing access to the underlying native implementation.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
        public partial class NativeBackedViewModel2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        #region Constructors, Destructors
        /// <summary>
        /// Releases ptr thats points NativeModel during dispose.
        /// </summary>
        protected readonly global::NativeFilletManagerHandle m_spNativeModel;

        /// <summary>
        /// Holds pointer that is binded to native model oberservers.
        /// </summary>
        private readonly global::NativeModelObserverHandle3 m_spModelObserverImpl;

        /// <summary>
        /// Determines whether this instance is disposed.
        /// </summary>
        private bool m_IsDisposed = false;

        public unsafe NativeBackedViewModel2(global::ISolidsVariableFilletManager* pNativeModel)
        {
            m_spNativeModel = new global::NativeFilletManagerHandle(pNativeModel);
            m_spModelObserverImpl = new global::NativeModelObserverHandle3(null);
            m_PropertyDestroyers = new List<Delegate>();
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsVariableFilletManager NativeModel => ref *RawNativeModel;
        /// <summary>
        /// Destroys all commands.
        /// Destroys all properties.
        /// Releases NativeManager.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> destroy it called from the Dispose() method.</param>
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {			
            // All work happens only when disposing. A finalizer pass leaves the commands,
            // properties and native handles untouched.
            if (disposing)//not finalizing
            {
                try
                {		            
                    // The combined delegate is called once with null, which clears and disposes
                    // every registered command in the order it was registered.
                    Action<ICommand> spCommandDestoryer;
                    
                    spCommandDestoryer = m_CommandDestroyer;

                    if (spCommandDestoryer != null)
                    {                 
                        spCommandDestoryer(null);
                        // The delegate is cleared so that a later Dispose does not clear the
                        // commands again.
                        m_CommandDestroyer = null;
                    }

			    
				    // Each property destroyer is typed differently, so DynamicInvoke passes a
				    // single null argument to each. The list is not cleared, so a second Dispose
				    // walks it again.
				    foreach (var spPropertyDestroyer in m_PropertyDestroyers)
			        {
				        spPropertyDestroyer.DynamicInvoke(new object[] { null });
			        }
			        m_PropertyDestroyers.Clear();
			        
                    // The manager pointer is reset only after commands and properties have been
                    // released, since those may still touch the native manager while they are torn
                    // down.
                    m_spNativeModel.reset();
                    

                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }                   
                }
                finally
                {
                    {
                        // The observer is disposed before the manager handle, and the nested
                        // finally blocks make sure the manager handle is disposed even if the
                        // observer dispose throws.
                        try
                        {
                            // Release the native pointer.
                            m_spModelObserverImpl.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_spNativeModel.Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }

            }
        }		

		/// <summary>
		/// Frees resources and performs other cleanup operations before it is reclaimed by garbage collection
		/// </summary>
		public void Dispose()
		{
			// Finalization is suppressed only after Dispose(true) returns. If it throws, the
			// finalizer can still run Dispose(false).
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
		}
        #endregion

        #region Notification Methods
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized add and remove lock this instance, so concurrent subscriptions do not
            // lose handlers during Combine.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PropertyChangedDelegate = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedDelegate, value);
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChangedDelegate = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedDelegate, value);				
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }	
		
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {			
			// Copying the delegate first means a handler removed at the same moment cannot null it
			// out between the check and the call.
			System.ComponentModel.PropertyChangedEventHandler temp = PropertyChangedDelegate;	
			if (temp != null) { temp(value0,value1);  }			
        }
			
        // Raises a property changed event notification.
        /// <summary>
        /// Raises a property changed event.
        /// </summary>
        /// <param name="propertyName">name of changed property</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
           raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));  
        }
        /// <summary>
        /// Occurs when the validation errors have changed for a property or for the entire object.
        /// </summary>
		public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorsChangedDelegate = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)
					System.Delegate.Combine(ErrorsChangedDelegate, value);
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChangedDelegate = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)
					System.Delegate.Remove(ErrorsChangedDelegate, value);
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }	
		
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {			
			EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> temp = ErrorsChangedDelegate;	

			if (temp != null) { temp(value0, value1);  }			
        }
			
        // Raises an data error changed event notification.
        /// <summary>
        /// Raises a error data changed event.
        /// </summary>
        /// <param name="propertyName">name of changed property</param>
        public void RaiseErrorsChanged(string propertyName)
        {
           raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));  
        }
		
        #endregion
        #region Methods
        /// <summary>
        /// Returns pointer to native model.
        /// </summary>
        public unsafe global::ISolidsVariableFilletManager* RawNativeModel
        {
            get
            {
                // This can return zero or a released address once disposal has reset the manager.
                var value = m_spNativeModel.GetManager();
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
                
                return value;
            }
        }
        
        /// <summary>
        /// Registers the destroyer.
        /// </summary>
        /// <param name="setter">Property setter.</param>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            // Destroyers of every type share one list. They run in the order they were added, and
            // nothing filters out duplicates.
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
        }
        
        /// <summary>
        /// Registers the destroyer.
        /// </summary>
        /// <param name="setter">Property setter.</param>
        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
        }

        /// <summary>
        /// Registers the destroyer.
        /// </summary>
        /// <param name="setter">Property setter.</param>
        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
        }

        /// <summary>
        /// Registers the destroyer.
        /// </summary>
        /// <param name="setter">Property setter.</param>
        protected void RegisterSolidEntityReferencesDestroyer(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
        }
        

        /// <summary>
        /// Registers the destroyer.
        /// </summary>
        /// <param name="setter">Property setter.</param>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Commands chain onto one multicast delegate, and every registration adds another call
            // even for the same setter.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
        }

        /// <summary>
        /// Wraps the native collection and passes it to the property setter.
        /// </summary>
        /// <param name="setter">Property setter.</param>
        /// <param name="collection">The native collection.</param>
        protected unsafe void SetSolidEntityReferences(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection* collection)
        {
            // The setter receives a new wrapper around the native collection, and through the
            // property setter it takes ownership and disposes any previous collection.
            setter(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
            GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
        }
        #endregion

        #region Data Members        
        /// <summary>
        /// Holds the handlers of the PropertyChanged event.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedDelegate;

        /// <summary>
        /// Holds the handlers of the ErrorsChanged event.
        /// </summary>
        private EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChangedDelegate;

        /// <summary>
        /// Holds the setters that clear the commands.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Holds the setters that clear the properties.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;
        #endregion

    	public virtual bool HasErrors => false;
    	public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
