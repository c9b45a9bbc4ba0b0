public sealed unsafe partial class ModelPointerHandle : System.IDisposable
{
	/// <summary>
	/// Native holder whose first pointer-sized slot stores the NativeModelProxy pointer.
	/// </summary>
	private NativeLayouts.NativeIvory* pPtr;

	[System.Runtime.CompilerServices.SpecialName]
	public ManagedUI.Interop.NativeModelProxy* op_MemberSelection()
	{
		// Reads that first slot, so pPtr must still point at a live holder.
		ManagedUI.Interop.NativeModelProxy* proxy = *(ManagedUI.Interop.NativeModelProxy**)pPtr;
		System.GC.KeepAlive( this );
		return proxy;
	}

	public void reset()
	{
		// Hands the holder to the native reset routine; the managed handle stays alive until the
		// call returns.
		NativeMethods.ResetModelPointer( pPtr );
		System.GC.KeepAlive( this );
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Both branches reach the same native free routine.
		if ( disposing )
		{
			DestroyPointer();
		}
		else
		{
			FinalizePointer();
		}
	}

	public void Dispose()
	{
		Dispose( true );
		// Stops any finalizer from running after explicit disposal.
		System.GC.SuppressFinalize( this );
		System.GC.KeepAlive( this );
	}

   private unsafe void DestroyPointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
} // class ModelPointerHandle
