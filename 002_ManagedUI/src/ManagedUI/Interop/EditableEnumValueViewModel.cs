/*
 * Editable view model for a ThreadDirectionEnum value. It keeps the value in its own
 * auto-property, turns command strings into enum members, and maps native value items to enum
 * members when the base class adds or removes entries in a value collection. On disposal it marks
 * itself disposed and then hands over to EditableValueViewModelBase.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ThreadDirectionEnum = JalnoNor.ViewModels.SolidsHoleThreadedStyleViewModel.ThreadDirectionEnum;

namespace ManagedUI.Interop
{
	// ===============================================================================
	// Create definition for public class 'EditableEnumValueViewModel'                        
	// ===============================================================================
	public partial class EditableEnumValueViewModel : EditableValueViewModelBase
	{
		private bool m_IsDisposed;
		private ICommand m_AssignValueCommand;

		private void OnDispose()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		// ------------------------------------- Properties---------------------------------------- -
		#region Property 'AssignValueCommand'

		[Browsable(false)]
		[DisplayName("AssignValueCommand")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}

		/// <summary>
		/// An ICommand need not implement IDisposable, so the old command is disposed only when the
		/// cast succeeds.
		/// </summary>
		private void DestroyAssignValueCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand currValue = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			IDisposable disposable = currValue as IDisposable;
			if (disposable != null)
			{
				// Release reference to object
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		#endregion // PropertyDestroyer 'AssignValueCommand'

		// ---------------------------------------- Invocations------------------------------------- -
		#region AssignValueCommand

		public override ThreadDirectionEnum Value
		{
			// An auto-property override has its own backing field, so values set here are not
			// stored in the base class's m_Value.
			get; set;
		}

		/// <summary>
		/// Enum.Parse is case-sensitive here. "Left" gives Left, and "1" also gives Left because
		/// numeric strings are accepted. "left" or an unknown name throws ArgumentException, and
		/// null throws ArgumentNullException.
		/// </summary>
		private void OnAssignValueCommand(string value)
		{
			Value = (ThreadDirectionEnum)Enum.Parse(typeof(ThreadDirectionEnum), value);
			GC.KeepAlive(this);
		}

		#endregion // AssignValueCommand


		// ------------------------------------- Destructors---------------------------------------- -

		#region Dispose

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				// Dispose of managed resources
				try
				{
					OnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalize the base class
				base.Dispose(false);
			}
		}


		#endregion // Dispose
        /// <summary>
        /// The first int of the native item is cast directly: 0 gives Right and 1 gives Left.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ThreadDirectionEnum> collection, SegStyleRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((ThreadDirectionEnum)(*(int*)spValue));
        }

        /// <summary>
        /// ObservableCollection.Remove drops only the first equal entry, and returns false without
        /// throwing when there is none.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ThreadDirectionEnum> collection, SegStyleRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((ThreadDirectionEnum)(*(int*)spValue));
        }
	}
}
