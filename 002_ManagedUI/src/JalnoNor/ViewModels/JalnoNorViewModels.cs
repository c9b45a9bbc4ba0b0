/*
 * Exposes native edge-treatment and add-history models to a data-bound UI as view models. Each
 * view model base wraps the native pointer it is given in a handle that keeps it in a separately
 * allocated holder, and it also owns a second observer handle created over null. Derived view
 * models build child view models or commands in their constructors and register one destroyer per
 * property. On Dispose(true), the base runs each registered destroyer once, then disposes the
 * observer handle and then the model handle. Each step sits in a finally so a throwing step still
 * lets the later ones run. After native access, the handles call GC.KeepAlive(this) so the wrapper
 * stays reachable until that access is done.
 */
using JalnoNor.Interop;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NativeLayouts;
# pragma warning disable 1591
namespace JalnoNor.ViewModels
{
	/// <summary>
	/// Owns the chamfer options, the fillet options and the editable method choice as child view
	/// models. Each child is torn down by its own registered destroyer when the base disposes.
	/// </summary>
	public class EdgeTreatmentOptionsViewModel : ManagedUI.Interop.NativeBackedViewModel2
	{
		/// <summary>
		/// The explicit values fix Chamfer at 0 and Fillet at 1 for any code that stores or passes
		/// the choice as an integer.
		/// </summary>
		public enum OptionMethod
		{
			Chamfer = 0,
			Fillet = 1,
		}

		/// <summary>
		/// Wraps the native editable-option-method interface. The outer view model's UsingOption
		/// destroyer disposes it.
		/// </summary>
		public class EditableOptionMethodViewModel : ManagedUI.Interop.OptionEditor
		{
			public unsafe EditableOptionMethodViewModel(IEdgeTreatmentOptions.IEditableOptionMethod* pNativeModel)
				: base(pNativeModel)
			{
			}

