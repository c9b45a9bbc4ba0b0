using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native pointer to an editable orientation.
/// </summary>
public sealed unsafe partial class EditableOrientationHandle : IDisposable
{
	/// <summary>The native holder of the orientation.</summary>
	private NativeLayouts.NativeEditableOrientation* pPtr;

	/// <summary>Gets the native orientation.</summary>
	public ISolidsHoleAxisManager.IEditableOrientation* GetModel()
	{
		// pPtr points at a holder whose first field is the orientation pointer; dereferencing
		// requires that the holder has not been disposed.
		ISolidsHoleAxisManager.IEditableOrientation* model = *(ISolidsHoleAxisManager.IEditableOrientation**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	/// <summary>Gives member access to the native orientation.</summary>
	[SpecialName]
	public ISolidsHoleAxisManager.IEditableOrientation* op_MemberSelection()
	{
		ISolidsHoleAxisManager.IEditableOrientation* model = *(ISolidsHoleAxisManager.IEditableOrientation**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	/// <summary>Releases the native orientation.</summary>
	public void reset()
	{
		// Releases the held orientation; the holder itself stays until disposal.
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
