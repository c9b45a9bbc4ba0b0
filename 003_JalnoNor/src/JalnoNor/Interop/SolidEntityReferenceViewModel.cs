/*
 * Extends the entity reference model with a one-time disposed flag. Dispose(true) sets that flag
 * and then hands off to the base Dispose(true) from a finally block, while Dispose(false) goes
 * straight to the base.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using JalnoNor.Interop;

namespace JalnoNor.Interop
{
    public class SolidEntityReferenceViewModel:
		    ManagedUI.Interop.SolidEntityReferenceModel
	    {
		    private bool m_IsDisposed;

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
                        // Runs in finally, so the base still releases its observer and native
                        // handles whatever happens in the try block.
                        base.Dispose(true);
                    }
                }
                else
                {
                    // The base Dispose acts only when disposing is true, so this path releases
                    // nothing.
                    base.Dispose(false);
                }
            }
	    }

}
