/*
 * Owns a native holder for the align-to-face manager through pPtr. Each access reads the interface
 * pointer from the first pointer-sized slot of the holder. reset forwards to a native call, and
 * both disposal paths free the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SolidsAlignToFaceManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeSolidsAlignToFaceManager* pPtr;
	public unsafe ISolidsAlignToFaceManager* GetNativeManager()
	{
		// pPtr must point at a live holder, because the cast reads the holder's first field as the
		// interface pointer.
		ISolidsAlignToFaceManager* manager = *(ISolidsAlignToFaceManager**)pPtr;
		GC.KeepAlive( this );
		return manager;
	}
	/// <summary>
	/// Returns the same pointer as GetNativeManager, read the same way.
	/// </summary>
	public unsafe ISolidsAlignToFaceManager* op_MemberSelection()
	{
		ISolidsAlignToFaceManager* manager = *(ISolidsAlignToFaceManager**)pPtr;
		GC.KeepAlive( this );
		return manager;
	}
	public unsafe void reset()
	{
		NativeMethods.ResetSolidsAlignToFaceManager( pPtr );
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
