/*
 * Wraps a native holder whose first slot stores an ISolidsAlignToFaceManager pointer: the
 * constructor allocates the holder, GetNativeManager and op_MemberSelection read the slot, reset
 * nulls it, and Dispose frees the holder. The accessors and reset end with GC.KeepAlive so the
 * handle stays reachable until the native access has finished.
 */
using global::System;
using System.Runtime.InteropServices;
using global::JalnoNor.Interop;
using MCCoreBase.Interop;
using ManagedUI.Interop;

public sealed partial class NativeManagerHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeManagerHandle(void* p)
	{
		this.pPtr = (App.NativeLayouts.NativeManagerPointer*)Module1.NewHolder(p);
	}

	/// <summary>
	/// The accessors dereference this without a check, so they need the holder to still be
	/// allocated.
	/// </summary>
	unsafe App.NativeLayouts.NativeManagerPointer* pPtr = null;

	
	unsafe public ISolidsAlignToFaceManager* GetNativeManager()
	{
		var result = *(ISolidsAlignToFaceManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	unsafe public ISolidsAlignToFaceManager* op_MemberSelection()
	{
		var result = *(ISolidsAlignToFaceManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	unsafe public void reset()
	{
		// Only the slot is nulled; the holder stays allocated until Dispose, and GetNativeManager
		// returns null from then on.
		GeomModules_JalnoNor_ISolidsAlignToFaceManager_Ptr__resetptr(pPtr);
		GC.KeepAlive(this);
	}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				InternalRelease();
				return;
			}
			InternalFinalize();
		}

		public void Dispose() {
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe void InternalRelease()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void InternalFinalize()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		// Clears the slot that holds the manager pointer.
		private static unsafe void GeomModules_JalnoNor_ISolidsAlignToFaceManager_Ptr__resetptr(App.NativeLayouts.NativeManagerPointer* p0)
		{
			if (p0 != null)
				*(void**)p0 = null;
		}
	}
