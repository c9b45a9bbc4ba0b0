/*
 * A concrete editable value for FitEnum. It owns an assign command, stores the chosen fit, and
 * turns native value items into enum members for the standard and recent value lists kept by
 * EditableEnumViewModelBase2.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using JalnoNor.ViewModels;

namespace ManagedUI.Interop;

public class EditableEnumViewModel : EditableEnumViewModelBase2
{
	private bool m_IsDisposed;

	private ICommand m_AssignValueCommand;

	[Browsable(false)]
	[DisplayName("AssignValueCommand")]
	public ICommand AssignValueCommand => m_AssignValueCommand;

	public override SolidsHoleFitViewModel.FitEnum Value { get; set; }

	private void DestroyAssignValueCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand assignValueCommand = m_AssignValueCommand;
		m_AssignValueCommand = null;
		RaisePropertyChanged("AssignValueCommand");
		if (assignValueCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}

	private void OnAssignValueCommand(string value)
	{
		// Enum.Parse accepts a member name or a number, case-sensitively: "Clearance" gives
		// FitEnum.Clearance (5) and "6" gives Press. An unknown name throws ArgumentException and
		// null throws ArgumentNullException.
		Value = (SolidsHoleFitViewModel.FitEnum)Enum.Parse(SolidsHoleFitViewModel.FitEnum.None.GetType(), value);
	}
        /// <summary>
        /// Reads the first 4 bytes of the native item as an int and casts it, so a stored 5 becomes
        /// Clearance; the int is not checked against the defined members.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleFitViewModel.FitEnum> collection, NativeValueItem2* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((SolidsHoleFitViewModel.FitEnum)(*(int*)spValue));
        }

        /// <summary>
        /// ObservableCollection.Remove deletes only the first equal entry and does nothing if the
        /// value is absent.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleFitViewModel.FitEnum> collection, NativeValueItem2* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((SolidsHoleFitViewModel.FitEnum)(*(int*)spValue));
        }
}
