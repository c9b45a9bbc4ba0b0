/*
 * Wraps native holder pointers in sealed disposable handles, one class for each native type. The
 * two manager handles read the interface pointer stored at the start of their holder. Every handle
 * forwards reset to a Module1 call and releases its holder through Module1.FreeHolder. Each method
 * that touches pPtr ends with GC.KeepAlive(this), so the handle stays reachable until the native
 * call or read has finished.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class SolidsDraftToExtrudeManagerHandle : IDisposable
{
	private unsafe NativeLayouts.SolidsDraftToExtrudeManagerNative *pPtr;

	/// <summary>
	/// Treats the holder as a pointer to an interface pointer and dereferences it once, so the
	/// result is the first pointer-sized value stored in the holder.
	/// </summary>
	public unsafe ISolidsDraftToExtrudeManager* GetNativeModel()
	{
		ISolidsDraftToExtrudeManager* val = *(ISolidsDraftToExtrudeManager**)pPtr;
		GC.KeepAlive(this);
		return val;
	}

	/// <summary>
	/// Reads the holder exactly as GetNativeModel does and returns the same pointer.
	/// </summary>
	public unsafe ISolidsDraftToExtrudeManager* op_MemberSelection()
	{
		ISolidsDraftToExtrudeManager* val = *(ISolidsDraftToExtrudeManager**)pPtr;
		GC.KeepAlive(this);
		return val;
	}

	/// <summary>
	/// Passes the holder itself to Module1, not the interface pointer read from it.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetSolidsDraftToExtrudeManager(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Both branches pass the field to FreeHolder. The flag chooses only which wrapper method runs.
	/// </summary>
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNativePointer();
		}
		else
		{
			FinalizeNativePointer();
		}
	}

	/// <summary>
	/// SuppressFinalize comes after the release, so a throw inside Dispose(true) leaves
	/// finalization still registered.
	/// </summary>
	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   /// <summary>
   /// Passing pPtr by ref lets FreeHolder write to this field directly rather than to a copy.
   /// </summary>
   private unsafe void ReleaseNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
public sealed partial class ModelObserverHandle7 : IDisposable
{
	/// <summary>
	/// Observer handles expose no pointer accessor. Code outside this class reaches the holder only
	/// through reset and disposal.
	/// </summary>
	private unsafe NativeLayouts.NativeLimestone *pPtr;

	public unsafe void reset()
	{
		Module1.ResetModelObserver(pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNativePointer();
		}
		else
		{
			FinalizeNativePointer();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void ReleaseNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
public sealed partial class SolidsDraftToFaceManagerHandle : IDisposable
{
	private unsafe NativeLayouts.SolidsDraftToFaceManagerNative *pPtr;

	/// <summary>
	/// Works like the extrude handle's accessor, but typed for the face manager interface.
	/// </summary>
	public unsafe ISolidsDraftToFaceManager* GetNativeModel()
	{
		ISolidsDraftToFaceManager* val = *(ISolidsDraftToFaceManager**)pPtr;
		GC.KeepAlive(this);
		return val;
	}

	public unsafe ISolidsDraftToFaceManager* op_MemberSelection()
	{
		ISolidsDraftToFaceManager* val = *(ISolidsDraftToFaceManager**)pPtr;
		GC.KeepAlive(this);
		return val;
	}

	public unsafe void reset()
	{
		Module1.ResetSolidsDraftToFaceManager(pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNativePointer();
		}
		else
		{
			FinalizeNativePointer();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void ReleaseNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
public sealed partial class FaceObserverHandle : IDisposable
{
	/// <summary>
	/// Has the same shape as ModelObserverHandle7. It differs only in the holder type and in the
	/// Module1 reset function it calls.
	/// </summary>
	private unsafe NativeLayouts.NativeMortar *pPtr;

	public unsafe void reset()
	{
		Module1.ResetFaceObserver(pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNativePointer();
		}
		else
		{
			FinalizeNativePointer();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void ReleaseNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
