/*
 * Connects managed view models to native holders. Two sealed handle classes each own a pointer to
 * a native holder, forward reset to a Module1 routine, and free the holder through
 * Module1.FreeHolder on both dispose paths; one of them also reads a native manager pointer out of
 * its holder. NativeViewModelBase5 owns one handle of each kind and raises PropertyChanged and
 * ErrorsChanged from lock-guarded handler lists. It keeps a duplicate-free list of property
 * teardown actions and runs that list first in Dispose(true), before disposing the observer handle
 * and then the model handle.
 */
using global::System;

using global::System.ComponentModel;

using global::System.Runtime.InteropServices;

using global::System.Threading;
using global::System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using System.Windows;

#pragma warning disable 1591
#pragma warning disable 1572
#pragma warning disable 1573
#pragma warning disable 0114
#pragma warning disable 109
#pragma warning disable 1591

    public sealed partial class SolidsDraftToEdgeHandle : IDisposable 
    {
        /// <summary>
        /// The holder's first pointer-sized slot holds the ISolidsDraftToEdgeManager pointer;
        /// FreeHolder takes this field by ref.
        /// </summary>
        private unsafe NativeLayouts.SolidsDraftToEdgeNative* pPtr;
        public unsafe ISolidsDraftToEdgeManager* GetNativeModel() 
        {
	    // Treats pPtr as a pointer to a pointer and reads its first slot; with a null pPtr this
	    // dereference faults.
	    var result = *(ISolidsDraftToEdgeManager**)pPtr;
	    // Keeps the handle reachable until the read is done, so it cannot be collected while its
	    // pointer is in use.
	    GC.KeepAlive(this);
	    return result;
	}

        /// <summary>
        /// Performs the same read as GetNativeModel, exposed under the op_MemberSelection special
        /// name.
        /// </summary>
        [SpecialName]
        public unsafe ISolidsDraftToEdgeManager* op_MemberSelection() 
        {
	    var result = *(ISolidsDraftToEdgeManager**)pPtr;
	    GC.KeepAlive(this);
	    return result;
	}

        /// <summary>
        /// Passes the raw holder pointer to Module1.abjm; unlike Dispose, it leaves pPtr as it is.
        /// </summary>
        public unsafe void reset() {
	    Module1.abjm(pPtr);
	    GC.KeepAlive(this);
	}

    	/// <summary>
    	/// Both branches end in FreeHolder on the same field, so either path frees the holder in
    	/// the same way.
    	/// </summary>
    	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	    if (disposing) 
	    {
		    DisposeManaged();
	    }
	    else
	    {
		    DisposeUnmanaged();
	    }
	}
	
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

        private unsafe void DisposeManaged()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }

        private unsafe void DisposeUnmanaged()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }
    }

    public sealed partial class ModelObserverHandle6 : IDisposable 
    {
        private unsafe NativeLayouts.NativeJoist* pPtr;
        public unsafe void reset() {
	    // Forwards the raw pointer to Module1.abjk; pPtr itself is not changed.
	    Module1.abjk(pPtr);
	    GC.KeepAlive(this);
	}

    	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	    if (disposing) 
	    {
		    DisposeManaged();
	    }
	    else
	    {
		    DisposeUnmanaged();
	    }
	}
	
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

        private unsafe void DisposeManaged()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }

        private unsafe void DisposeUnmanaged()
        {
            // Frees the native holder once.
            global::Module1.FreeHolder(ref this.pPtr);
        }
    }
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeViewModelBase5 : IViewModelBase, System.IDisposable
    {
	    /// <summary>
	    /// Static, so every instance shares these four values.
	    /// </summary>
	    public static 	string 	IsInvalidPropertyName;
	    public static 	string 	ErrorSeverity;
	    public static 	string 	WarningSeverity;
	    public static 	string 	InformationSeverity;
	    
	    protected readonly	SolidsDraftToEdgeHandle	m_spNativeModel;
	    [Browsable(false)]
	    public unsafe	ISolidsDraftToEdgeManager*	RawNativeModel 
	    {
	        get 
	        {
		        var result = m_spNativeModel.GetNativeModel();
		        System.GC.KeepAlive(this);
		        return result;
	        }
	    }
	
	    protected	unsafe IObservableModelProxy* m_pModelProxy;
        
	    protected	bool	m_InPropertyDestroyer;
	    
	    private PropertyChangedEventHandler m_PropertyChangedHandler;

        /// <summary>
        /// Add and remove are Synchronized, which locks on this instance, so concurrent subscribers
        /// don't overwrite each other's delegate updates.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged { [MethodImpl(MethodImplOptions.Synchronized)] add { m_PropertyChangedHandler += value; GC.KeepAlive(this); } [MethodImpl(MethodImplOptions.Synchronized)] remove { m_PropertyChangedHandler -= value; GC.KeepAlive(this); }}
        /// <summary>
        /// Copies the handler to a local first, so an unsubscribe on another thread between the
        /// check and the call cannot null it.
        /// </summary>
        [SpecialName] protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1) { var handler = m_PropertyChangedHandler; if (handler != null) handler(value0, value1); }
    
        /// <summary>
        /// Virtual, so subclasses can intercept every notification; the sender is always this view
        /// model.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	private readonly		ModelObserverHandle6		m_spModelObserver;
	
    	private	bool	m_IsDisposed;
	
	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged { [MethodImpl(MethodImplOptions.Synchronized)] add { m_ErrorsChangedHandler += value; GC.KeepAlive(this); } [MethodImpl(MethodImplOptions.Synchronized)] remove { m_ErrorsChangedHandler -= value; GC.KeepAlive(this); }}
        [SpecialName] protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1) { var handler = m_ErrorsChangedHandler; if (handler != null) handler(value0, value1); }
    
        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

        private Action m_PropertyDestroyer;
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Skips a destroyer already in the list, using delegate equality (same target and
            // method), so one instance's destroyer registered twice runs once. When the list is
            // null, Delegate.Combine returns the destroyer itself.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            	m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            GC.KeepAlive(this);
        }

	/// <summary>
	/// Wraps the native pointer in a new collection and writes it through the ref parameter,
	/// replacing the field's old value.
	/// </summary>
	protected unsafe void CreateSolidEntityReferences(ref JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection)
 	{
		field = new JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
 	}

    	/// <summary>
    	/// When disposing, runs the property destroyers, then disposes the observer handle, then
    	/// the model handle; the nested finally blocks make each later step run even if an earlier
    	/// one throws. With disposing false it does nothing.
    	/// </summary>
    	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	    if (disposing) 
	    {
		    try
		    {
			    DisposeManaged();
		    }
		    finally
		    {
			    try
			    {
				    m_spModelObserver.Dispose();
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
		GC.KeepAlive(this);
	}

        private void DisposeManaged()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            // Delegates run in the order they were registered; if one throws, the rest are
            // skipped, but Dispose's finally blocks still free both handles.
            destroyer?.Invoke();
        }
    }
}
namespace JalnoNor.ViewModels
{
    /// <summary>
    /// Adds OK, Cancel and Help commands to the native-backed base; each has the same clear,
    /// notify, dispose teardown.
    /// </summary>
    public class DialogViewModel : ManagedUI.Interop.NativeViewModelBase5, System.IDisposable
    {
	
