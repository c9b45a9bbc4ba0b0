/*
 * Completes TopOptionEditorBase for the Chamfer/Fillet OptionMethod nested in
 * EdgeTreatmentOptionsTopViewModel. The assign command parses text into Value. The collection
 * hooks cast the int at the start of each native value item, so 0 becomes Chamfer and 1 becomes
 * Fillet. Disposal sets this class's flag and then runs the base teardown, whose destroyer list
 * includes the one clearing AssignValueCommand.
 */
using System;
namespace ManagedUI.Interop { 
	public class TopOptionEditor : TopOptionEditorBase
	{
		public unsafe TopOptionEditor(global::IEdgeTreatmentOptions.IEditableOptionMethod* pNativeModel)
			: base(pNativeModel)
		{
			// The choice is assigned by name through this class's handler.
			m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(v => OnAssignValueCommand(v));
			// Registered so the base destroyer run clears the command, raises
			// "AssignValueCommand", and then disposes it.
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (System.Convert.ToBoolean(A_0))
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
				base.Dispose(false);
			}
		}

		private void MarkDisposed()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void InitializeProperties()
		{
		}

		#region AssignValueCommand

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("AssignValueCommand")]
		public System.Windows.Input.ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}
		private System.Windows.Input.ICommand m_AssignValueCommand;
		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand backupPtr = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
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
		private void OnAssignValueCommand(string value)
		{
			// "Fillet" and "1" both give Fillet. "fillet" throws because the parse is case
			// sensitive, and "7" yields an unnamed value 7 rather than an error.
			Value = (global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod)Enum.Parse(typeof(global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod), value);
			GC.KeepAlive(this);
			return;
		}
		/// <summary>
		/// Assigned choices are stored in this auto-property for this class rather than in the base
		/// field.
		/// </summary>
		public override global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod Value
		{
			get;set;
		}

		#endregion

		private bool m_IsDisposed;
        /// <summary>
        /// No range check: an int of 1 adds Fillet, and 5 adds an unnamed value 5. Duplicates are
        /// kept.
        /// </summary>
        protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod> collection, global::NativeLayouts.SharedValuePointer* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod)(*(int*)spValue));
        }

        /// <summary>
        /// Removes the first matching entry; a value not in the collection leaves it unchanged.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod> collection, global::NativeLayouts.SharedValuePointer* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((global::JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.OptionMethod)(*(int*)spValue));
        }
	}
}
