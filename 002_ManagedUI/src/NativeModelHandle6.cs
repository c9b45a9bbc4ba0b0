/*
 * Holds a pointer to a native block whose first slot is the shell manager pointer, reads that
 * pointer out on request, and frees the block on dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle6 : IDisposable
{
	private unsafe NativeLayouts.NativeJasper* pPtr;


	public unsafe ISolidsShellManager* GetShellManager()
	{
		// Reads the first pointer-sized slot of the block; KeepAlive keeps this handle from being
		// collected mid-read.
		ISolidsShellManager* result = *(ISolidsShellManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}


	[SpecialName]
	public unsafe ISolidsShellManager* op_MemberSelection()
	{
		ISolidsShellManager* result = *(ISolidsShellManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}


	public unsafe void reset()
	{
		NativeFunctions.DestroyShellManagerRef(this.pPtr);
		GC.KeepAlive(this);
	}


	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		// Both paths free through FreeHolder by reference, so the callee may update pPtr.
		if (A_0)
		{
			this.DestroyReference();
		}
		else
		{
			this.FinalizeReference();
		}
	}


	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void DestroyReference()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeReference()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
