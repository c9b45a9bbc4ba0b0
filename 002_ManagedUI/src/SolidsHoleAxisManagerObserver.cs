using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native observer of a solids hole/axis manager model.
/// </summary>
public sealed unsafe partial class SolidsHoleAxisManagerObserver : IDisposable
{
	/// <summary>The native holder of the observer.</summary>
	private NativeLayouts.NativeWicket* pPtr;

	/// <summary>Releases the native observer.</summary>
	public void reset()
	{
		// Releases the held observer; the holder itself stays until disposal.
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
