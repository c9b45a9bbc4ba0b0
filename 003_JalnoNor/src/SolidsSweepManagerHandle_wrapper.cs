/*
 * Owns a native holder that stores a pointer to the sweep manager. GetNativeManager and
 * op_MemberSelection both read the holder's first slot and return it as the manager pointer. reset
 * passes the holder to native code, and Dispose frees the holder through Module1.FreeHolder.
 */
using System;
using ManagedUI.Interop;
public sealed partial class SolidsSweepManagerHandle : System.IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe SolidsSweepManagerHandle(void* p)
	{
		this.pPtr = (App.NativeLayouts.JuniperCell2*)Module1.NewHolder(p);
	}

	private unsafe global::App.NativeLayouts.JuniperCell2* pPtr;
	public unsafe ISolidsSweepManager* GetNativeManager()
	{
		// The cast to long* reads eight bytes, so the slot is treated as a 64-bit pointer.
		ISolidsSweepManager* ptr = (ISolidsSweepManager*)*(((long*)pPtr));
		GC.KeepAlive(this);
		return ptr;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe ISolidsSweepManager* op_MemberSelection()
	{
		ISolidsSweepManager* ptr = (ISolidsSweepManager*)*(((long*)pPtr));
		GC.KeepAlive(this);
		return ptr;
	}
	public unsafe void reset()
	{
		NativeMethods.ResetSolidsSweepManagerPointer(((global::App.NativeLayouts.JuniperCell2*)pPtr));
		GC.KeepAlive(this);
	}
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		// Both paths free the same holder; FreeHolder receives the field by reference.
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
