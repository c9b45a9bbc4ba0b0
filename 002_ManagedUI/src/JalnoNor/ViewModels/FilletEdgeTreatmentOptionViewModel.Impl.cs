/*
 * Wraps a native fillet edge treatment option in a view model with one property, Radius, which the
 * constructor creates as an EditableDoubleViewModel. The constructor registers
 * DestroyRadiusProperty with the base, and the base's Dispose(true) runs it. That method clears
 * the field, raises PropertyChanged for Radius and disposes the old value if it implements
 * IDisposable.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


using ManagedUI.Interop;
using JalnoNor.Interop;
using MCCoreBase.ViewModels;


namespace JalnoNor.ViewModels
{
	public class FilletEdgeTreatmentOptionViewModel : NativeModelViewModel6
	{
		private bool m_IsDisposed;

		private EditableDoubleViewModel m_Radius;

		public unsafe FilletEdgeTreatmentOptionViewModel(IFilletEdgeTreatmentOption* pNativeModel)
			: base(pNativeModel)
		{
			m_Radius = new EditableDoubleViewModel();
			// The base skips a destroyer that is already registered, so calling this twice still
			// runs DestroyRadiusProperty only once at disposal.
			RegisterPropertyDestroyer(DestroyRadiusProperty);
		}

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

		#region Radius

		#region Property

		[System.ComponentModel.DisplayName("Radius")]
		public EditableDoubleViewModel Radius
		{
			get { return m_Radius; }
		}

		private void DestroyRadiusProperty()
		{
			this.m_InPropertyDestroyer = true;

			// The value is taken into a local before the field is nulled, so listeners see null
			// while the old object is still disposed afterwards.
			var local_propValue = this.m_Radius;
			this.m_Radius = null;
			this.RaisePropertyChanged("Radius");

			if (local_propValue is IDisposable)
				((IDisposable)local_propValue).Dispose();


			GC.KeepAlive(this);
		}

		#endregion


		#endregion


		#endregion
		#region Dispose Implementation

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// The local step runs first; base.Dispose(true) in finally then runs the registered
			// destroyers and frees both native holders.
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
