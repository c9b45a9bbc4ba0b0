/*
 * Gives the native hole-fit model a managed view model with property-change and errors-changed
 * notification. NativeModelViewModel8 owns a model handle and an observer handle.
 * SolidsHoleFitHandle reads the model interface out of the first slot of its native holder;
 * ModelObserverHandle19 only resets or frees its holder. Teardown is ordered: Dispose(true) runs
 * the registered destroyer chain, then frees the observer, then the model. Nested finally blocks
 * make sure a failure in an earlier step does not skip the later ones.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public unsafe partial class NativeModelViewModel8 : IViewModelBase, System.IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		/// <summary>
		/// Handle to the native model; RawNativeModel reads through it, and it is disposed last.
		/// </summary>
		protected readonly global::SolidsHoleFitHandle m_spNativeModel;
		protected global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		/// <summary>
		/// Observer handle, disposed before the model handle.
		/// </summary>
		private readonly global::ModelObserverHandle19 m_spModelObserver;
		private bool m_IsDisposed;
		/// <summary>
		/// Multicast chain of destroyers built by RegisterPropertyDestroyer.
		/// </summary>
		private System.Action m_PropertyDestroyer;

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Local copy, so a handler removed after the check does not turn into a null call.
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ( handler != null )
			{
				handler( sender, e );
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Wraps the name in PropertyChangedEventArgs with this as the sender.
			raise_PropertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs( propertyName ) );
		}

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
			// Wraps the name in DataErrorsChangedEventArgs for ErrorsChanged subscribers.
			raise_ErrorsChanged( this, new System.ComponentModel.DataErrorsChangedEventArgs( propertyName ) );
		}

		[System.ComponentModel.Browsable(false)]
		public global::ISolidsHoleFit* RawNativeModel
		{
			get
			{
				// GetModel dereferences the handle's holder; KeepAlive keeps this view model
				// reachable until the pointer has been read.
				global::ISolidsHoleFit* model = m_spNativeModel.GetModel();
				GC.KeepAlive( this );
				return model;
			}
		}

		protected void RegisterPropertyDestroyer(System.Action destroyer)
		{
			// A destroyer whose target and method already appear in the chain is not added again,
			// so it runs once at disposal.
			if ( m_PropertyDestroyer == null || Array.LastIndexOf( m_PropertyDestroyer.GetInvocationList(), destroyer ) == -1 )
			{
				// Delegate.Combine with a null first argument simply returns the new destroyer.
				m_PropertyDestroyer = (System.Action)Delegate.Combine( m_PropertyDestroyer, destroyer );
			}
			GC.KeepAlive( this );
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Only explicit disposal releases anything; the false path does nothing here.
			if ( disposing )
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					try
					{
						// Runs in finally, so it happens even if a destroyer threw.
						m_spModelObserver.Dispose();
					}
					finally
					{
						// Nested finally: the model handle is freed even if the observer handle
						// throws.
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose( true );
			// Prevents finalization once explicit disposal has run.
			GC.SuppressFinalize( this );
			GC.KeepAlive( this );
		}

		private void ReleaseResources()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// Nulled before invoking, so repeated Dispose calls do not rerun the destroyers.
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	} // class NativeModelViewModel8
} // namespace ManagedUI.Interop

public sealed unsafe partial class SolidsHoleFitHandle : System.IDisposable
{
	/// <summary>
	/// Holder whose first slot stores the ISolidsHoleFit pointer.
	/// </summary>
	private NativeLayouts.SolidsHoleFitNative* pPtr;

	public ISolidsHoleFit* GetModel()
	{
		// Reads the holder's first slot, so the holder must not yet be freed.
		ISolidsHoleFit* model = *(ISolidsHoleFit**)pPtr;
		System.GC.KeepAlive( this );
		return model;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public ISolidsHoleFit* op_MemberSelection()
	{
		// Returns the same pointer as GetModel.
		ISolidsHoleFit* model = *(ISolidsHoleFit**)pPtr;
		System.GC.KeepAlive( this );
		return model;
	}

	public void reset()
	{
		// Passes the holder to the native reset routine.
		NativeMethods.ResetSolidsHoleFitPointer( pPtr );
		System.GC.KeepAlive( this );
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Both branches free the holder through the same routine.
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
} // class SolidsHoleFitHandle

public sealed unsafe partial class ModelObserverHandle19 : System.IDisposable
{
	/// <summary>
	/// Observer holder, reached only through reset and disposal.
	/// </summary>
	private NativeLayouts.NativeGirder* pPtr;

	public void reset()
	{
		// Passes the observer holder to its native reset routine.
		NativeMethods.ResetModelObserverPointer( pPtr );
		System.GC.KeepAlive( this );
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// The true branch comes from Dispose(); the false branch is the finalizer path.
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
} // class ModelObserverHandle19
