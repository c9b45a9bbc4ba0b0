/*
 * Owns a native holder for the solid-parameters model through pPtr. Each access reads the
 * interface pointer stored at the start of the holder. reset forwards to a native call, and either
 * disposal path frees the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SolidsAlignToFaceSolidParametersHandle : IDisposable
{
	private unsafe NativeLayouts.NativeSolidsAlignToFaceSolidParameters* pPtr;
	public unsafe ISolidsAlignToFaceSolidParameters* GetNativeModel()
	{
		// This dereference needs pPtr to point at a live holder, whose first field is the
		// interface pointer.
		ISolidsAlignToFaceSolidParameters* model = *(ISolidsAlignToFaceSolidParameters**)pPtr;
		GC.KeepAlive( this );
		return model;
	}
	/// <summary>
	/// Returns the same pointer as GetNativeModel.
	/// </summary>
	public unsafe ISolidsAlignToFaceSolidParameters* op_MemberSelection()
	{
		ISolidsAlignToFaceSolidParameters* model = *(ISolidsAlignToFaceSolidParameters**)pPtr;
		GC.KeepAlive( this );
		return model;
	}
	public unsafe void reset()
	{
		NativeMethods.ResetSolidsAlignToFaceSolidParameters( pPtr );
		GC.KeepAlive( this );
	}
	/// <summary>
	/// disposing only chooses which private method runs, and both of them free the holder through
	/// the same call.
	/// </summary>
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
