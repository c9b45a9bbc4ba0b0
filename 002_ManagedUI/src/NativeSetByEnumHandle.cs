/*
 * Owns a native holder whose first slot stores an ISolidsHoleTaperStyle.IEditableSetByEnum
 * pointer. get and op_MemberSelection read that pointer back, reset passes the holder to
 * ReleaseSetByEnumHandle, and both disposal paths free the holder through FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using static NativeModule;

public sealed partial class NativeSetByEnumHandle : IDisposable
{
	private unsafe NativeRidge* pPtr;

	public unsafe ISolidsHoleTaperStyle.IEditableSetByEnum* get()
	{
		try
		{
			// The first slot of the holder is read as the enum editor pointer; op_MemberSelection
			// returns the same value.
			return *(ISolidsHoleTaperStyle.IEditableSetByEnum**)pPtr;
		}
		finally
		{
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	public unsafe ISolidsHoleTaperStyle.IEditableSetByEnum* op_MemberSelection()
	{
		try
		{
			return *(ISolidsHoleTaperStyle.IEditableSetByEnum**)pPtr;
		}
		finally
		{
			GC.KeepAlive(this);
		}
	}

	public unsafe void reset()
	{
		// The holder goes to the native release call; pPtr is not cleared here.
		ReleaseSetByEnumHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions()]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		// Explicit disposal and finalization both end in the same FreeHolder call on pPtr.
		if (A_0)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void OnDispose()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void OnFinalize()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
