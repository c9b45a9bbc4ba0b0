/*
 * Presents a hole fit as a view model holding three editable children: a fit choice, a numeric
 * diameter and a diameter string. Each destroy method sets the inherited m_InPropertyDestroyer
 * flag, detaches its child by nulling the field, raises PropertyChanged for that property and only
 * then disposes the old child. The child is therefore already unreachable through the field when
 * listeners are notified, and a repeat call finds null and disposes nothing. Dispose, here and in
 * the nested fit editor, marks the instance disposed and then calls the base Dispose, inside a
 * finally when disposing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

public class SolidsHoleFitViewModel : NativeModelViewModel8
{
	public class EditableFitEnumViewModel : EditableEnumViewModel
	{
		private bool m_IsDisposed;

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
	}

	public enum FitEnum
	{
		None = 0,
		Normal = 1,
		Loose = 2,
		Close = 3,
		Nominal = 4,
		Press = 6,
		Transitional = 7,
		/// <summary>
		/// Clearance is 5 although it is declared after Press (6) and Transitional (7), so store
		/// and compare fits by their numeric values, never by declaration order.
		/// </summary>
		Clearance = 5,
		Tapped = 8
	}

	private bool m_IsDisposed;

	private EditableFitEnumViewModel m_Fit;

	private EditableDoubleViewModel m_Diameter;

	private EditableStringViewModel m_DiameterWithUnits;

	private void DestroyFitProperty()
	{
		m_InPropertyDestroyer = true;
		EditableFitEnumViewModel editableFitEnumViewModel = m_Fit;
		m_Fit = null;
		RaisePropertyChanged("Fit");
		if (editableFitEnumViewModel != null)
		{
			((IDisposable)editableFitEnumViewModel).Dispose();
		}
	}

	private void DestroyDiameterProperty()
	{
		m_InPropertyDestroyer = true;
		EditableDoubleViewModel editableDoubleViewModel = m_Diameter;
		m_Diameter = null;
		RaisePropertyChanged("Diameter");
		if (editableDoubleViewModel != null)
		{
			((IDisposable)editableDoubleViewModel).Dispose();
		}
	}

	private void DestroyDiameterWithUnitsProperty()
	{
		m_InPropertyDestroyer = true;
		EditableStringViewModel editableStringViewModel = m_DiameterWithUnits;
		m_DiameterWithUnits = null;
		RaisePropertyChanged("DiameterWithUnits");
		if (editableStringViewModel != null)
		{
			((IDisposable)editableStringViewModel).Dispose();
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
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
