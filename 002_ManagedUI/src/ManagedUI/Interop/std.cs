/*
 * Wraps a native chamfer-model holder and a native observer holder in disposable handles, and
 * provides the base view model that connects them to .NET change notification. The base view model
 * reads the native manager interface through the model handle. It raises PropertyChanged and
 * ErrorsChanged through lock-free subscription, and it collects per-property destroyer delegates
 * that derived view models register. On Dispose(true) it runs those destroyers, then disposes the
 * observer handle, then the model handle, and each handle frees its native holder through
 * Module1.FreeHolder.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

public sealed partial class NativeChamferOneModelHandle: IDisposable
{ 
	/// <summary>
	/// Native holder whose first field is read as an ISolidsChamferOneDistanceManager pointer by
	/// both accessors below.
	/// </summary>
	private unsafe NativeLayouts.NativeChamferOneModel* pPtr;

	public unsafe ISolidsChamferOneDistanceManager* GetNativeModelPointer()
	{
        // Reinterprets the holder address as a pointer-to-pointer and dereferences it, so the
        // result is the interface pointer stored at offset zero of the holder.
        ISolidsChamferOneDistanceManager* ret = *(ISolidsChamferOneDistanceManager**)pPtr;
        // Keeps this handle reachable until the read has completed.
        GC.KeepAlive(this);
        return ret;
	}

	/// <summary>
	/// Performs the same dereference as GetNativeModelPointer, exposed under the member-access
	/// operator name.
	/// </summary>
	[SpecialName]
	public unsafe ISolidsChamferOneDistanceManager* op_MemberSelection()
	{
        ISolidsChamferOneDistanceManager* ret = *(ISolidsChamferOneDistanceManager**)pPtr;
        GC.KeepAlive(this);
        return ret;
	}

	public unsafe void reset()
	{
        NativeModule.ResetNativeChamferOneModel(pPtr);
        GC.KeepAlive(this);
	}

	/// <summary>
	/// True routes to DisposeCore and false to FinalizeCore, and both release the same holder.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
	{
        if (isDisposing)
        {
	        DisposeCore();
        }
        else
        {
	        FinalizeCore();
        }
	}
    
    public void Dispose()
	{
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
	}

    /// <summary>
    /// Passes the field by reference so FreeHolder can update this handle's own pointer rather than
    /// a copy of it.
    /// </summary>
    private unsafe void DisposeCore()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeCore()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class ModelObserverHandle5: IDisposable
{ 
	/// <summary>
	/// Holder for the model observer; this handle only resets and frees it, with the same dispose
	/// dispatch as the chamfer model handle.
	/// </summary>
	private unsafe NativeLayouts.NativeCorbel* pPtr;

	public unsafe void reset()
	{
        NativeModule.ResetNativeCorbel(pPtr);
        GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
	{
        if (isDisposing)
        {
	        DisposeCore();
        }
        else
        {
	        FinalizeCore();
        }
	}

    public void Dispose()
	{
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
	}

    private unsafe void DisposeCore()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeCore()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop 
{
	/// <summary>
    /// Base type for all ViewModel types and their proxies.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase3: IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
    	public static string ErrorSeverity; 
    	public static string WarningSeverity;
    	public static string InformationSeverity;
        
    	/// <summary>
    	/// Owned handle to the native model, disposed last in Dispose(bool) after the property
    	/// destroyers and the observer.
    	/// </summary>
    	protected readonly global::NativeChamferOneModelHandle m_spNativeModel;
    	protected unsafe global::IObservableModelProxy* m_pModelProxy;
    	/// <summary>
    	/// Set to true by each Destroy...Property method in the derived view models before it
    	/// raises PropertyChanged.
    	/// </summary>
    	protected bool m_InPropertyDestroyer;

    	/// <summary>
    	/// Disposed before m_spNativeModel in Dispose(bool).
    	/// </summary>
    	private readonly global::ModelObserverHandle5 m_spModelObserver;
    	private bool m_IsDisposed;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    	public virtual event PropertyChangedEventHandler PropertyChanged
    	{
	        // Lock-free subscribe builds a combined delegate from a snapshot and swaps it in only
	        // if the field still holds that snapshot. If another thread changed the field
	        // meanwhile, CompareExchange returns the newer value and the loop retries with it, so
	        // no subscription is lost.
	        add
	        {
		        PropertyChangedEventHandler local0;
		        PropertyChangedEventHandler local1 = m_PropertyChanged;
		        do
		        {
			        local0 = local1;
			        PropertyChangedEventHandler local2 = (PropertyChangedEventHandler)Delegate.Combine(local0, value);
			        local1 = Interlocked.CompareExchange(ref m_PropertyChanged, local2, local0);
		        }
		        while (!ReferenceEquals(local1,local0));
	        }	        
	        // Mirrors add using Delegate.Remove; removing a handler that is not subscribed leaves
	        // the list unchanged, so the swap succeeds on the first pass.
	        remove
	        {
		        PropertyChangedEventHandler local0;
		        PropertyChangedEventHandler local1 = m_PropertyChanged;
		        do
		        {
			        local0 = local1;
			        PropertyChangedEventHandler local2 = (PropertyChangedEventHandler)Delegate.Remove(local0, value);
			        local1 = Interlocked.CompareExchange(ref m_PropertyChanged, local2, local0);
		        }
		        while (!ReferenceEquals(local1,local0));
	        }
    	}
		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0,PropertyChangedEventArgs value1)
		{
	        // Copies the field into a local so that a concurrent unsubscribe between the null
	        // check and the call cannot leave a null delegate to invoke.
	        PropertyChangedEventHandler dlg = m_PropertyChanged;
	        if (!ReferenceEquals(dlg, null))
	        {
		        dlg(value0, value1);
	        }
		}

        /// <summary>
        /// Derived destroyers call this with the property name after nulling its field, so bound
        /// views observe the null value.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
	        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

    	/// <summary>
    	/// Uses the same compare-exchange subscription pattern as PropertyChanged.
    	/// </summary>
    	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    	{
	        add
	        {
		        EventHandler<DataErrorsChangedEventArgs> local0;
		        EventHandler<DataErrorsChangedEventArgs> local1 = m_ErrorsChanged;
		        do
		        {
			        local0 = local1;
			        EventHandler<DataErrorsChangedEventArgs> local2 = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(local0, value);
			        local1 = Interlocked.CompareExchange(ref m_ErrorsChanged, local2, local0);
		        }
		        while (!ReferenceEquals(local1,local0));
	        }	        
	        remove
	        {
		        EventHandler<DataErrorsChangedEventArgs> local0;
		        EventHandler<DataErrorsChangedEventArgs> local1 = m_ErrorsChanged;
		        do
		        {
			        local0 = local1;
			        EventHandler<DataErrorsChangedEventArgs> local2 = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(local0, value);
			        local1 = Interlocked.CompareExchange(ref m_ErrorsChanged, local2, local0);
		        }
		        while (!ReferenceEquals(local1,local0));
	        }
    	}
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0,DataErrorsChangedEventArgs value1)
		{
	        EventHandler<DataErrorsChangedEventArgs> dlg = m_ErrorsChanged;
	        if (!ReferenceEquals(dlg, null))
	        {
		        dlg(value0, value1);
	        }
		}

        public void RaiseErrorsChanged(string propertyName)
        {
	        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
		/// <summary>
    	/// Exposes the underlying model for interop scenarios.
    	/// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsChamferOneDistanceManager* RawNativeModel
    	{
	        get
	        {
		        // Goes through the model handle, so the pointer returned is the one stored at
		        // offset zero of the native holder.
		        global::ISolidsChamferOneDistanceManager* __ret = m_spNativeModel.GetNativeModelPointer();
		        GC.KeepAlive(this);
		        return __ret;
	        }        
        }

    	/// <summary>
    	/// Multicast delegate holding every registered destroyer; DestroyProperties invokes it and
    	/// then clears it.
    	/// </summary>
    	private Action m_PropertyDestroyer;
    	
    	/// <summary>
    	/// Registers a property's destroyer unless it is already registered.
    	/// </summary>
    	/// <param name="destroyer">The destroyer method of the property.</param>
    	protected void RegisterPropertyDestroyer(Action destroyer)
    	{
	        // Delegate equality compares target and method, so registering DestroyNameProperty on
	        // the same instance twice finds the first entry and adds nothing. Each registered
	        // destroyer therefore runs once per DestroyProperties call.
	        if (this.m_PropertyDestroyer is null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
	        {
		        this.m_PropertyDestroyer += destroyer;
	        }
	        GC.KeepAlive(this);
    	}

    	protected unsafe void InitializeSolidEntityReferences(ref JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, global::ISolidEntityReferenceCollection* collection)
    	{
	        // Assigns through ref so that the caller's own backing field, such as
	        // m_SolidEntityReferences, receives the new wrapper around the native collection.
	        field = new JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
    	}

    	[HandleProcessCorruptedStateExceptions]
    	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
	        // Only explicit disposal does any work here, because passing false releases nothing.
	        // The derived view models reach this path through base.Dispose(true) in their own
	        // finally blocks.
	        if (isDisposing)
	        {
		        try
		        {
			        // Destroyers run first, while the observer and native model still exist, so
			        // each PropertyChanged they raise happens before any native teardown.
			        DestroyProperties();
		        }
		        finally
		        {
			        // The nested finally blocks still dispose the observer and model handles even
			        // if a destroyer or the observer's disposal throws.
			        try
			        {
				        m_spModelObserver.Dispose();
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
    	
    	public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
	        GC.KeepAlive(this);
        }

        private void DestroyProperties()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Cleared before invoking, so a second Dispose, or a call made from inside a
            // destroyer, finds null and does nothing.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
