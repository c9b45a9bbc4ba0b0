/*
 * Exposes two command properties, TopToBottomCommand and BottomToTopCommand, on a view model built
 * on CopyDataViewModelBase. Callers can only read each command; its destroy method sets the
 * inherited flag, clears the field, raises PropertyChanged and only then disposes the old command.
 * Dispose with a true flag marks the instance disposed, then hands off to the base Dispose in a
 * finally block, so base cleanup runs even if the local step throws.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


using ManagedUI.Interop;
using JalnoNor.Interop;
using MCCoreBase.ViewModels;


namespace JalnoNor.ViewModels
{
	public class CopyDataViewModel : ManagedUI.Interop.CopyDataViewModelBase
	{
		/// <summary>
		/// Guards the one-time disposal step; CleanupManagedObjects and Dispose(true) both test and
		/// set it, so whichever runs first claims it.
		/// </summary>
		private bool m_IsDisposed;

		private System.Windows.Input.ICommand m_TopToBottomCommand;
		private System.Windows.Input.ICommand m_BottomToTopCommand;

		private void Initialize()
		{
			#region Generated Code

			#endregion
		}

		private void CleanupManagedObjects()
		{
			#region Generated Code

			if (!this.m_IsDisposed)
			{
				this.m_IsDisposed = true;
			}

			#endregion
		}

		#region Properties

		#region TopToBottomCommand

		#region Property

		[global::System.ComponentModel.DisplayName("TopToBottomCommand")]
		public System.Windows.Input.ICommand TopToBottomCommand { get { return this.m_TopToBottomCommand; } }

		private void DestroyTopToBottomCommandProperty()
		{
			// The inherited flag is set before the field is cleared and the change raised, so it
			// is already true when PropertyChanged handlers run.
			this.m_InPropertyDestroyer = true;

			var local_Command = this.m_TopToBottomCommand;
			this.m_TopToBottomCommand = null;
			// The field is nulled and the change announced before Dispose, so a handler reading
			// TopToBottomCommand sees null rather than a disposed command.
			this.RaisePropertyChanged("TopToBottomCommand");

			var local_disposable = local_Command as IDisposable;
			if (null != local_disposable) local_disposable.Dispose();


			GC.KeepAlive(this);
		}

		#endregion


		#endregion

		#region BottomToTopCommand

		#region Property

		[global::System.ComponentModel.DisplayName("BottomToTopCommand")]
		public System.Windows.Input.ICommand BottomToTopCommand { get { return this.m_BottomToTopCommand; } }

		/// <summary>
		/// Same order as DestroyTopToBottomCommandProperty: flag, clear, notify, then dispose the
		/// old value if it implements IDisposable.
		/// </summary>
		private void DestroyBottomToTopCommandProperty()
		{
			this.m_InPropertyDestroyer = true;

			var local_Command = this.m_BottomToTopCommand;
			this.m_BottomToTopCommand = null;
			this.RaisePropertyChanged("BottomToTopCommand");

			var local_disposable = local_Command as IDisposable;
			if (null != local_disposable) local_disposable.Dispose();


			GC.KeepAlive(this);
		}


		#endregion
		#endregion


		#endregion
		#region Dispose Implementation

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// A_0 selects the branch: true runs the local step and then base.Dispose(true); false
			// does no local work and only calls base.Dispose(false).
			if (A_0)
			{
				try
				{
					#region Generated Code

					if (!this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
					#endregion
				}
				finally
				{
					// Sits in finally so the base still releases its resources when the local step
					// throws.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					#region Generated Code
					#endregion
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#endregion
	}
}
