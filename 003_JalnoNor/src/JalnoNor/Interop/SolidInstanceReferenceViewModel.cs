/*
 * Adds a disposed flag to the instance reference model. Dispose(true) sets the flag once and then,
 * from a finally block, lets the base release its observer and native handles, while
 * Dispose(false) only calls the base.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using JalnoNor.Interop;

namespace JalnoNor.Interop
{
    public class SolidInstanceReferenceViewModel : ManagedUI.Interop.SolidInstanceReferenceModel
		, System.IDisposable
    {
		private bool m_IsDisposed = false;

		private void DeterministicDisposeImpl()
		{
		    if (m_IsDisposed == false)
			{
				m_IsDisposed = true;
			}
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
		            if (m_IsDisposed == false)
			        {
					    m_IsDisposed = true;
				    }
				}
				finally
				{
					// Placed in finally so the base cleanup runs even if the try block throws.
					base.Dispose(true);
				}
			}
			else
			{
				// With false, the base skips all handle cleanup.
				base.Dispose(false);
			}
		}
    }
}
