/*
 * Presents a hole preset as a ViewModelBase9 with four editable children: name, size name, numeric
 * diameter and a diameter string with units. The four destroy methods follow one order: set
 * m_InPropertyDestroyer, null the field, raise PropertyChanged with the property name, then
 * dispose the detached child, so a repeat call disposes nothing. When disposing, Dispose marks
 * this instance and calls the base in a finally. ViewModelBase9 then runs any destroyers
 * registered with RegisterPropertyDestroyer and releases its observer and native model handles.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

public class SolidsHolePresetViewModel : ViewModelBase9
{
	private bool m_IsDisposed;

	private EditableStringViewModel m_Name;

	private EditableStringViewModel m_SizeName;

	private EditableDoubleViewModel m_Diameter;

	private EditableStringViewModel m_SessionDiameterWithUnits;

	/// <summary>
	/// Constant for every preset; nothing in this class varies it.
	/// </summary>
	public string PresetToolTipImageKey => "";

	private void DestroyNameProperty()
	{
		m_InPropertyDestroyer = true;
		EditableStringViewModel editableStringViewModel = m_Name;
		m_Name = null;
		RaisePropertyChanged("Name");
		if (editableStringViewModel != null)
		{
			((IDisposable)editableStringViewModel).Dispose();
		}
	}

	private void DestroySizeNameProperty()
	{
		m_InPropertyDestroyer = true;
		EditableStringViewModel editableStringViewModel = m_SizeName;
		m_SizeName = null;
		RaisePropertyChanged("SizeName");
		if (editableStringViewModel != null)
		{
			((IDisposable)editableStringViewModel).Dispose();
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

	private void DestroySessionDiameterWithUnitsProperty()
	{
		m_InPropertyDestroyer = true;
		EditableStringViewModel editableStringViewModel = m_SessionDiameterWithUnits;
		m_SessionDiameterWithUnits = null;
		RaisePropertyChanged("SessionDiameterWithUnits");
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
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}
}
