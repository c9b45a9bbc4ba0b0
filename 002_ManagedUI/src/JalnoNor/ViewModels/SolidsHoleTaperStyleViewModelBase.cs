/*
 * Abstract view model for a tapered hole style. It passes the native style pointer to
 * TaperStyleViewModelBase and keeps a SolidsHoleStyleCommonViewModel child in m_Base.
 * DestroyBaseProperty releases that child. Disposal runs this class's own step first and the base
 * class cleanup after it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
	// ===============================================================================
	// Create definition for public class 'SolidsHoleTaperStyleViewModelBase'                        
	// ===============================================================================
	public abstract class SolidsHoleTaperStyleViewModelBase : TaperStyleViewModelBase
	{
		private bool m_IsDisposed;

		protected unsafe SolidsHoleTaperStyleViewModelBase(ISolidsHoleTaperStyle* pNativeModel)
			: base(pNativeModel)
		{
		}

		private void OnDispose()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		// ------------------------------------- Properties---------------------------------------- -
		#region Property 'Base'

		private SolidsHoleStyleCommonViewModel m_Base;

		/// <summary>
		/// The field is nulled before PropertyChanged is raised, so listeners already see no child,
		/// and the old child is disposed only after they have run.
		/// </summary>
		private void DestroyBaseProperty()
		{
			// The flag is declared in TaperStyleViewModelBase and is not cleared again here.
			m_InPropertyDestroyer = true;
			SolidsHoleStyleCommonViewModel currValue = m_Base;
			m_Base = null;
			RaisePropertyChanged("Base");
			if (currValue != null)
			{
				// Release reference to object
				currValue.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'Base'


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
					// This is in finally so the base cleanup still runs if OnDispose throws.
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
	}
}
