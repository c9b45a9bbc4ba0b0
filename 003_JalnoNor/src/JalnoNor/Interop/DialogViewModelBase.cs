/*
 * Exposes OK, Cancel and Help as bindable commands on a dialog view model whose actions call into
 * the native manager pointer held by NativeViewModelBase4. Each command setter registers itself
 * with the base class. Disposal later calls that setter with null, which clears the field, raises
 * PropertyChanged and disposes the old command. Dispose adds nothing of its own and passes
 * straight to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
	public class DialogViewModelBase : NativeViewModelBase4, IDisposable
	{
		private ICommand m_OKCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		/// <summary>
		/// The base constructor wraps the pointer first. Each lambda reads NativeModel only when
		/// its command runs, not here.
		/// </summary>
		public unsafe DialogViewModelBase(ISolidsRectangularPatternManager* pNativeModel)
			: base(pNativeModel)
		{
			// OK, Cancel and Help each forward straight to the native manager.
			OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
			HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
		}

		private void OnDispose()
		{
		}

		private void OnPreRunBehaviorModel()
		{
		}

		[DisplayName("OK")]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			private set
			{
				// Only non-null assignments register a destroyer, so the teardown call with null
				// adds none. Every non-null assignment adds one more, and a repeated null call
				// finds the field already null and does nothing.
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						OKCommand = setter;
					});
				}
				ICommand oKCommand = m_OKCommand;
				if (!object.ReferenceEquals(oKCommand, value))
				{
					m_OKCommand = value;
					// Listeners are told about the new command before the old one is disposed.
					RaisePropertyChanged("OKCommand");
					if (oKCommand is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
			}
		}

		[DisplayName("Cancel")]
		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						CancelCommand = setter;
					});
				}
				ICommand cancelCommand = m_CancelCommand;
				if (!object.ReferenceEquals(cancelCommand, value))
				{
					m_CancelCommand = value;
					RaisePropertyChanged("CancelCommand");
					if (cancelCommand is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
			}
		}

		[DisplayName("Help")]
		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						HelpCommand = setter;
					});
				}
				ICommand helpCommand = m_HelpCommand;
				if (!object.ReferenceEquals(helpCommand, value))
				{
					m_HelpCommand = value;
					RaisePropertyChanged("HelpCommand");
					if (helpCommand is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
				}
				finally
				{
					base.Dispose(A_0);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(A_0);
				}
			}
		}
	}
}
