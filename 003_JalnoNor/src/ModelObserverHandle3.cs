using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class ModelObserverHandle3 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe ModelObserverHandle3(void* p)
	{
		this.pPtr = (App.NativeLayouts.SlateBlock*)Module1.NewHolder(p);
	}

	private unsafe App.NativeLayouts.SlateBlock* pPtr;

	/// <summary>
	/// Sets the observer pointer in the native record, replacing any previous one.
	/// </summary>
	public unsafe void reset(ModelObserverNative* ptr)
	{
		try
		{
			Module1.ResetModelObserver(pPtr, ptr);
		}
		finally
		{
			GC.KeepAlive(this);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Dispose and finalize release through separate paths; only the dispose path may touch
			// managed state.
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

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
