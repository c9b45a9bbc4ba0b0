/*
 * Two sealed holders wrap pointers to native layouts. NativeModelHolder reads the interface
 * pointer stored at the start of its native block and frees that block through Module1.FreeHolder
 * on either dispose path. NativeModelObserverHolder releases nothing on either path. Both forward
 * reset to kernelCast helpers and call GC.KeepAlive after each native access, so the holder stays
 * reachable for the duration of the call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeModelHolder : IDisposable
{
	private unsafe NativeLayouts.NativeModel2* pPtr = null;
	public unsafe ISolidsAlignToPlaneManager* GetNativeModel()
	{
		// Treats the first pointer-sized slot of the block as the interface pointer. pPtr starts
		// out null and must point at a valid block before this dereference.
		var return_ = *(ISolidsAlignToPlaneManager**)pPtr;
		GC.KeepAlive( this );
		return return_;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe ISolidsAlignToPlaneManager* op_MemberSelection()
	{
		var return_ = *(ISolidsAlignToPlaneManager**)pPtr;
		GC.KeepAlive( this );
		return return_;
	}

	public unsafe void reset()
	{
		kernelCast.ISolidsAlignToPlaneManagerUniquePtr_reset( pPtr );
		GC.KeepAlive( this );
	}


	#region IDisposable Support
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) // true when disposing, false when finalizing
	{
		// Both branches call the same release, so the native block is freed whether disposing is
		// true or false.
		if(disposing) ReleaseManagedResources();
		else
		{
			ReleaseUnmanagedResources();
		}
	}
	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
		GC.KeepAlive( this );
	}
	#endregion //IDisposable Support

   private unsafe void ReleaseManagedResources()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void ReleaseUnmanagedResources()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}


public sealed partial class NativeModelObserverHolder : IDisposable
{
	/// <summary>
	/// Starts out null; in this class it is only passed to the reset helper.
	/// </summary>
	private unsafe NativeLayouts.NativeWainscot* pPtr = null;

	public unsafe void reset()
	{
		kernelCast.NativeModelObserver_reset( pPtr );
		GC.KeepAlive( this );
	}

	#region IDisposable Support
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) // true when disposing, false when finalizing
	{
		// Both branches are empty releases, so Dispose only suppresses finalization.
		if(disposing) ReleaseManagedResources();
		else
		{
			ReleaseUnmanagedResources();
		}
	}
	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
		GC.KeepAlive( this );
	}
	#endregion //IDisposable Support

   private void ReleaseManagedResources()
   {
      // Nothing native is held here.
   }

   private void ReleaseUnmanagedResources()
   {
      // Nothing native is held here.
   }
}
