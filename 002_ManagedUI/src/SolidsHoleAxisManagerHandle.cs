using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native pointer to a solids hole/axis manager model.
/// </summary>
public sealed unsafe partial class SolidsHoleAxisManagerHandle : IDisposable
{
	/// <summary>The native holder of the model.</summary>
	private NativeLayouts.NativeSolidsHoleAxisManager* pPtr;

	/// <summary>Gets the native model.</summary>
	public ISolidsHoleAxisManager* GetModel()
	{
		// pPtr points at a holder whose first field is the model pointer; dereferencing requires
		// that the holder has not been disposed.
		ISolidsHoleAxisManager* model = *(ISolidsHoleAxisManager**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	/// <summary>Gives member access to the native model.</summary>
	[SpecialName]
	public ISolidsHoleAxisManager* op_MemberSelection()
	{
		ISolidsHoleAxisManager* model = *(ISolidsHoleAxisManager**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	/// <summary>Releases the native model.</summary>
	public void reset()
	{
		// Releases the held model; GetModel afterwards returns whatever the holder then contains.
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