		private		bool	m_IsDisposed;
		[DisplayName("OKCommand")]
		public		ICommand	OKCommand => m_OKCommand;
		private		System.Windows.Input.ICommand	m_OKCommand;
		private		void	DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_OKCommand;
				m_OKCommand = null;
				RaisePropertyChanged("OKCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("CancelCommand")]
		public		ICommand	CancelCommand => m_CancelCommand;
		private		System.Windows.Input.ICommand	m_CancelCommand;
		private		void	DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_CancelCommand;
				m_CancelCommand = null;
				RaisePropertyChanged("CancelCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("HelpCommand")]
		public		ICommand	HelpCommand => m_HelpCommand;
		private		System.Windows.Input.ICommand	m_HelpCommand;
		private		void	DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_HelpCommand;
				m_HelpCommand = null;
				RaisePropertyChanged("HelpCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}

        	/// <summary>
        	/// Sets m_IsDisposed only on the first call but always forwards to
        	/// NativeViewModelBase5.Dispose, whose disposing branch does the real teardown.
        	/// </summary>
        	[HandleProcessCorruptedStateExceptions]
		protected	override	void Dispose(bool 		disposing)
		{
			if (disposing) 
			{
				try
				{
					if (!m_IsDisposed) 
					{
						m_IsDisposed = true;
					}
   				}
				finally
    					{
						base.Dispose(true);
    					}
			}
			else
			{
		    		try
		      		{
    						  }
    						  finally
    					{
						base.Dispose(false);
    					}
			}
		}
    }
}
