/*
 * Links managed view models to native hole-style structures through raw memory. The handle helpers
 * allocate a GCHandle for a view model and store its integer form in the first 8 bytes of a native
 * slot. Other helpers read that object back, retarget the handle, or free it and zero the slot, so
 * a slot must go through Alloc before any Get, Peek, Set or Release on it. The remaining helpers
 * work on the first 64-bit word of native structs: they read it as a pointer, test it for zero,
 * compare it across two structs, overwrite it, or swap pointers between two locations. Only
 * ReleaseOwnedHolder and ReleaseWithOptionalFree release native memory, by running DestroyHoleCore
 * on a block and then deleting 64 bytes.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using ManagedUI.Interop;
using JalnoNor.ViewModels;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// Turns the 64-bit slot value back into its GCHandle and frees it, then writes zero into the
	/// slot. After the free, the handle no longer keeps the target alive. If the slot already holds
	/// zero, the cast throws InvalidOperationException, so a second release of the same slot throws
	/// rather than reaching Free.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ReleaseAgrHandle(AgrSlot* slot)
	{
		// Reads the first 8 bytes of the slot, so the slot layout must start with the value
		// written by AllocAgrHandle.
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// Creates a normal (strong) GCHandle that keeps target alive until ReleaseAgrHandle runs on
	/// this slot. It overwrites whatever value the slot held and returns the same slot pointer so
	/// calls can be chained.
	/// </summary>
	internal static unsafe AgrSlot* AllocAgrHandle(AgrSlot* slot, NativeModelViewModelBase target)
	{
		// The handle's integer form is widened with ToInt64 so the same 8-byte store works
		// whatever the process pointer size.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)slot = intPtr.ToInt64();
		return slot;
	}

	/// <summary>
	/// Recovers the object stored by AllocAhbHandle or by the latest SetAhbInHandle. The cast
	/// throws InvalidCastException if the target has another type. A null target passes the cast
	/// and is returned as null.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe NativeModelViewModel GetAhbFromHandle(AhbSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (NativeModelViewModel)gCHandle.Target;
	}

	/// <summary>
	/// Reads the handle the same way as GetAhbFromHandle. Neither call changes the slot or the
	/// handle, so either can run any number of times between Alloc and Release.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe NativeModelViewModel PeekAhbFromHandle(AhbSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (NativeModelViewModel)gCHandle.Target;
	}

	/// <summary>
	/// Changes which object the existing handle refers to without allocating a new handle. The
	/// slot's 64-bit value stays the same, so one Release still suffices, and the previous target
	/// is no longer held by this handle. The slot must hold a live handle, because a zero slot
	/// makes the cast throw.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe AhbSlot* SetAhbInHandle(AhbSlot* slot, NativeModelViewModel target)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = target;
		return slot;
	}

	/// <summary>
	/// Same sequence as ReleaseAgrHandle: free the handle, then zero the slot. Afterwards, Get,
	/// Peek or Set on this slot throws at the cast instead of using a freed handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseAhbHandle(AhbSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// Allocates a strong handle for target and stores it in the slot. Each call needs exactly one
	/// ReleaseAhbHandle on the same slot to free the handle it creates.
	/// </summary>
	internal static unsafe AhbSlot* AllocAhbHandle(AhbSlot* slot, NativeModelViewModel target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)slot = intPtr.ToInt64();
		return slot;
	}

	/// <summary>
	/// The Ahk helpers follow the Ahb pattern with NativeViewModelBase2 as the stored type. The
	/// cast throws InvalidCastException for a target of an unrelated type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe NativeViewModelBase2 GetAhkFromHandle(AhkSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (NativeViewModelBase2)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe NativeViewModelBase2 PeekAhkFromHandle(AhkSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (NativeViewModelBase2)gCHandle.Target;
	}

	/// <summary>
	/// Setting Target does not change the integer the slot holds, so any copy of the slot value
	/// taken earlier now reaches the new target as well.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe AhkSlot* SetAhkInHandle(AhkSlot* slot, NativeViewModelBase2 target)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = target;
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseAhkHandle(AhkSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// Stores the new handle's integer form in the slot's first word, as AllocAhbHandle does.
	/// </summary>
	internal static unsafe AhkSlot* AllocAhkHandle(AhkSlot* slot, NativeViewModelBase2 target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)slot = intPtr.ToInt64();
		return slot;
	}

	/// <summary>
	/// The Ahq helpers store SegmentStyleViewModelBase objects with the same Alloc, Get or Peek,
	/// Set and Release sequence as the Ahb helpers.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe SegmentStyleViewModelBase GetAhqFromHandle(AhqSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (SegmentStyleViewModelBase)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe SegmentStyleViewModelBase PeekAhqFromHandle(AhqSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (SegmentStyleViewModelBase)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe AhqSlot* SetAhqInHandle(AhqSlot* slot, SegmentStyleViewModelBase target)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = target;
		return slot;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. From then on, every other Ahq call on this slot throws
	/// until AllocAhqHandle stores a new handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ReleaseAhqHandle(AhqSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)slot = 0L;
	}

	internal static unsafe AhqSlot* AllocAhqHandle(AhqSlot* slot, SegmentStyleViewModelBase target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)slot = intPtr.ToInt64();
		return slot;
	}

	/// <summary>
	/// The Aid helpers do the same for EditableViewModelBase. Get and Peek throw
	/// InvalidCastException when the target is an object of another type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe EditableViewModelBase GetAidFromHandle(AidSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (EditableViewModelBase)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe EditableViewModelBase PeekAidFromHandle(AidSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (EditableViewModelBase)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe AidSlot* SetAidInHandle(AidSlot* slot, EditableViewModelBase target)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = target;
		return slot;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseAidHandle(AidSlot* slot)
	{
		IntPtr intPtr = new IntPtr(*(long*)slot);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(long*)slot = 0L;
	}

	/// <summary>
	/// Each handle allocated here stays alive until ReleaseAidHandle frees it, so the target cannot
	/// be collected in between.
	/// </summary>
	internal static unsafe AidSlot* AllocAidHandle(AidSlot* slot, EditableViewModelBase target)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
		*(long*)slot = intPtr.ToInt64();
		return slot;
	}

	/// <summary>
	/// Dereferences source: the first 8 bytes of the record are taken as a HoleListRef address and
	/// returned. The result is the stored pointer, not the address of source, and a zero first word
	/// yields null.
	/// </summary>
	internal static unsafe HoleListRef* ReadAknPointer(NativeRecord16Slot45* source)
	{
		return *(HoleListRef**)source;
	}

	/// <summary>
	/// Returns the argument unchanged without reading memory, so a null argument comes back as
	/// null. The other ReturnSame helpers behave the same way for their own types.
	/// </summary>
	internal unsafe static HoleStyleRef* ReturnSameAkhPointer(HoleStyleRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same first-word dereference as ReadAknPointer, here yielding the NativeRecord45 address held
	/// at the start of a segment style item.
	/// </summary>
	internal static unsafe NativeRecord45* ReadAlsPointer(NativeSegmentStyleItem* source)
	{
		return *(NativeRecord45**)source;
	}

	internal unsafe static NativeSegmentStyleModel* ReturnSameAjlPointer(NativeSegmentStyleModel* _Arg)
	{
		return _Arg;
	}

	internal unsafe static FilletRef* ReturnSameAjmPointer(FilletRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the NativeRecord42 address stored at the start of the fillet type value.
	/// ReadAmsPointer yields the same record type from another slot type.
	/// </summary>
	internal static unsafe NativeRecord42* ReadAlqPointer(NativeFilletTypeValue* source)
	{
		return *(NativeRecord42**)source;
	}

	internal unsafe static NativeRidge* ReturnSameAjcPointer(NativeRidge* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeRecord59* ReadAlpPointer(DiameterRef* source)
	{
		return *(NativeRecord59**)source;
	}

	internal unsafe static NativePrism* ReturnSameAinPointer(NativePrism* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLattice* ReturnSameAimPointer(NativeLattice* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// ReadAloPointer and ReadAlnPointer use the same first-word dereference. A source whose first
	/// word is zero gives a null result, and no check is made before it is returned.
	/// </summary>
	internal static unsafe NativeRecord61* ReadAloPointer(SegStyleRef* source)
	{
		return *(NativeRecord61**)source;
	}

	internal static unsafe NativeRecord60* ReadAlnPointer(CollectionValueNativeStruct* source)
	{
		return *(NativeRecord60**)source;
	}

	internal unsafe static CustomHoleRef* ReturnSameAkePointer(CustomHoleRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ThreadRef* ReturnSameAjjPointer(ThreadRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeSpindle* ReturnSameAjaPointer(NativeSpindle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeQuill* ReturnSameAikPointer(NativeQuill* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeBlock64* ReturnSameAkaPointer(NativeBlock64* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the first 8 bytes of source as a pointer to the nested enum interface type. The enum
	/// readers that follow use the same pattern for their own source types.
	/// </summary>
	internal static unsafe ISolidsHoleCustomStyle.IEditableSegmentStyleEnum* ReadHoleStyleEnum(HoleStyleRef* source)
	{
		return *(ISolidsHoleCustomStyle.IEditableSegmentStyleEnum**)source;
	}

	internal static unsafe ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* ReadCustomSegmentStyleEnum(NativeSegmentStyleModel* source)
	{
		return *(ISolidsHoleCustomSegment.IEditableSegmentStyleEnum**)source;
	}

	internal static unsafe ISolidsHoleCustomSegment.IEditableFilletTypeEnum* ReadFilletTypeEnum(FilletRef* source)
	{
		return *(ISolidsHoleCustomSegment.IEditableFilletTypeEnum**)source;
	}

	internal static unsafe ISolidsHoleTaperStyle.IEditableSetByEnum* ReadTaperSetByEnum(NativeRidge* source)
	{
		return *(ISolidsHoleTaperStyle.IEditableSetByEnum**)source;
	}

	internal static unsafe ISolidsHoleThreadedStyle.IEditableThreadDirectionEnum* ReadThreadDirectionEnum(NativePrism* source)
	{
		return *(ISolidsHoleThreadedStyle.IEditableThreadDirectionEnum**)source;
	}

	internal static unsafe ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum* ReadDisplayedDiameterEnum(NativeLattice* source)
	{
		return *(ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum**)source;
	}

	/// <summary>
	/// Identity helpers for the types that the null tests below examine.
	/// </summary>
	internal unsafe static CollectionValueNativeStruct* ReturnSameAitPointer(CollectionValueNativeStruct* _Arg)
	{
		return _Arg;
	}

	internal unsafe static SegStyleRef* ReturnSameAizPointer(SegStyleRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DiameterRef* ReturnSameAjiPointer(DiameterRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeFilletTypeValue* ReturnSameAjsPointer(NativeFilletTypeValue* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same effect as ReturnSameAjjPointer: the ThreadRef pointer is returned as given.
	/// </summary>
	internal unsafe static ThreadRef* ReturnSameAjjAltPointer(ThreadRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeSegmentStyleItem* ReturnSameAjyPointer(NativeSegmentStyleItem* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// True when the first 64-bit word of _Left is zero. The U1 return attribute makes native
	/// callers receive the bool as a single byte. The tests through IsAitNull apply the same check
	/// to their own structs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAjyNull(NativeSegmentStyleItem* _Left, void* nullPointer) => *(long*)_Left == 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAjsNull(NativeFilletTypeValue* _Left, void* nullPointer) => *(long*)_Left == 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAjiNull(DiameterRef* _Left, void* nullPointer) => *(long*)_Left == 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAizNull(SegStyleRef* _Left, void* nullPointer) => *(long*)_Left == 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAitNull(CollectionValueNativeStruct* _Left, void* nullPointer) => *(long*)_Left == 0L;

	internal unsafe static SolidRef* ReturnSameAlaPointer(SolidRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges the two pointer values stored at the given addresses. With *_Left = p and *_Right
	/// = q, afterwards *_Left = q and *_Right = p. Passing the same address twice leaves the value
	/// unchanged. Only the pointers move; the data they point to is neither copied nor freed.
	/// </summary>
	internal unsafe static void SwapAraPointers(PtrA** _Left, PtrA** _Right)
	{
		PtrA* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAipPointers(PtrB** _Left, PtrB** _Right)
	{
		PtrB* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAirPointers(EnumValueNativeStruct** _Left, EnumValueNativeStruct** _Right)
	{
		EnumValueNativeStruct* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAivPointers(PtrD** _Left, PtrD** _Right)
	{
		PtrD* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAixPointers(PtrE** _Left, PtrE** _Right)
	{
		PtrE* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapArbPointers(PtrF** _Left, PtrF** _Right)
	{
		PtrF* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAjePointers(PtrG** _Left, PtrG** _Right)
	{
		PtrG* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAjgPointers(PtrH** _Left, PtrH** _Right)
	{
		PtrH* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapArcPointers(PtrI** _Left, PtrI** _Right)
	{
		PtrI* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAjoPointers(PtrJ** _Left, PtrJ** _Right)
	{
		PtrJ* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAjqPointers(FilletTypeNativeHandle** _Left, FilletTypeNativeHandle** _Right)
	{
		FilletTypeNativeHandle* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAjuPointers(PtrL** _Left, PtrL** _Right)
	{
		PtrL* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAjwPointers(PtrM** _Left, PtrM** _Right)
	{
		PtrM* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAkaPointers(NativeBlock64** _Left, NativeBlock64** _Right)
	{
		NativeBlock64* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAkcPointers(NativeCollection** _Left, NativeCollection** _Right)
	{
		NativeCollection* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAkgPointers(PtrO** _Left, PtrO** _Right)
	{
		PtrO* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAkjPointers(PtrP** _Left, PtrP** _Right)
	{
		PtrP* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAklPointers(NativeEditorTarget** _Left, NativeEditorTarget** _Right)
	{
		NativeEditorTarget* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAknPointers(HoleListRef** _Left, HoleListRef** _Right)
	{
		HoleListRef* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapAkpPointers(NativeStyleEditorTarget** _Left, NativeStyleEditorTarget** _Right)
	{
		NativeStyleEditorTarget* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	/// <summary>
	/// The swaps for the nested enum interface pointers, and for the style interface pointers after
	/// them, use the same temporary-based exchange. No pointed-to object changes owner or lifetime.
	/// </summary>
	internal unsafe static void SwapHoleStylePointers(ISolidsHoleCustomStyle.IEditableSegmentStyleEnum** _Left, ISolidsHoleCustomStyle.IEditableSegmentStyleEnum** _Right)
	{
		ISolidsHoleCustomStyle.IEditableSegmentStyleEnum* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapCustomSegmentStylePointers(ISolidsHoleCustomSegment.IEditableSegmentStyleEnum** _Left, ISolidsHoleCustomSegment.IEditableSegmentStyleEnum** _Right)
	{
		ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapFilletTypePointers(ISolidsHoleCustomSegment.IEditableFilletTypeEnum** _Left, ISolidsHoleCustomSegment.IEditableFilletTypeEnum** _Right)
	{
		ISolidsHoleCustomSegment.IEditableFilletTypeEnum* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapTaperSetByPointers(ISolidsHoleTaperStyle.IEditableSetByEnum** _Left, ISolidsHoleTaperStyle.IEditableSetByEnum** _Right)
	{
		ISolidsHoleTaperStyle.IEditableSetByEnum* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapThreadDirectionPointers(ISolidsHoleThreadedStyle.IEditableThreadDirectionEnum** _Left, ISolidsHoleThreadedStyle.IEditableThreadDirectionEnum** _Right)
	{
		ISolidsHoleThreadedStyle.IEditableThreadDirectionEnum* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapDisplayedDiameterPointers(ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum** _Left, ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum** _Right)
	{
		ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapCustomStylePointers(ISolidsHoleCustomStyle** _Left, ISolidsHoleCustomStyle** _Right)
	{
		ISolidsHoleCustomStyle* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapCustomSegmentPointers(ISolidsHoleCustomSegment** _Left, ISolidsHoleCustomSegment** _Right)
	{
		ISolidsHoleCustomSegment* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapTaperStylePointers(ISolidsHoleTaperStyle** _Left, ISolidsHoleTaperStyle** _Right)
	{
		ISolidsHoleTaperStyle* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	internal unsafe static void SwapThreadedStylePointers(ISolidsHoleThreadedStyle** _Left, ISolidsHoleThreadedStyle** _Right)
	{
		ISolidsHoleThreadedStyle* intPtr = *_Left;
		*_Left = *_Right;
		*_Right = intPtr;
	}

	/// <summary>
	/// Same identity as ReturnSameAlaPointer.
	/// </summary>
	internal unsafe static SolidRef* ReturnSameAlaAltPointer(SolidRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Takes the block pointer stored at the start of holder. When it is non-null, runs
	/// DestroyHoleCore on it and then deletes its storage. A holder whose first word is zero causes
	/// nothing to be destroyed or freed.
	/// </summary>
	internal unsafe static void ReleaseOwnedHolder(CppLayoutBlock115* holder)
	{
		NativeBlock64* intPtr = *(NativeBlock64**)holder;
		if (intPtr != null)
		{
			// Runs before delete because, once delete has run, the block's memory is no longer
			// valid to pass to DestroyHoleCore.
			DestroyHoleCore((HoleCoreRef*)intPtr);
			// Passes the size 64 along with the pointer, the same size ReleaseWithOptionalFree
			// uses.
			delete(intPtr, 64uL);
		}
	}

	/// <summary>
	/// Stores the block address in the holder's first 8 bytes and returns holder. A block already
	/// stored there is overwritten without DestroyHoleCore or delete, so releasing it stays with
	/// the caller. ReleaseOwnedHolder later frees whatever block the holder points at.
	/// </summary>
	internal unsafe static CppLayoutBlock115* AssignHolderPointer(CppLayoutBlock115* holder, NativeBlock64* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	/// <summary>
	/// Same store-and-return pattern for an ISolidsHoleCustomStyle pointer. The Assign helpers
	/// below do the same for their own pointer types, and none of them reads or releases the
	/// previous value.
	/// </summary>
	internal unsafe static ChunkPtrHolder* AssignChunkPointer(ChunkPtrHolder* holder, ISolidsHoleCustomStyle* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal static unsafe StyleSegmentPtrA* AssignStyleSegmentPointer(StyleSegmentPtrA* holder, ISolidsHoleCustomStyle.IEditableSegmentStyleEnum* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal static unsafe StyleSegmentPtrB* AssignStyleSegmentPointerB(StyleSegmentPtrB* holder, ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal static unsafe FilletTypePtrHolder* AssignFilletTypePointer(FilletTypePtrHolder* holder, ISolidsHoleCustomSegment.IEditableFilletTypeEnum* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal unsafe static CustomSegmentPtrHolder* AssignCustomSegmentPointer(CustomSegmentPtrHolder* holder, ISolidsHoleCustomSegment* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal static unsafe SetByPtrHolder* AssignSetByPointer(SetByPtrHolder* holder, ISolidsHoleTaperStyle.IEditableSetByEnum* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal unsafe static TaperStylePtrHolder* AssignTaperStylePointer(TaperStylePtrHolder* holder, ISolidsHoleTaperStyle* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal unsafe static ThreadedStylePtrHolder* AssignThreadedStylePointer(ThreadedStylePtrHolder* holder, ISolidsHoleThreadedStyle* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal static unsafe ThreadDirectionPtrHolder* AssignThreadDirectionPointer(ThreadDirectionPtrHolder* holder, ISolidsHoleThreadedStyle.IEditableThreadDirectionEnum* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	internal static unsafe DiameterPtrHolder* AssignDisplayedDiameterPointer(DiameterPtrHolder* holder, ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum* _Ptr_)
	{
		*(long*)holder = (long)_Ptr_;
		return holder;
	}

	/// <summary>
	/// Same first-word dereference as the earlier Read helpers, reading from another slot type to
	/// give the same record type as ReadAlnPointer.
	/// </summary>
	internal static unsafe NativeRecord60* ReadAmePointer(ReadSlotA* source)
	{
		return *(NativeRecord60**)source;
	}

	internal static unsafe NativeRecord61* ReadAmiPointer(ReadSlotB* source)
	{
		return *(NativeRecord61**)source;
	}

	internal static unsafe NativeRecord59* ReadAmnPointer(ReadSlotC* source)
	{
		return *(NativeRecord59**)source;
	}

	internal static unsafe NativeRecord42* ReadAmsPointer(ReadSlotD* source)
	{
		return *(NativeRecord42**)source;
	}

	internal static unsafe NativeRecord45* ReadAnbPointer(ReadSlotE* source)
	{
		return *(NativeRecord45**)source;
	}

	/// <summary>
	/// True when the first word is non-zero, the inverse of the null tests. The helpers through
	/// IsAikNonNull apply this test to their own structs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAjlNonNull(NativeSegmentStyleModel* source) => *(long*)source != 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAjmNonNull(FilletRef* source) => *(long*)source != 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAjcNonNull(NativeRidge* source) => *(long*)source != 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAinNonNull(NativePrism* source) => *(long*)source != 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAimNonNull(NativeLattice* source) => *(long*)source != 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAjjNonNull(ThreadRef* source) => *(long*)source != 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAjaNonNull(NativeSpindle* source) => *(long*)source != 0L;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAikNonNull(NativeQuill* source) => *(long*)source != 0L;

	/// <summary>
	/// Always runs DestroyHoleCore on block, then deletes its 64 bytes only when bit 0 of flags is
	/// set. With flags = 1 or 3 the storage is freed; with flags = 0 or 2 only the core is
	/// destroyed and the memory stays allocated. The block address is returned in every case, so
	/// after a freeing call it refers to released memory.
	/// </summary>
	internal static unsafe void* ReleaseWithOptionalFree(NativeBlock64* block, uint flags)
	{
		DestroyHoleCore((HoleCoreRef*)block);
		if ((flags & 1) != 0)
		{
			delete(block, 64uL);
		}
		return block;
	}

	/// <summary>
	/// Has an empty body, as do the other list-owner Destroy methods through
	/// DestroyCountersinkListOwner. Calling any of them changes no memory and frees nothing.
	/// </summary>
	internal static unsafe void DestroyPointListOwner(PointListOwner* owner)
	{
	}

	internal static unsafe void DestroySegmentListOwner(NativeRecord24Slot44* owner)
	{
	}

	internal static unsafe void DestroyFilletListOwner(NativeRecord24Slot43* owner)
	{
	}

	internal static unsafe void DestroyThreadListOwner(NativeRecord24Slot41* owner)
	{
	}

	internal static unsafe void DestroyDiameterListOwner(NativeRecord24Slot40* owner)
	{
	}

	internal static unsafe void DestroyTaperListOwner(NativeRecord24Slot42* owner)
	{
	}

	internal static unsafe void DestroySetByListOwner(NativeRecord24Slot63* owner)
	{
	}

	internal static unsafe void DestroyStyleListOwner(NativeRecord24Slot64* owner)
	{
	}

	internal static unsafe void DestroyChamferListOwner(NativeRecord24Slot67* owner)
	{
	}

	internal static unsafe void DestroyBoreListOwner(NativeRecord24Slot66* owner)
	{
	}

	internal static unsafe void DestroyCountersinkListOwner(NativeRecord24Slot65* owner)
	{
	}

	/// <summary>
	/// Compares the first 64-bit words of the two structs, not their addresses. Two distinct
	/// structs that both hold the pointer value 0x1000 compare equal, and so do two zero words. The
	/// IsDxEqual helpers that follow apply the same test with other right-hand types.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDxEqualAim(NativeCursorC* _Left, NativeLattice* _Right) => *(long*)_Left == *(long*)_Right;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDxEqualAin(NativeCursorC* _Left, NativePrism* _Right) => *(long*)_Left == *(long*)_Right;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDxEqualAjc(NativeCursorC* _Left, NativeRidge* _Right) => *(long*)_Left == *(long*)_Right;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDxEqualAik(NativeCursorC* _Left, NativeQuill* _Right) => *(long*)_Left == *(long*)_Right;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDxEqualAja(NativeCursorC* _Left, NativeSpindle* _Right) => *(long*)_Left == *(long*)_Right;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDxEqualAjl(NativeCursorC* _Left, NativeSegmentStyleModel* _Right) => *(long*)_Left == *(long*)_Right;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDxEqualAjm(NativeCursorC* _Left, FilletRef* _Right) => *(long*)_Left == *(long*)_Right;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDxEqualAjj(NativeCursorC* _Left, ThreadRef* _Right) => *(long*)_Left == *(long*)_Right;

	/// <summary>
	/// Returns the function pointer unchanged; no call is made through it.
	/// </summary>
	internal unsafe static delegate*<ThreadRef*, SolidsHoleCustomSegmentViewModel> ReturnSameSizeFunctionPointer(delegate*<ThreadRef*, SolidsHoleCustomSegmentViewModel> _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Identity on a pointer-to-pointer, the argument form the Swap helpers take. This method and
	/// each following ReturnSame…PointerPointer method return their argument without reading it.
	/// </summary>
	internal unsafe static PtrA** ReturnSameAraPointerPointer(PtrA** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrB** ReturnSameAipPointerPointer(PtrB** _Arg)
	{
		return _Arg;
	}

	internal unsafe static EnumValueNativeStruct** ReturnSameAirPointerPointer(EnumValueNativeStruct** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrD** ReturnSameAivPointerPointer(PtrD** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrE** ReturnSameAixPointerPointer(PtrE** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrF** ReturnSameArbPointerPointer(PtrF** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrG** ReturnSameAjePointerPointer(PtrG** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrH** ReturnSameAjgPointerPointer(PtrH** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrI** ReturnSameArcPointerPointer(PtrI** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrJ** ReturnSameAjoPointerPointer(PtrJ** _Arg)
	{
		return _Arg;
	}

	internal unsafe static FilletTypeNativeHandle** ReturnSameAjqPointerPointer(FilletTypeNativeHandle** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrL** ReturnSameAjuPointerPointer(PtrL** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PtrM** ReturnSameAjwPointerPointer(PtrM** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeBlock64** ReturnSameAkaPointerPointer(NativeBlock64** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeCollection** ReturnSameAkcPointerPointer(NativeCollection** _Arg)
	{
		return _Arg;
	}
}
