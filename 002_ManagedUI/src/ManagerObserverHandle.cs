/*
 * Owns one native observer holder through pPtr. reset passes the pointer to a native reset call,
 * and either disposal path frees the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ManagerObserverHandle : IDisposable
{
	private unsafe NativeLayouts.NativeUpright* pPtr;
	public unsafe void reset()
	{
		NativeMethods.ResetManagerObserver( pPtr );
		GC.KeepAlive( this );
	}
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		if ( disposing )
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}
	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
		GC.KeepAlive( this );
	}

   /// <summary>
   /// pPtr is passed by reference, so FreeHolder can update the field itself.
   /// </summary>
   private unsafe void DisposeManaged()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void DisposeUnmanaged()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
