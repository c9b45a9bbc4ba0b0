using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native pointer to an orientation editor.
/// </summary>
public sealed unsafe partial class OrientationEditorHandle : IDisposable
{
	/// <summary>The native holder of the editor.</summary>
	private NativeLayouts.NativeYoke* pPtr;

	/// <summary>Gives member access to the native editor.</summary>
	[SpecialName]
	public ManagedUI.Interop.OrientationEditor* op_MemberSelection()
	{
		// pPtr points at a holder whose first field is the editor pointer; dereferencing requires
		// that the holder has not been disposed.
		ManagedUI.Interop.OrientationEditor* editor = *(ManagedUI.Interop.OrientationEditor**)pPtr;
		GC.KeepAlive(this);
		return editor;
	}

	/// <summary>Releases the native editor.</summary>
	public void reset()
	{
		// Releases the held editor; the holder itself stays until disposal.
		NativeMethods.Reset(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>Releases the native holder.</summary>
	/// <param name="disposing">true: Call from public Dispose method.</param>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		// Explicit disposal and finalization take separate native release paths.
		if (disposing)
		{
			DisposeCore();
		}
		else
		{
			FinalizeCore();
		}
	}

	/// <summary>Disposes this instance.</summary>
	public void Dispose()
	{
		Dispose(true);
		// Finalization is suppressed only after the native holder has been released.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void DisposeCore()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeCore()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
