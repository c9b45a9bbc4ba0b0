/*
 * Extends the dialog view model with an OKNewCommand command and a CapEnds option, each torn down
 * by a destroyer that nulls the field, raises PropertyChanged and disposes the old value.
 * Dispose(bool) marks this level and passes the same flag to
 * SolidsRemoveSolidFilletsDialogViewModel, which passes it on to the interop base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public class SolidsRemoveSolidFilletsManagerViewModel : SolidsRemoveSolidFilletsDialogViewModel
    {
        private bool m_IsDisposed;

        private ICommand m_OKNewCommand;

        private EditableBoolViewModel m_CapEnds;

        private void ReleaseManaged()
		{
			if (m_IsDisposed)
			{
				return;
			}
			m_IsDisposed = true;
		}

		private void ReleaseNative()
		{
		}

		[DisplayName("OKNewCommand")]
		public ICommand OKNewCommand => m_OKNewCommand;

		private void DestroyOKNewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oKNewCommand = m_OKNewCommand;
			m_OKNewCommand = null;
			RaisePropertyChanged("OKNewCommand");
			IDisposable disposable = oKNewCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// CapEnds is an EditableBoolViewModel, so it is disposed without a cast; when the field is
		/// already null, only the notification is raised.
		/// </summary>
		private void DestroyCapEndsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel capEnds = m_CapEnds;
			m_CapEnds = null;
			RaisePropertyChanged("CapEnds");
			if (capEnds != null)
			{
				capEnds.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Disposal starts at this most derived level and reaches each base in turn through its
		/// finally block.
		/// </summary>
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
