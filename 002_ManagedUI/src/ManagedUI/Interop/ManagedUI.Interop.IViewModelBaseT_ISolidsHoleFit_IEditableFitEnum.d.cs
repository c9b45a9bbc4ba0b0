/*
 * Wraps a native editable fit-enum model in a managed view model that raises property-change and
 * errors-changed notifications. The view model owns two handles, one to the model and one to an
 * observer. Each handle wraps a pointer to a native holder whose first slot is read to reach the
 * interface. Derived types register parameterless destroyers into one multicast delegate.
 * Dispose(true) runs that chain first, then disposes the observer handle and last the model
 * handle, with nested finally blocks so each later step still runs when an earlier one throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public unsafe partial class EditableFitEnumViewModel2 : IViewModelBase, System.IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		/// <summary>
		/// Owned handle to the native model, read by RawNativeModel and disposed last.
		/// </summary>
		protected readonly global::EditableFitEnumHandle m_spNativeModel;
		protected global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		/// <summary>
		/// Observer handle, disposed before the model handle.
		/// </summary>
		private readonly global::FitEnumObserverHandle m_spModelObserver;
		private bool m_IsDisposed;
		/// <summary>
		/// Multicast chain of registered destroyers, invoked and cleared by ReleaseResources.
		/// </summary>
		private System.Action m_PropertyDestroyer;

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Copying the delegate first means an unsubscribe between the null check and the call
			// cannot leave a null to invoke.
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ( handler != null )
			{
				handler( sender, e );
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			// The sender is always this view model.
			raise_PropertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs( propertyName ) );
		}

		public virtual bool HasErrors { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get; }

		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
		{
			System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler = ErrorsChanged;
			if ( handler != null )
			{
				handler( sender, e );
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged( this, new System.ComponentModel.DataErrorsChangedEventArgs( propertyName ) );
		}

		public bool IsInvalid { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get; }

		[System.ComponentModel.Browsable(false)]
		public global::ISolidsHoleFit.IEditableFitEnum* RawNativeModel
		{
			get
			{
				// Reads the interface pointer out of the handle's holder; KeepAlive keeps the view
				// model, and with it the handle, reachable until the read is done.
				global::ISolidsHoleFit.IEditableFitEnum* model = m_spNativeModel.GetEditableFitEnum();
				GC.KeepAlive( this );
				return model;
			}
		}

		protected void RegisterPropertyDestroyer(System.Action destroyer)
		{
			// Array.LastIndexOf compares delegates by Equals, which matches the same target and
			// method. Registering one destroyer twice therefore leaves it in the chain once, and
			// it runs once.
			if ( m_PropertyDestroyer == null || Array.LastIndexOf( m_PropertyDestroyer.GetInvocationList(), destroyer ) == -1 )
			{
				// Combining with a null chain returns the destroyer itself.
				m_PropertyDestroyer = (System.Action)Delegate.Combine( m_PropertyDestroyer, destroyer );
			}
			GC.KeepAlive( this );
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// With disposing false nothing is released here.
			if ( disposing )
			{
				try
				{
					// Destroyers run before the handles are disposed, so they can still reach the
					// native model.
					ReleaseResources();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						// Innermost finally: the model handle is disposed even if both earlier
						// steps throw.
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose( true );
			// Stops finalization after explicit disposal.
			GC.SuppressFinalize( this );
			GC.KeepAlive( this );
		}

		private void ReleaseResources()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// Cleared before invoking, so a second Dispose finds an empty chain and runs nothing.
			this.m_PropertyDestroyer = null;
			// Destroyers run in registration order. If one throws, the later ones in the chain are
			// skipped, while the finally blocks in Dispose still dispose both handles.
			destroyer?.Invoke();
		}
	} // class EditableFitEnumViewModel2
} // namespace ManagedUI.Interop

public sealed unsafe partial class EditableFitEnumHandle : System.IDisposable
{
	/// <summary>
	/// Holder whose first slot stores the IEditableFitEnum pointer.
	/// </summary>
	private NativeLayouts.EditableFitEnumNative* pPtr;

	public ISolidsHoleFit.IEditableFitEnum* GetEditableFitEnum()
	{
		// Same read as op_MemberSelection below; both return the pointer in the holder's first
		// slot.
		ISolidsHoleFit.IEditableFitEnum* model = *(ISolidsHoleFit.IEditableFitEnum**)pPtr;
		System.GC.KeepAlive( this );
		return model;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public ISolidsHoleFit.IEditableFitEnum* op_MemberSelection()
	{
		ISolidsHoleFit.IEditableFitEnum* model = *(ISolidsHoleFit.IEditableFitEnum**)pPtr;
		System.GC.KeepAlive( this );
		return model;
	}

	public void reset()
	{
		// Passes the holder to the native reset routine.
		NativeMethods.ResetEditableFitEnumPointer( pPtr );
		System.GC.KeepAlive( this );
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// The true branch serves Dispose(); the false branch serves the finalizer path.
		if ( disposing )
		{
			DestroyPointer();
		}
		else
		{
			FinalizePointer();
		}
	}

	public void Dispose()
	{
		Dispose( true );
		System.GC.SuppressFinalize( this );
		System.GC.KeepAlive( this );
	}

   private unsafe void DestroyPointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
} // class EditableFitEnumHandle

public sealed unsafe partial class FitEnumObserverHandle : System.IDisposable
{
	/// <summary>
	/// Observer holder; this handle exposes no accessor, only reset and disposal.
	/// </summary>
	private NativeLayouts.NativeFascia* pPtr;

	public void reset()
	{
		// Passes the observer holder to its native reset routine.
		NativeMethods.ResetFitEnumObserverPointer( pPtr );
		System.GC.KeepAlive( this );
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if ( disposing )
		{
			DestroyPointer();
		}
		else
		{
			FinalizePointer();
		}
	}

	public void Dispose()
	{
		Dispose( true );
		System.GC.SuppressFinalize( this );
		System.GC.KeepAlive( this );
	}

   private unsafe void DestroyPointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
} // class FitEnumObserverHandle