			private bool m_IsDisposed;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
			{
				if (A_0)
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

		private bool m_IsDisposed;

		/// <summary>
		/// Set in the constructor and cleared to null by DestroyChamferProperty, so the Chamfer
		/// getter returns null after disposal.
		/// </summary>
		private ChamferEdgeTreatmentOptionViewModel m_Chamfer;

		private FilletEdgeTreatmentOptionViewModel m_Fillet;

		private EditableOptionMethodViewModel m_UsingOption;

		/// <summary>
		/// The host would hand over the chamfer and fillet options and the editable choice between
		/// them; no member names them, so each starts at its default over a null native pointer.
		/// </summary>
		public unsafe EdgeTreatmentOptionsViewModel(IEdgeTreatmentOptions* pNativeModel)
			: base(pNativeModel)
		{
			// Chamfer uses the parameterless constructor, while Fillet and UsingOption are built
			// over a null native pointer.
			m_Chamfer = new ChamferEdgeTreatmentOptionViewModel();
			m_Fillet = new FilletEdgeTreatmentOptionViewModel(null);
			m_UsingOption = new EditableOptionMethodViewModel(null);
			// Combined delegates run in the order they were added, so disposal destroys Chamfer,
			// then Fillet, then UsingOption. Registering the same destroyer twice is ignored by
			// the base.
			RegisterPropertyDestroyer(DestroyChamferProperty);
			RegisterPropertyDestroyer(DestroyFilletProperty);
			RegisterPropertyDestroyer(DestroyUsingOptionProperty);
		}

		[DisplayName("Chamfer")]
		public ChamferEdgeTreatmentOptionViewModel Chamfer => m_Chamfer;

		[DisplayName("Fillet")]
		public FilletEdgeTreatmentOptionViewModel Fillet => m_Fillet;

		[DisplayName("UsingOption")]
		public EditableOptionMethodViewModel UsingOption => m_UsingOption;

		/// <summary>
		/// The field is cleared before RaisePropertyChanged, so listeners that read Chamfer get
		/// null, and the old child is disposed only after they have been told. The ?. skips a field
		/// that is already null.
		/// </summary>
		private void DestroyChamferProperty()
		{
			m_InPropertyDestroyer = true;
			ChamferEdgeTreatmentOptionViewModel chamfer = m_Chamfer;
			m_Chamfer = null;
			RaisePropertyChanged("Chamfer");
			chamfer?.Dispose();
			// Keeps this view model reachable until the destroyer has finished with its fields.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Same sequence as DestroyChamferProperty, for Fillet: flag, clear, notify, then dispose
		/// the old value.
		/// </summary>
		private void DestroyFilletProperty()
		{
			m_InPropertyDestroyer = true;
			FilletEdgeTreatmentOptionViewModel fillet = m_Fillet;
			m_Fillet = null;
			RaisePropertyChanged("Fillet");
			fillet?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Same sequence for UsingOption. The nested option-method view model is disposed only
		/// after listeners have been told the property is now null.
		/// </summary>
		private void DestroyUsingOptionProperty()
		{
			m_InPropertyDestroyer = true;
			EditableOptionMethodViewModel usingOption = m_UsingOption;
			m_UsingOption = null;
			RaisePropertyChanged("UsingOption");
			usingOption?.Dispose();
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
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

	/// <summary>
	/// Holds a top treatment and a bottom treatment. The top uses its own options type, while the
	/// bottom reuses EdgeTreatmentOptionsViewModel.
	/// </summary>
	public class EdgeTreatmentViewModel : ManagedUI.Interop.EdgeTreatmentViewModelBase
	{
		private bool m_IsDisposed;

		private EdgeTreatmentOptionsTopViewModel m_TopTreatment;

		private EdgeTreatmentOptionsViewModel m_BottomTreatment;

		public unsafe EdgeTreatmentViewModel(IEdgeTreatment* pNativeModel)
			: base(pNativeModel)
		{
			// The host would hand over the top and bottom treatments; no member names them, so
			// each starts at its default over a null native pointer.
			m_TopTreatment = new EdgeTreatmentOptionsTopViewModel(null);
			m_BottomTreatment = new EdgeTreatmentOptionsViewModel(null);
			// Top is registered first, so it is destroyed before Bottom when the base disposes.
			RegisterPropertyDestroyer(DestroyTopTreatmentProperty);
			RegisterPropertyDestroyer(DestroyBottomTreatmentProperty);
		}

		[DisplayName("TopTreatment")]
		public EdgeTreatmentOptionsTopViewModel TopTreatment => m_TopTreatment;

		[DisplayName("BottomTreatment")]
		public EdgeTreatmentOptionsViewModel BottomTreatment => m_BottomTreatment;

		/// <summary>
		/// Clears TopTreatment, notifies listeners, then disposes the old child. That dispose
		/// cascades into the child's own destroyers and handles.
		/// </summary>
		private void DestroyTopTreatmentProperty()
		{
			m_InPropertyDestroyer = true;
			EdgeTreatmentOptionsTopViewModel topTreatment = m_TopTreatment;
			m_TopTreatment = null;
			RaisePropertyChanged("TopTreatment");
			topTreatment?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Same order for BottomTreatment. Its dispose runs the Chamfer, Fillet and UsingOption
		/// destroyers of the options view model.
		/// </summary>
		private void DestroyBottomTreatmentProperty()
		{
			m_InPropertyDestroyer = true;
			EdgeTreatmentOptionsViewModel bottomTreatment = m_BottomTreatment;
			m_BottomTreatment = null;
			RaisePropertyChanged("BottomTreatment");
			bottomTreatment?.Dispose();
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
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

	/// <summary>
	/// Adds OK, Cancel and Help commands on top of the add-history manager base.
	/// </summary>
	public class ViewModelBase : ManagedUI.Interop.SolidsAddHistoryViewModelBase, IDisposable
	{
		private bool m_IsDisposed;

		// Kept for the other view models built on this class.
		public ViewModelBase()
		{
		}

		public unsafe ViewModelBase(ISolidsAddHistoryManager* pNativeModel)
			: base(pNativeModel)
		{
			// OK, Cancel and Help each forward straight to the native manager.
			m_OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			m_CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
			m_HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
			// Destroy order at disposal is OK, then Cancel, then Help.
			RegisterPropertyDestroyer(DestroyOKCommandProperty);
			RegisterPropertyDestroyer(DestroyCancelCommandProperty);
			RegisterPropertyDestroyer(DestroyHelpCommandProperty);
		}

		/// <summary>
		/// Each command field is set only by the pointer-taking constructor. With the parameterless
		/// constructor it stays null.
		/// </summary>
		private ICommand m_OKCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		[DisplayName("OKCommand")]
		public ICommand OKCommand => m_OKCommand;

		/// <summary>
		/// The command is typed as ICommand, so it is disposed only if its runtime type also
		/// implements IDisposable. Otherwise it is just dropped after listeners see null.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oKCommand = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			if (oKCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("CancelCommand")]
		public ICommand CancelCommand => m_CancelCommand;

		/// <summary>
		/// Same clear, notify, conditional-dispose sequence as OKCommand.
		/// </summary>
		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand cancelCommand = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			if (cancelCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("HelpCommand")]
		public ICommand HelpCommand => m_HelpCommand;

		/// <summary>
		/// Same sequence for HelpCommand.
		/// </summary>
		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand helpCommand = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			if (helpCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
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
namespace ManagedUI.Interop
{
	public sealed partial class EdgeTreatmentNativeHandle : IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe EdgeTreatmentNativeHandle(void* p)
		{
			// The holder address is typed as EdgeTreatmentNative*. get() later reads the same
			// address as IEdgeTreatment** to recover the stored pointer.
			this.pPtr = (EdgeTreatmentNative*)Module1.NewHolder(p);
		}

		/// <summary>
		/// Dereferences the holder's first slot and returns the pointer currently stored there.
		/// </summary>
		public unsafe IEdgeTreatment* @get()
		{
			IEdgeTreatment* result = *(IEdgeTreatment**)pPtr;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Performs the same read as get(), so the two always return the same value.
		/// </summary>
		[SpecialName]
		public unsafe IEdgeTreatment* op_MemberSelection()
		{
			IEdgeTreatment* result = *(IEdgeTreatment**)pPtr;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Hands the holder to Module1.vxy. Whatever that call leaves in the first slot is what
		/// get() returns afterwards.
		/// </summary>
		public unsafe void reset()
		{
			Module1.vxy(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			if (isDisposing)
			{
				ahyu();
			}
			else
			{
				ahyt();
			}
		}

		/// <summary>
		/// Frees the holder, then suppresses finalization so no later cleanup runs on this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(isDisposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe EdgeTreatmentNative* pPtr;

		/// <summary>
		/// The field is passed by ref, so Module1.FreeHolder can write to this.pPtr directly.
		/// </summary>
		private unsafe void ahyu()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void ahyt()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}

	public sealed partial class EdgeTreatmentObserverHandle : IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe EdgeTreatmentObserverHandle(void* p)
		{
			// Observer handles store their pointer the same way but expose no get(). Outside code
			// only resets or disposes them.
			this.pPtr = (NativeKeystone*)Module1.NewHolder(p);
		}

		public unsafe void reset()
		{
			// Passes the holder to Module1.vxw and keeps this handle alive until the call returns.
			Module1.vxw(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			if (isDisposing)
			{
				ahyw();
			}
			else
			{
				ahyv();
			}
		}

		public void Dispose()
		{
			Dispose(isDisposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe NativeKeystone* pPtr;

		private unsafe void ahyw()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void ahyv()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}

	public sealed partial class SolidsAddHistoryNativeHandle : IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe SolidsAddHistoryNativeHandle(void* p)
		{
			// Holder for the add-history manager. SolidsAddHistoryViewModelBase reads it on every
			// RawNativeModel access.
			this.pPtr = (SolidsAddHistoryNative*)Module1.NewHolder(p);
		}

		/// <summary>
		/// Returns the manager pointer stored in the first slot. The OK, Cancel and Help commands
		/// reach the manager through this read.
		/// </summary>
		public unsafe ISolidsAddHistoryManager* @get()
		{
			ISolidsAddHistoryManager* result = *(ISolidsAddHistoryManager**)pPtr;
			GC.KeepAlive(this);
			return result;
		}

		[SpecialName]
		public unsafe ISolidsAddHistoryManager* op_MemberSelection()
		{
			ISolidsAddHistoryManager* result = *(ISolidsAddHistoryManager**)pPtr;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Passes the holder to Module1.wgb.
		/// </summary>
		public unsafe void reset()
		{
			Module1.wgb(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			if (isDisposing)
			{
				aiav();
			}
			else
			{
				aiau();
			}
		}

		public void Dispose()
		{
			Dispose(isDisposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe SolidsAddHistoryNative* pPtr;

		private unsafe void aiav()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void aiau()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}

	public sealed partial class SolidsAddHistoryObserverHandle : IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe SolidsAddHistoryObserverHandle(void* p)
		{
			// Holder typed as NativeTransom*. SolidsAddHistoryViewModelBase creates it over null.
			this.pPtr = (NativeTransom*)Module1.NewHolder(p);
		}

		public unsafe void reset()
		{
			// Passes the holder to Module1.wfb.
			Module1.wfb(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			if (isDisposing)
			{
				aiax();
			}
			else
			{
				aiaw();
			}
		}

		public void Dispose()
		{
			Dispose(isDisposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe NativeTransom* pPtr;

		private unsafe void aiax()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void aiaw()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}

	public sealed partial class EditableOperationNativeHandle : IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe EditableOperationNativeHandle(void* p)
		{
			// Holder for the editable operation type nested in the add-history manager interface.
			this.pPtr = (EditableOperationNative*)Module1.NewHolder(p);
		}

		/// <summary>
		/// Reads the slot as a pointer to ISolidsAddHistoryManager.IEditableOperationType.
		/// EditableOperationViewModelBase2.RawNativeModel returns this value.
		/// </summary>
		public unsafe ISolidsAddHistoryManager.IEditableOperationType* @get()
		{
			ISolidsAddHistoryManager.IEditableOperationType* result = *(ISolidsAddHistoryManager.IEditableOperationType**)pPtr;
			GC.KeepAlive(this);
			return result;
		}

		[SpecialName]
		public unsafe ISolidsAddHistoryManager.IEditableOperationType* op_MemberSelection()
		{
			ISolidsAddHistoryManager.IEditableOperationType* result = *(ISolidsAddHistoryManager.IEditableOperationType**)pPtr;
			GC.KeepAlive(this);
			return result;
		}

		public unsafe void reset()
		{
			// Passes the holder to Module1.wfz.
			Module1.wfz(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			if (isDisposing)
			{
				aibk();
			}
			else
			{
				aibj();
			}
		}

		public void Dispose()
		{
			Dispose(isDisposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe EditableOperationNative* pPtr;

		private unsafe void aibk()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void aibj()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}

	public sealed partial class EditableOperationObserverHandle : IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe EditableOperationObserverHandle(void* p)
		{
			// Observer holder for the editable operation, typed as NativeSill*.
			this.pPtr = (NativeSill*)Module1.NewHolder(p);
		}

		public unsafe void reset()
		{
			// Passes the holder to Module1.wfd.
			Module1.wfd(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			if (isDisposing)
			{
				aibm();
			}
			else
			{
				aibl();
			}
		}

		public void Dispose()
		{
			Dispose(isDisposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe NativeSill* pPtr;

		private unsafe void aibm()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void aibl()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}
}

public sealed partial class ValuesObserver : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe ValuesObserver(void* p)
	{
		// Stores its pointer in a holder typed as NativeSpar*, just like the handle classes in
		// ManagedUI.Interop.
		this.pPtr = (NativeSpar*)Module1.NewHolder(p);
	}

	[SpecialName]
	public unsafe ManagedUI.Interop.SolidsCollectionViewModel* op_MemberSelection()
	{
		ManagedUI.Interop.SolidsCollectionViewModel* result = *(ManagedUI.Interop.SolidsCollectionViewModel**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Passes the holder to Module1.wfi.
		Module1.wfi(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
	{
		if (isDisposing)
		{
			aibs();
		}
		else
		{
			aibr();
		}
	}

	public void Dispose()
	{
		Dispose(isDisposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeSpar* pPtr;

   private unsafe void aibs()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void aibr()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EdgeTreatmentViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// These are public static fields, so one value is shared by every instance and any code
		/// can overwrite it.
		/// </summary>
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Backing delegate for PropertyChanged. Handlers are combined into one multicast delegate
		/// in subscription order.
		/// </summary>
		private PropertyChangedEventHandler defpropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> defErrorsChanged;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler when they read and rewrite the field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				defpropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(defpropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				defpropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(defpropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			defpropertyChanged?.Invoke(sender, e);
		}

		/// <summary>
		/// The destroyers call this. The sender is always this view model.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				defErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(defErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				defErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(defErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			defErrorsChanged?.Invoke(value0, value1);
		}

		/// <summary>
		/// Wraps the property name in DataErrorsChangedEventArgs and raises ErrorsChanged with this
		/// view model as sender.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe IEdgeTreatment* RawNativeModel
		{
			get
			{
				IEdgeTreatment* result = m_spNativeModel.@get();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Owned by this view model and disposed last, after the destroyers and the observer
		/// handle.
		/// </summary>
		protected readonly EdgeTreatmentNativeHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Derived destroyers set this to true before they clear and notify their property.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		/// <summary>
		/// Always created over null in the constructor. It is disposed before the model handle.
		/// </summary>
		private readonly EdgeTreatmentObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// A multicast delegate holding every registered destroyer. It is null until the first
		/// registration and after disposal.
		/// </summary>
		private Action m_PropertyDestroyer;

		public unsafe EdgeTreatmentViewModelBase(IEdgeTreatment* pNativeModel)
		{
			// The handle wraps whatever pointer is passed, including null. In that case
			// RawNativeModel later returns null.
			m_spNativeModel = new EdgeTreatmentNativeHandle(pNativeModel);
			m_spModelObserver = new EdgeTreatmentObserverHandle(null);
		}

		/// <summary>
		/// Delegate equality compares the target and the method. Registering A, B, then A again
		/// leaves [A, B], because the second A is found by LastIndexOf and skipped.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					ahyz();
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
			Dispose(A_0: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Clearing the field before invoking means a second Dispose finds null and runs no
		/// destroyer again. If one destroyer throws, the later ones in the list are skipped, but
		/// the caller's finally still frees the handles.
		/// </summary>
		private void ahyz()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class SolidsAddHistoryViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Shared static fields, as in EdgeTreatmentViewModelBase, writable by any code.
		/// </summary>
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler defpropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> defErrorsChanged;

		/// <summary>
		/// Uses the same locked add and remove as the edge-treatment base. ViewModelBase's command
		/// destroyers notify through this event.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				defpropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(defpropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				defpropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(defpropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			defpropertyChanged?.Invoke(sender, e);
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
				defErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(defErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				defErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(defErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			defErrorsChanged?.Invoke(value0, value1);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe ISolidsAddHistoryManager* RawNativeModel
		{
			get
			{
				ISolidsAddHistoryManager* result = m_spNativeModel.@get();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Readonly and assigned only in the pointer-taking constructor, so after the parameterless
		/// constructor it stays null.
		/// </summary>
		protected readonly SolidsAddHistoryNativeHandle m_spNativeModel;

		// Kept for the other view models built on ViewModelBase.
		public SolidsAddHistoryViewModelBase()
		{
		}

		public unsafe SolidsAddHistoryViewModelBase(ISolidsAddHistoryManager* pNativeModel)
		{
			// Wraps the manager pointer. ViewModelBase's commands rely on this handle being in
			// place before they execute.
			m_spNativeModel = new SolidsAddHistoryNativeHandle(pNativeModel);
			m_spModelObserver = new SolidsAddHistoryObserverHandle(null);
		}

		/// <summary>
		/// The native manager, for calls such as NativeModel.OnOKCommand().
		/// </summary>
		protected unsafe ref ISolidsAddHistoryManager NativeModel => ref *RawNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly SolidsAddHistoryObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		/// <summary>
		/// Same duplicate check as in the edge-treatment base. Registering A, B, then A again
		/// leaves [A, B].
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					aiba();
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
			Dispose(A_0: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Takes the delegate and nulls the field before invoking it, so repeated Dispose calls run
		/// the destroyers only once.
		/// </summary>
		private void aiba()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EditableOperationViewModelBase2 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler defpropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> defErrorsChanged;

		/// <summary>
		/// Uses the same locked event accessors as the other two bases.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				defpropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(defpropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				defpropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(defpropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			defpropertyChanged?.Invoke(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				defErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(defErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				defErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(defErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			defErrorsChanged?.Invoke(value0, value1);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }

		[Browsable(false)]
		public unsafe ISolidsAddHistoryManager.IEditableOperationType* RawNativeModel
		{
			get
			{
				// Reads the editable-operation pointer from the handle's holder on every access.
				ISolidsAddHistoryManager.IEditableOperationType* result = m_spNativeModel.@get();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected readonly EditableOperationNativeHandle m_spNativeModel;

		public unsafe EditableOperationViewModelBase2(ISolidsAddHistoryManager.IEditableOperationType* pNativeModel)
		{
			// The operation handle wraps the given pointer, and the observer handle always starts
			// over null.
			m_spNativeModel = new EditableOperationNativeHandle(pNativeModel);
			m_spModelObserver = new EditableOperationObserverHandle(null);
		}

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly EditableOperationObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		/// <summary>
		/// Skips a destroyer already in the invocation list and otherwise appends it in
		/// registration order.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					aibp();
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
			Dispose(A_0: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Same one-shot pattern: clear the field, then invoke the captured delegate if it is not
		/// null.
		/// </summary>
		private void aibp()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}
