/*
 * Holds a chamfer option's three editable numbers, Diameter, Distance and Angle, each an
 * EditableDoubleViewModel created in the constructor. Each private setter first hands the base a
 * delegate that writes back into the same property. It then stores the new value, raises
 * PropertyChanged and disposes the replaced instance if it is IDisposable. Dispose sets a flag and
 * then always forwards the same disposing flag to the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
	public class ChamferEdgeTreatmentOptionViewModel : DisposableViewModelBase
	{
		private bool m_IsDisposed;

		private EditableDoubleViewModel m_Diameter;

		private EditableDoubleViewModel m_Distance;

		private EditableDoubleViewModel m_Angle;

		/// <summary>
		/// Assigning through the setters rather than the fields is what registers each write-back
		/// delegate with the base and raises the first change notification.
		/// </summary>
		public ChamferEdgeTreatmentOptionViewModel()
		{
			Diameter = new EditableDoubleViewModel();
			Distance = new EditableDoubleViewModel();
			Angle = new EditableDoubleViewModel();
		}

		public EditableDoubleViewModel Diameter
		{
			get
			{
				return m_Diameter;
			}
			private set
			{
				// A null value is not registered, so if the delegate is later invoked with null it
				// clears the property without adding another registration.
				if (value != null)
				{
					base.RegisterPropertyDestroyer(delegate(EditableDoubleViewModel newValue)
					{
						Diameter = newValue;
					});
				}
				EditableDoubleViewModel editableDoubleViewModel = m_Diameter;
				// Reference comparison: assigning the instance already held does nothing, so no
				// event is raised and the current value is not disposed.
				if (editableDoubleViewModel != value)
				{
					EditableDoubleViewModel editableDoubleViewModel2 = editableDoubleViewModel;
					m_Diameter = value;
					RaisePropertyChanged("Diameter");
					// The old value is disposed only after the field holds the new one and
					// listeners have been told, so a handler reading the property sees the new
					// value.
					IDisposable disposable = editableDoubleViewModel2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		public EditableDoubleViewModel Distance
		{
			get
			{
				return m_Distance;
			}
			private set
			{
				if (value != null)
				{
					base.RegisterPropertyDestroyer(delegate(EditableDoubleViewModel newValue)
					{
						Distance = newValue;
					});
				}
				EditableDoubleViewModel editableDoubleViewModel = m_Distance;
				if (editableDoubleViewModel != value)
				{
					EditableDoubleViewModel editableDoubleViewModel2 = editableDoubleViewModel;
					m_Distance = value;
					RaisePropertyChanged("Distance");
					IDisposable disposable = editableDoubleViewModel2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		public EditableDoubleViewModel Angle
		{
			get
			{
				return m_Angle;
			}
			private set
			{
				if (value != null)
				{
					base.RegisterPropertyDestroyer(delegate(EditableDoubleViewModel newValue)
					{
						Angle = newValue;
					});
				}
				EditableDoubleViewModel editableDoubleViewModel = m_Angle;
				if (editableDoubleViewModel != value)
				{
					EditableDoubleViewModel editableDoubleViewModel2 = editableDoubleViewModel;
					m_Angle = value;
					RaisePropertyChanged("Angle");
					IDisposable disposable = editableDoubleViewModel2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The return inside try still runs the finally, so with disposing true the base
				// gets Dispose(true) and the block below is never reached.
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			// Reached only when disposing is false; the call sits in a finally like the branch
			// above.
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
