/*
 * Adds an editable Radius to the fillet base view model. Its private setter registers a write-back
 * delegate, swaps the stored value, raises PropertyChanged and disposes the replaced value;
 * Dispose sets a flag and forwards to the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
	public class FilletEdgeTreatmentOptionViewModel : FilletViewModelBase
	{
		private bool m_IsDisposed;

		private EditableDoubleViewModel m_Radius;

		public EditableDoubleViewModel Radius
		{
			get
			{
				return m_Radius;
			}
			private set
			{
				if (value != null)
				{
					// FilletViewModelBase.DestroyManaged invokes this delegate with null, which
					// sets Radius to null and so disposes the current value.
					base.RegisterPropertyDestroyer(delegate(EditableDoubleViewModel newValue)
					{
						Radius = newValue;
					});
				}
				EditableDoubleViewModel editableDoubleViewModel = m_Radius;
				if (editableDoubleViewModel != value)
				{
					EditableDoubleViewModel editableDoubleViewModel2 = editableDoubleViewModel;
					m_Radius = value;
					RaisePropertyChanged("Radius");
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
				// Because the finally runs after the return, disposing true reaches
				// base.Dispose(true) only, which tears down the native model and observer.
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
