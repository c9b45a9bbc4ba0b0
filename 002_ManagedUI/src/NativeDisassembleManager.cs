/*
 * Wraps a pointer to a native holder that stores the ISolidsDisassembleManager pointer. GetModel
 * and op_MemberSelection read the stored model pointer, reset forwards the holder to
 * NativeModule.ResetModelPointer, and both Dispose paths free the holder through
 * Module1.FreeHolder.
 */
using System;

public sealed partial class NativeDisassembleManager : IDisposable
{
	private unsafe NativeLayouts.NativeBagHandle* pPtr;

	public unsafe ISolidsDisassembleManager* GetModel()
	{
		// pPtr is read as a pointer to the model pointer, so this returns whatever address the
		// holder currently stores in its first slot.
		ISolidsDisassembleManager* model = *(ISolidsDisassembleManager**)pPtr;
		// Keeps this wrapper reachable until the native read has completed.
		GC.KeepAlive(this);
		return model;
	}

	public unsafe ISolidsDisassembleManager* op_MemberSelection()
	{
		ISolidsDisassembleManager* model = *(ISolidsDisassembleManager**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public unsafe void reset()
	{
		NativeModule.ResetModelPointer(pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   /// <summary>
   /// The field is passed by reference, so FreeHolder can rewrite pPtr itself.
   /// </summary>
   private unsafe void ReleaseOnDispose()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void ReleaseOnFinalize()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
