/*
 * Holds the shared state and teardown for an editor of the Chamfer/Fillet OptionMethod nested in
 * EdgeTreatmentOptionsTopViewModel. The constructor creates two observer holders, one for standard
 * values and one for recent values, over null pointers. Disposal detaches both observers through
 * Module1.DetachTopValuesObserver and then resets them. Next it runs the base teardown, and last
 * it frees the recent holder and then the standard one. The editable surface is Value, the lock
 * and validity flags, the two value collections and two commands, none of which raise change
 * notifications from their setters. Subclasses decide how a native value item becomes an
 * OptionMethod through the two abstract collection hooks.
 */
using System;
using System.Diagnostics;
namespace ManagedUI.Interop { 
	[System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class TopOptionEditorBase : EditableOptionMethodViewModel2, System.IDisposable
	{
		protected unsafe TopOptionEditorBase(global::IEdgeTreatmentOptions.IEditableOptionMethod* pNativeModel)
			: base(pNativeModel)
		{
			// Both observer holders start over null pointers.
			m_spStandardValuesObserver = new global::NativeModelHandle10(null);
			m_spRecentValuesObserver = new global::NativeModelHandle10(null);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			// Each step runs in a finally of the one before, so a throw while detaching still lets
			// the base teardown and both frees run. A_0 false forwards to the base only.
			if (System.Convert.ToBoolean(A_0))
			{
				try
				{
					DisposeRawNativeModel();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							((global::System.IDisposable)m_spRecentValuesObserver).Dispose();
						}
						finally
						{
							((global::System.IDisposable)m_spStandardValuesObserver).Dispose();
						}
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Given a native value item, a subclass adds the matching OptionMethod; TopOptionEditor
		/// reads it as an int at the item's start.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod> collection, global::NativeLayouts.SharedValuePointer* spValue);

		protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod> collection, global::NativeLayouts.SharedValuePointer* spValue);

		private unsafe void DisposeRawNativeModel()
		{
			// A second disposal returns here, so each observer is detached once.
			if (m_IsDisposed) return;
			// Detaching reads the observer pointer from its holder before that holder is reset on
			// the next line.
			global::Module1.DetachTopValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::Module1.DetachTopValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
			return;
		}

		private void InitializeProperties()
		{
		}

		#region DebuggerDisplay

		protected virtual string DebuggerDisplay
		{
			get
			{
				string str1 = "}";
				// Value is virtual, so the subclass override is read. Its default is Chamfer, the
				// zero member, so a fresh editor shows "{Chamfer}" and one set to Fillet shows
				// "{Fillet}".
				string text2 = (Value).ToString();

				string text1 = "{" + text2 + str1;
				
				GC.KeepAlive(this);
				return text1;
			}
		}

		#endregion

		#region EnterKeyCommand
        [System.ComponentModel.DisplayName("EnterKeyCommand")]
        [System.ComponentModel.Category("EditableValue")]
		public System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}
		private System.Windows.Input.ICommand m_EnterKeyCommand;
		/// <summary>
		/// Clears and notifies before disposing the old command, disposing it only if it implements
		/// IDisposable; KeepAlive in finally holds this object through that call.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand backupPtr = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			System.IDisposable disposable = backupPtr as System.IDisposable;
			try {
				if (disposable != null) {
					disposable.Dispose();
				}
			}
			finally {
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region DeleteCommand
        [System.ComponentModel.Category("EditableValue")]
        [System.ComponentModel.DisplayName("DeleteCommand")]
		public System.Windows.Input.ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}
		private System.Windows.Input.ICommand m_DeleteCommand;
		#endregion

		#region Value
        /// <summary>
        /// Stored without notification. TopOptionEditor overrides it, so for that class m_Value is
        /// bypassed.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
		public virtual global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}
		private global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod m_Value;
		#endregion

		#region IsEnabled
        /// <summary>
        /// Like the other flags below, an auto-property marshaled as a one-byte bool; setting it
        /// raises no PropertyChanged.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
		public bool IsEnabled
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region IsReadOnly
        [System.ComponentModel.Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region IsHardLocked
        [System.ComponentModel.Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region IsSoftLocked
        [System.ComponentModel.Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region HasSyntaxError
        [System.ComponentModel.Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region HasValue
        [System.ComponentModel.Category("EditableValue")]
		public bool HasValue
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion

		#region StandardValues
        /// <summary>
        /// Swapping the collection raises no notification; edits inside it notify through
        /// ObservableCollection's own events.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
		public System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			set
			{
				m_StandardValues = value;
			}
		}
		private System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod> m_StandardValues;
		/// <summary>
		/// Detached first in DisposeRawNativeModel and freed last in Dispose.
		/// </summary>
		private readonly global::NativeModelHandle10 m_spStandardValuesObserver;
		#endregion
		#region UseRecentValues
        [System.ComponentModel.Category("EditableValue")]
		public bool UseRecentValues
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region CanRemoveRecentValues
        [System.ComponentModel.Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion

		#region RecentValues
        [System.ComponentModel.Category("EditableValue")]
		public System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod> RecentValues
		{
			get
			{
				return m_RecentValues;
			}
			set
			{
				m_RecentValues = value;
			}
		}
		private System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod> m_RecentValues;
		/// <summary>
		/// Detached second, but freed before the standard holder.
		/// </summary>
		private readonly global::NativeModelHandle10 m_spRecentValuesObserver;
		#endregion

		/// <summary>
		/// Private to this class and guarding only DisposeRawNativeModel; TopOptionEditor keeps a
		/// separate flag of the same name.
		/// </summary>
		private bool m_IsDisposed;
	}
}
