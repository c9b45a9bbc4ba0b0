/*
 * Completes OptionEditorBase for the EdgeTreatmentOptionsViewModel.OptionMethod choice. A string
 * command parses text into Value. The two collection hooks read an int from the start of each
 * native value item and cast it to OptionMethod. The command is released through a destroyer
 * registered with the base, which clears the field, notifies, and then disposes it.
 */
using System;
namespace ManagedUI.Interop { 
	public class OptionEditor : OptionEditorBase
	{
		public unsafe OptionEditor(global::IEdgeTreatmentOptions.IEditableOptionMethod* pNativeModel)
			: base(pNativeModel)
		{
			// The choice is assigned by name through this class's handler.
			m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(v => OnAssignValueCommand(v));
			// Registered right after the command is created, so the base destroyer run clears and
			// disposes it.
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
			// Enum.Parse here is case sensitive and also accepts numeric text, even a number
			// matching no member. An unknown name throws ArgumentException, and null throws
			// ArgumentNullException, before Value changes.
			Value = (global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod)Enum.Parse(typeof(global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod), value);
			GC.KeepAlive(this);
			return;
		}
		/// <summary>
		/// This auto-property is where assigned choices are stored for this class; DebuggerDisplay
		/// in the base reads through it.
		/// </summary>
		public override global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod Value
		{
			get;set;
		}

		#endregion

		private bool m_IsDisposed;
        /// <summary>
        /// The int is cast without a range check, so any stored number becomes an OptionMethod as
        /// is. Add accepts duplicates, so an item added twice appears twice.
        /// </summary>
        protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod> collection, global::NativeLayouts.SharedValuePointer* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod)(*(int*)spValue));
        }

        /// <summary>
        /// Remove drops the first equal entry and does nothing when none matches.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod> collection, global::NativeLayouts.SharedValuePointer* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod)(*(int*)spValue));
        }
	}
}
