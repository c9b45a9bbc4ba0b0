/*
 * Lets managed code work with native layouts whose first eight bytes hold one pointer-sized value,
 * reading, writing, comparing and swapping that value as a 64-bit integer. The helpers come in
 * matching groups for several native manager families. Each group can cast a proxy to its layout
 * and read the manager pointer from the layout's first slot. It can also assign or swap pointer
 * slots, and pass layouts on to move-assign routines that live elsewhere in the class. GCHandle
 * helpers keep a managed view model reachable from native memory by storing the handle's integer
 * value in a slot; the slot goes through Allocate, then any number of get and set calls, then
 * Free, which zeroes it. The FindHoles iterators walk native memory in 16-byte steps until their
 * stored address equals an end iterator's.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the first eight bytes of the layout as one 64-bit value and reports whether it is
    /// non-zero, so an empty iterator is one whose stored address is 0. The MarshalAs U1 attribute
    /// marks the bool return for one-byte marshaling.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNonNullSplitIterator(NativeLayouts.NativeLantern* @this)
    {
        return *(long*)@this != 0L;
    }

    /// <summary>
    /// Same zero test on the cursor layout: a slot holding 0x1000 gives true, a slot holding 0
    /// gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNonNullSplitCursor(NativeLayouts.NativeMarrow* @this)
    {
        return *(long*)@this != 0L;
    }

    /// <summary>
    /// Overwrites the first eight bytes with the pointer value without reading the old one, then
    /// returns the same layout pointer so that calls can be chained. Any bytes after the first
    /// eight are left as they were.
    /// </summary>
    internal static unsafe NativeLayouts.cav* AssignSplitManagerPointer(NativeLayouts.cav* @this, ISolidsSplitManager* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    /// <summary>
    /// Same store as AssignSplitManagerPointer, for the flowline method slot. Passing a null
    /// pointer stores 0, which a zero test on the slot then reads as empty.
    /// </summary>
    internal static unsafe NativeLayouts.cax* AssignFlowlineMethodPointer
    (
        NativeLayouts.cax* @this,
        ISolidsSplitManager.IEditableFlowlineMethod* _Ptr__
    )
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    /// <summary>
    /// Same eight-byte store for the operation method slot, returning the layout so the assignment
    /// can be used as an expression.
    /// </summary>
    internal static unsafe NativeLayouts.caz* AssignOperationMethodPointer
    (
        NativeLayouts.caz* @this,
        ISolidsSplitManager.IEditableOperationMethod* _Ptr__
    )
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    /// <summary>
    /// Returns the address held in the first eight bytes, retyped as the record pointer. Nothing at
    /// that address is read here, so a zero slot yields a null pointer and no fault.
    /// </summary>
    internal static unsafe NativeRecord64* ReadSplitPointer(NativeLayouts.cam* @this)
    {
        return (NativeRecord64*)*(long*)@this;
    }

    /// <summary>
    /// Same read for the handle layout; the returned pointer is only as valid as whatever was last
    /// stored in the slot.
    /// </summary>
    internal static unsafe NativeRecord63* ReadSplitHandle(NativeLayouts.caq* @this)
    {
        return (NativeRecord63*)*(long*)@this;
    }

    internal static unsafe void ResetSplitIterator(NativeLayouts.NativeRecord24Slot85* @this)
    {
    }

    internal static unsafe void ResetSplitCursor(NativeLayouts.NativeRecord24Slot83* @this)
    {
    }

    internal static unsafe void ResetSplitRange(NativeLayouts.NativeRecord24Slot84* @this)
    {
    }

    /// <summary>
    /// Compares only the first eight bytes of each side, even though the two layouts have different
    /// types. Two cursors are equal exactly when they hold the same address.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SplitCursorEquals(NativeLayouts.NativeCursorC* _Left, NativeLayouts.NativeMarrow* _Right)
    {
        return *(long*)_Left == *(long*)_Right;
    }

    /// <summary>
    /// Iterator form of the same address comparison; a walk stops when the moving side's stored
    /// address matches the end side's.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SplitIteratorEquals(NativeLayouts.NativeCursorC* _Left, NativeLayouts.NativeLantern* _Right)
    {
        return *(long*)_Left == *(long*)_Right;
    }

    /// <summary>
    /// Exchanges the two stored pointers through a temporary. If the left slot holds A and the
    /// right holds B, A is saved, the left becomes B, then the right becomes A. Passing the same
    /// slot twice leaves it unchanged.
    /// </summary>
    internal static unsafe void SwapSplitManagerHandles(ManagedUI.Interop.SplitManagerHandle** _Left, ManagedUI.Interop.SplitManagerHandle** _Right)
    {
        ManagedUI.Interop.SplitManagerHandle* _Tmp = (ManagedUI.Interop.SplitManagerHandle*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Same three-step exchange for flowline method pointer slots; only the eight-byte values move,
    /// not the objects they point to.
    /// </summary>
    internal static unsafe void SwapFlowlineMethodPointers
    (
        ISolidsSplitManager.IEditableFlowlineMethod** _Left,
        ISolidsSplitManager.IEditableFlowlineMethod** _Right
    )
    {
        ISolidsSplitManager.IEditableFlowlineMethod* _Tmp = (ISolidsSplitManager.IEditableFlowlineMethod*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Same exchange for operation method pointer slots.
    /// </summary>
    internal static unsafe void SwapOperationMethodPointers
    (
        ISolidsSplitManager.IEditableOperationMethod** _Left,
        ISolidsSplitManager.IEditableOperationMethod** _Right
    )
    {
        ISolidsSplitManager.IEditableOperationMethod* _Tmp = (ISolidsSplitManager.IEditableOperationMethod*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }
    
    /// <summary>
    /// Same exchange for manager pointer slots; ownership of each pointed-to manager follows its
    /// pointer to the other slot.
    /// </summary>
    internal static unsafe void SwapSplitManagerPointers(ISolidsSplitManager** _Left, ISolidsSplitManager** _Right)
    {
        ISolidsSplitManager* _Tmp = (ISolidsSplitManager*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Returns the slot address it was given without reading or writing the slot.
    /// </summary>
    internal static unsafe ManagedUI.Interop.bzi** ForwardSlotA(ManagedUI.Interop.bzi** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Pass-through like ForwardSlotA, giving a typed view of the flowline handle slot.
    /// </summary>
    internal static unsafe ManagedUI.Interop.FlowlineMethodHandle** ForwardFlowlineSlot(ManagedUI.Interop.FlowlineMethodHandle** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ManagedUI.Interop.bzs** ForwardSlotB(ManagedUI.Interop.bzs** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ManagedUI.Interop.NativeSolidsSplitOperation** ForwardOperationSlot(ManagedUI.Interop.NativeSolidsSplitOperation** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ManagedUI.Interop.SplitManagerHandle** ForwardSplitSlot(ManagedUI.Interop.SplitManagerHandle** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ISolidsSplitManager.IEditableFlowlineMethod** ForwardFlowlineMethodSlot
    (
        ISolidsSplitManager.IEditableFlowlineMethod** _Arg
    )
    {
        return _Arg;
    }

    internal static unsafe ISolidsSplitManager.IEditableOperationMethod** ForwardOperationMethodSlot
    (
        ISolidsSplitManager.IEditableOperationMethod** _Arg
    )
    {
        return _Arg;
    }
    
    /// <summary>
    /// Pass-through for manager pointer slots; the caller still owns the slot the result points at.
    /// </summary>
    internal static unsafe ISolidsSplitManager** ForwardSplitManagerSlot(ISolidsSplitManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the handle pointer in the layout's first eight bytes and returns the layout. Unlike
    /// the GCHandle helpers, this writes a plain pointer value.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock104* AssignFlowlineHandle(NativeLayouts.CppLayoutBlock104* @this, ManagedUI.Interop.FlowlineMethodHandle* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe NativeLayouts.CppLayoutBlock103* AssignSlotBHandle(NativeLayouts.CppLayoutBlock103* @this, ManagedUI.Interop.bzs* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    /// <summary>
    /// Same pointer store for the slot A handle layout.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock105* AssignSlotAHandle(NativeLayouts.CppLayoutBlock105* @this, ManagedUI.Interop.bzi* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    /// <summary>
    /// Same pointer store for the operation handle layout.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock020* AssignOperationHandle(NativeLayouts.CppLayoutBlock020* @this, ManagedUI.Interop.NativeSolidsSplitOperation* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    /// <summary>
    /// Same pointer store for the split manager handle layout.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock019* AssignSplitHandle(NativeLayouts.CppLayoutBlock019* @this, ManagedUI.Interop.SplitManagerHandle* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetFlowlineHandle(NativeLayouts.NativeBlock126* @this)
    {
    }

    internal static unsafe void ResetSlotBHandle(NativeLayouts.NativeBlock125* @this)
    {
    }

    internal static unsafe void ResetSlotAHandle(NativeLayouts.NativeBlock127* @this)
    {
    }

    internal static unsafe void ResetOperationHandle(NativeLayouts.NativeBlock0422* @this)
    {
    }

    internal static unsafe void ResetSplitHandle(NativeLayouts.NativeBlock0412* @this)
    {
    }

    /// <summary>
    /// Returns _Where and allocates nothing. The size and tag arguments are ignored, so the caller
    /// must already own enough memory at _Where and must set up its contents.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ae.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Retypes the proxy pointer as the layout without moving the address. The result can go to
    /// MoveAssignSweepClassicIterator, which views that same address as the block that
    /// ReadSweepClassicManager reads.
    /// </summary>
    internal static unsafe NativeLayouts.NativeOrchard* CastSweepClassicProxy(ISolidsSweepClassicManagerProxy* @this)
    {
        return (NativeLayouts.NativeOrchard*)@this;
    }

    /// <summary>
    /// Returns the manager pointer held in the block's first eight bytes; a zero slot gives null.
    /// </summary>
    internal static unsafe ISolidsSweepClassicManager* ReadSweepClassicManager(NativeLayouts.NativeBlock0332* @this)
    {
        return (ISolidsSweepClassicManager*)*(long*)@this;
    }

    /// <summary>
    /// True when both iterators hold the same current address. A walk uses this against the end
    /// iterator before each read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FindHolesIteratorEquals(NativeLayouts.CppLayoutBlock134* @this, NativeLayouts.CppLayoutBlock134* _Right)
    {
        return *(long*)@this == *(long*)_Right;
    }

    /// <summary>
    /// Moves the stored address forward 16 bytes, so 0x2000 becomes 0x2010 and then 0x2020,
    /// treating the walked memory as 16-byte elements. Nothing here checks for the end, so the
    /// caller must compare against the end iterator before reading.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock134* AdvanceFindHolesIterator(NativeLayouts.CppLayoutBlock134* @this)
    {
        *(long*)@this += 16;
        return @this;
    }

    /// <summary>
    /// Returns the element address the iterator currently holds. Paired with
    /// AdvanceFindHolesIterator, this visits elements one after another.
    /// </summary>
    internal static unsafe NativeLayouts.NativeOperationValue* ReadFindHolesIteratorTarget(NativeLayouts.CppLayoutBlock134* @this)
    {
        return (NativeLayouts.NativeOperationValue*)*(long*)@this;
    }

    /// <summary>
    /// Cursor form of the same address equality test.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FindHolesCursorEquals(NativeLayouts.cgq* @this, NativeLayouts.cgq* _Right)
    {
        return *(long*)@this == *(long*)_Right;
    }

    /// <summary>
    /// Same 16-byte step for the cursor; n calls move it n times 16 bytes, so three calls from
    /// 0x3000 reach 0x3030.
    /// </summary>
    internal static unsafe NativeLayouts.cgq* AdvanceFindHolesCursor(NativeLayouts.cgq* @this)
    {
        *(long*)@this += 16;
        return @this;
    }

    /// <summary>
    /// Returns the cursor's current address, typed as the selection value record.
    /// </summary>
    internal static unsafe NativeLayouts.NativeSelectionValue* ReadFindHolesCursorTarget(NativeLayouts.cgq* @this)
    {
        return (NativeLayouts.NativeSelectionValue*)*(long*)@this;
    }

    /// <summary>
    /// Range form of the address equality test.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FindHolesRangeEquals(NativeLayouts.CppLayoutBlock133* @this, NativeLayouts.CppLayoutBlock133* _Right)
    {
        return *(long*)@this == *(long*)_Right;
    }

    /// <summary>
    /// Same 16-byte step applied to the range layout.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock133* AdvanceFindHolesRange(NativeLayouts.CppLayoutBlock133* @this)
    {
        *(long*)@this += 16;
        return @this;
    }

    /// <summary>
    /// Returns the range's current address, typed as the value handle record.
    /// </summary>
    internal static unsafe NativeLayouts.NativeValueHandle* ReadFindHolesRangeTarget(NativeLayouts.CppLayoutBlock133* @this)
    {
        return (NativeLayouts.NativeValueHandle*)*(long*)@this;
    }
    
    /// <summary>
    /// Pass-through for sweep classic handle slots.
    /// </summary>
    internal static unsafe ManagedUI.Interop.SweepClassicManagerHandleLayout** ForwardSweepClassicSlot(ManagedUI.Interop.SweepClassicManagerHandleLayout** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ISolidsSweepClassicManager** ForwardSweepClassicManagerSlot(ISolidsSweepClassicManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the handle pointer in the first eight bytes and returns the layout for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock106* AssignSweepClassicHandle(NativeLayouts.CppLayoutBlock106* @this, ManagedUI.Interop.SweepClassicManagerHandleLayout* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetSweepClassicHandle(NativeLayouts.NativeBlock1282* @this)
    {
    }

    /// <summary>
    /// Exchanges two sweep classic handle slots through a temporary, as SwapSplitManagerHandles
    /// does.
    /// </summary>
    internal static unsafe void SwapSweepClassicHandles(ManagedUI.Interop.SweepClassicManagerHandleLayout** _Left, ManagedUI.Interop.SweepClassicManagerHandleLayout** _Right)
    {
        ManagedUI.Interop.SweepClassicManagerHandleLayout* _Tmp = (ManagedUI.Interop.SweepClassicManagerHandleLayout*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Exchanges two sweep classic manager pointer slots.
    /// </summary>
    internal static unsafe void SwapSweepClassicPointers(ISolidsSweepClassicManager** _Left, ISolidsSweepClassicManager** _Right)
    {
        ISolidsSweepClassicManager* _Tmp = (ISolidsSweepClassicManager*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Writes the manager pointer into the slot that ReadSweepClassicManager-style reads take it
    /// from.
    /// </summary>
    internal static unsafe NativeLayouts.cby* AssignSweepClassicPointer(NativeLayouts.cby* @this, ISolidsSweepClassicManager* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetSweepClassicCursor(NativeLayouts.NativeRecord24Slot86* @this)
    {
    }

    /// <summary>
    /// Turns the stored integer back into a GCHandle and returns its target cast to ViewModelBase5.
    /// A zero slot makes the conversion throw InvalidOperationException, and a target of another
    /// type throws InvalidCastException. A handle whose target is null returns null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.ViewModelBase5 GetHandleTargetA(SweepClassicHandleRef* @this)
    {
        // The slot is read as eight bytes, which ties this layout to 64-bit pointer slots.
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.ViewModelBase5)_H.Target;
    }

    /// <summary>
    /// Same body as GetHandleTargetA; both return the same object for the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.ViewModelBase5 GetHandleTargetB(SweepClassicHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.ViewModelBase5)_H.Target;
    }
    
    /// <summary>
    /// Points the existing handle at a new object without making a new handle, so the slot value
    /// stays the same and every holder of it sees the new target. _H is a local copy of the struct,
    /// but setting Target updates the runtime's handle entry, so nothing is written back to the
    /// slot. The slot must hold a live handle from AllocateHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe SweepClassicHandleRef* SetHandleTarget(SweepClassicHandleRef* @this, ManagedUI.Interop.ViewModelBase5 _Val)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Target = _Val;
        return @this;
    }

    /// <summary>
    /// Releases the handle so its target can be collected once nothing else refers to it. Then the
    /// slot is zeroed so zero tests see it as empty. Calling this a second time on the same slot
    /// throws InvalidOperationException at the conversion, before Free is reached.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(SweepClassicHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }

    /// <summary>
    /// Allocates a Normal GCHandle, which keeps _Target reachable without pinning it, and stores
    /// the handle's integer value in the slot. The previous slot value is overwritten without being
    /// freed, so the slot should be empty or already passed through FreeHandle.
    /// </summary>
    internal static unsafe SweepClassicHandleRef* AllocateHandle(SweepClassicHandleRef* @this, ManagedUI.Interop.ViewModelBase5 _Target)
    {
        // The conversion to IntPtr and ToPointer only change the type of the same handle value.
        IntPtr _H = (nint)System.Runtime.InteropServices.GCHandle.Alloc(_Target);
        *(long*)@this = (long)_H.ToPointer();
        return @this;
    }

    /// <summary>
    /// Retypes both cursor pointers to the record form and passes them on to agbq, with this first
    /// and _Other second. The move itself happens there.
    /// </summary>
    internal static unsafe void MoveAssignSweepClassicCursor(NativeLayouts.NativeBlock16_30* @this, NativeLayouts.NativeBlock16_30* _Other)
    {
        agbq((NativeLayouts.NativeRecord16Slot30*)@this, (NativeLayouts.NativeRecord16Slot30*)_Other);
    }

    /// <summary>
    /// Retypes both iterators to the block type that ReadSweepClassicManager reads and passes them
    /// on to agbr.
    /// </summary>
    internal static unsafe void MoveAssignSweepClassicIterator(NativeLayouts.NativeOrchard* @this, NativeLayouts.NativeOrchard* _Other)
    {
        agbr((NativeLayouts.NativeBlock0332*)@this, (NativeLayouts.NativeBlock0332*)_Other);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.NativeOrchard* IdentitySweepClassicIterator(NativeLayouts.NativeOrchard* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Overload of the same pass-through placement helper, chosen by the tag type of the third
    /// argument.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, d.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Retypes the sweep proxy pointer at the same address. ReadSweepIteratorManager can read the
    /// manager straight from the result.
    /// </summary>
    internal static unsafe NativeLayouts.NativePebble* CastSweepProxy(ISolidsSweepManagerProxy* @this)
    {
        return (NativeLayouts.NativePebble*)@this;
    }

    /// <summary>
    /// Returns the sweep manager pointer held in the block's first eight bytes.
    /// </summary>
    internal static unsafe ISolidsSweepManager* ReadSweepManager(NativeLayouts.NativeBlock0342* @this)
    {
        return (ISolidsSweepManager*)*(long*)@this;
    }
    
    /// <summary>
    /// Exchanges two sweep handle slots through a temporary.
    /// </summary>
    internal static unsafe void SwapSweepHandles(ManagedUI.Interop.SweepManagerHandle** _Left, ManagedUI.Interop.SweepManagerHandle** _Right)
    {
        ManagedUI.Interop.SweepManagerHandle* _Tmp = (ManagedUI.Interop.SweepManagerHandle*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Exchanges two sweep manager pointer slots.
    /// </summary>
    internal static unsafe void SwapSweepPointers(ISolidsSweepManager** _Left, ISolidsSweepManager** _Right)
    {
        ISolidsSweepManager* _Tmp = (ISolidsSweepManager*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }
    
    /// <summary>
    /// Stores the sweep manager pointer in the first eight bytes and returns the layout.
    /// </summary>
    internal static unsafe NativeLayouts.ccn* AssignSweepPointer(NativeLayouts.ccn* @this, ISolidsSweepManager* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetSweepCursor(NativeLayouts.NativeRecord24Slot87* @this)
    {
    }

    internal static unsafe ManagedUI.Interop.SweepManagerHandle** ForwardSweepSlot(ManagedUI.Interop.SweepManagerHandle** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ISolidsSweepManager** ForwardSweepManagerSlot(ISolidsSweepManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the sweep handle pointer and returns the layout for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock107* AssignSweepHandle(NativeLayouts.CppLayoutBlock107* @this, ManagedUI.Interop.SweepManagerHandle* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetSweepHandle(NativeLayouts.NativeBlock1292* @this)
    {
    }

    /// <summary>
    /// Reads the stored handle and returns its target cast to NativeViewModelBase12. It throws on a
    /// zero slot or on a target of another type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeViewModelBase12 GetSweepHandleTargetA(SweepHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.NativeViewModelBase12)_H.Target;
    }

    /// <summary>
    /// Duplicate of GetSweepHandleTargetA with the same result.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeViewModelBase12 GetSweepHandleTargetB(SweepHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.NativeViewModelBase12)_H.Target;
    }
    
    /// <summary>
    /// Swaps which object the live handle refers to. The slot keeps the same integer value.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe SweepHandleRef* SetSweepHandleTarget(SweepHandleRef* @this, ManagedUI.Interop.NativeViewModelBase12 _Val)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Target = _Val;
        return @this;
    }

    /// <summary>
    /// Frees the sweep handle and zeroes its slot. It must be called once per AllocateSweepHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeSweepHandle(SweepHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }
    
    /// <summary>
    /// Allocates a Normal handle for the sweep view model and writes its value over the slot.
    /// </summary>
    internal static unsafe SweepHandleRef* AllocateSweepHandle(SweepHandleRef* @this, ManagedUI.Interop.NativeViewModelBase12 _Target)
    {
        IntPtr _H = (nint)System.Runtime.InteropServices.GCHandle.Alloc(_Target);
        *(long*)@this = (long)_H.ToPointer();
        return @this;
    }

    /// <summary>
    /// Retypes both cursors to the record form and passes them to agdz in this, _Other order.
    /// </summary>
    internal static unsafe void MoveAssignSweepCursor(NativeLayouts.NativeBlock16_31* @this, NativeLayouts.NativeBlock16_31* _Other)
    {
        agdz((NativeLayouts.NativeRecord16Slot31*)@this, (NativeLayouts.NativeRecord16Slot31*)_Other);
    }

    /// <summary>
    /// Retypes both iterators to the block that ReadSweepManager reads and passes them to agea.
    /// </summary>
    internal static unsafe void MoveAssignSweepIterator(NativeLayouts.NativePebble* @this, NativeLayouts.NativePebble* _Other)
    {
        agea((NativeLayouts.NativeBlock0342*)@this, (NativeLayouts.NativeBlock0342*)_Other);
    }

    /// <summary>
    /// Reads the manager pointer from the iterator layout directly. Since MoveAssignSweepIterator
    /// views the same address as NativeBlock0342, this gives the same value ReadSweepManager would
    /// return there.
    /// </summary>
    internal static unsafe ISolidsSweepManager* ReadSweepIteratorManager(NativeLayouts.NativePebble* @this)
    {
        return (ISolidsSweepManager*)*(long*)@this;
    }

    /// <summary>
    /// Returns the editable int pointer stored in the layout's first eight bytes.
    /// </summary>
    internal static unsafe IEditableInt* ReadEditableInt(NativeLayouts.awv* @this)
    {
        return (IEditableInt*)*(long*)@this;
    }

    internal static unsafe NativeLayouts.NativePebble* IdentitySweepIterator(NativeLayouts.NativePebble* @this)
    {
        return @this;
    }
    
    /// <summary>
    /// Another pass-through placement overload, selected by its tag argument's type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, av.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Retypes the trim to plane proxy at the same address, for use with
    /// MoveAssignTrimToPlaneIterator.
    /// </summary>
    internal static unsafe NativeLayouts.NativeRiddle* CastTrimToPlaneProxy(ISolidsTrimToPlaneManagerProxy* @this)
    {
        return (NativeLayouts.NativeRiddle*)@this;
    }

    /// <summary>
    /// Returns the trim to plane manager pointer from the block's first slot.
    /// </summary>
    internal static unsafe ISolidsTrimToPlaneManager* ReadTrimToPlaneManager(NativeLayouts.NativeBlock0362* @this)
    {
        return (ISolidsTrimToPlaneManager*)*(long*)@this;
    }

    /// <summary>
    /// Exchanges two trim to plane handle slots through a temporary.
    /// </summary>
    internal static unsafe void SwapTrimToPlaneHandles(ManagedUI.Interop.TrimToPlaneManagerHandle** _Left, ManagedUI.Interop.TrimToPlaneManagerHandle** _Right)
    {
        ManagedUI.Interop.TrimToPlaneManagerHandle* _Tmp = (ManagedUI.Interop.TrimToPlaneManagerHandle*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Exchanges two trim to plane manager pointer slots.
    /// </summary>
    internal static unsafe void SwapTrimToPlanePointers(ISolidsTrimToPlaneManager** _Left, ISolidsTrimToPlaneManager** _Right)
    {
        ISolidsTrimToPlaneManager* _Tmp = (ISolidsTrimToPlaneManager*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }
    
    /// <summary>
    /// Writes the manager pointer and returns the layout.
    /// </summary>
    internal static unsafe NativeLayouts.cdc* AssignTrimToPlanePointer(NativeLayouts.cdc* @this, ISolidsTrimToPlaneManager* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetTrimToPlaneCursor(NativeLayouts.NativeBlock0022* @this)
    {
    }

    internal static unsafe ManagedUI.Interop.TrimToPlaneManagerHandle** ForwardTrimToPlaneSlot(ManagedUI.Interop.TrimToPlaneManagerHandle** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ISolidsTrimToPlaneManager** ForwardTrimToPlaneManagerSlot(ISolidsTrimToPlaneManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the handle pointer and returns the layout.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock109* AssignTrimToPlaneHandle(NativeLayouts.CppLayoutBlock109* @this, ManagedUI.Interop.TrimToPlaneManagerHandle* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetTrimToPlaneHandle(NativeLayouts.NativeBlock1312* @this)
    {
    }

    /// <summary>
    /// Returns the target of the stored handle as NativeViewModelBase13, under the same zero-slot
    /// and wrong-type exceptions as the other getters.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeViewModelBase13 GetTrimToPlaneHandleTargetA(TrimToPlaneHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.NativeViewModelBase13)_H.Target;
    }

    /// <summary>
    /// Same read as the A variant.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeViewModelBase13 GetTrimToPlaneHandleTargetB(TrimToPlaneHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.NativeViewModelBase13)_H.Target;
    }
    
    /// <summary>
    /// Updates the target of the handle already in the slot; the slot itself is not rewritten.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe TrimToPlaneHandleRef* SetTrimToPlaneHandleTarget(TrimToPlaneHandleRef* @this, ManagedUI.Interop.NativeViewModelBase13 _Val)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Target = _Val;
        return @this;
    }

    /// <summary>
    /// Releases the trim to plane handle and then clears the slot to 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeTrimToPlaneHandle(TrimToPlaneHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }
    
    /// <summary>
    /// Creates a Normal handle for the target and overwrites the slot with it.
    /// </summary>
    internal static unsafe TrimToPlaneHandleRef* AllocateTrimToPlaneHandle(TrimToPlaneHandleRef* @this, ManagedUI.Interop.NativeViewModelBase13 _Target)
    {
        IntPtr _H = (nint)System.Runtime.InteropServices.GCHandle.Alloc(_Target);
        *(long*)@this = (long)_H.ToPointer();
        return @this;
    }

    /// <summary>
    /// Passes both cursors, retyped to the record form, on to aggk.
    /// </summary>
    internal static unsafe void MoveAssignTrimToPlaneCursor(NativeLayouts.NativeBlock16_33* @this, NativeLayouts.NativeBlock16_33* _Other)
    {
        aggk((NativeLayouts.NativeRecord16Slot33*)@this, (NativeLayouts.NativeRecord16Slot33*)_Other);
    }

    /// <summary>
    /// Passes both iterators, retyped to the block ReadTrimToPlaneManager reads, on to aggl.
    /// </summary>
    internal static unsafe void MoveAssignTrimToPlaneIterator(NativeLayouts.NativeRiddle* @this, NativeLayouts.NativeRiddle* _Other)
    {
        aggl((NativeLayouts.NativeBlock0362*)@this, (NativeLayouts.NativeBlock0362*)_Other);
    }

    internal static unsafe NativeLayouts.NativeRiddle* IdentityTrimToPlaneIterator(NativeLayouts.NativeRiddle* @this)
    {
        return @this;
    }
    
    /// <summary>
    /// Pass-through placement overload for another tag type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, bn.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Retypes the trim to surface proxy without changing its address.
    /// </summary>
    internal static unsafe NativeLayouts.NativeSextant* CastTrimToSurfaceProxy(ISolidsTrimToSurfaceManagerProxy* @this)
    {
        return (NativeLayouts.NativeSextant*)@this;
    }

    /// <summary>
    /// Returns the trim to surface manager pointer from the first slot.
    /// </summary>
    internal static unsafe ISolidsTrimToSurfaceManager* ReadTrimToSurfaceManager(NativeLayouts.NativeBlock0372* @this)
    {
        return (ISolidsTrimToSurfaceManager*)*(long*)@this;
    }

    /// <summary>
    /// Exchanges two trim to surface handle slots.
    /// </summary>
    internal static unsafe void SwapTrimToSurfaceHandles(ManagedUI.Interop.TrimToSurfaceManagerHandle** _Left, ManagedUI.Interop.TrimToSurfaceManagerHandle** _Right)
    {
        ManagedUI.Interop.TrimToSurfaceManagerHandle* _Tmp = (ManagedUI.Interop.TrimToSurfaceManagerHandle*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Exchanges two trim to surface manager pointer slots.
    /// </summary>
    internal static unsafe void SwapTrimToSurfacePointers(ISolidsTrimToSurfaceManager** _Left, ISolidsTrimToSurfaceManager** _Right)
    {
        ISolidsTrimToSurfaceManager* _Tmp = (ISolidsTrimToSurfaceManager*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }
    
    /// <summary>
    /// Writes the manager pointer and returns the layout.
    /// </summary>
    internal static unsafe NativeLayouts.cdq* AssignTrimToSurfacePointer(NativeLayouts.cdq* @this, ISolidsTrimToSurfaceManager* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetTrimToSurfaceCursor(NativeLayouts.NativeBlock0032* @this)
    {
    }

    internal static unsafe ManagedUI.Interop.TrimToSurfaceManagerHandle** ForwardTrimToSurfaceSlot(ManagedUI.Interop.TrimToSurfaceManagerHandle** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ISolidsTrimToSurfaceManager** ForwardTrimToSurfaceManagerSlot(ISolidsTrimToSurfaceManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the handle pointer and returns the layout.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock110* AssignTrimToSurfaceHandle(NativeLayouts.CppLayoutBlock110* @this, ManagedUI.Interop.TrimToSurfaceManagerHandle* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetTrimToSurfaceHandle(NativeLayouts.NativeBlock1322* @this)
    {
    }

    /// <summary>
    /// Returns the stored handle's target as NativeViewModelBase14.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeViewModelBase14 GetTrimToSurfaceHandleTargetA(TrimToSurfaceHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.NativeViewModelBase14)_H.Target;
    }

    /// <summary>
    /// Same read as the A variant.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.NativeViewModelBase14 GetTrimToSurfaceHandleTargetB(TrimToSurfaceHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.NativeViewModelBase14)_H.Target;
    }
    
    /// <summary>
    /// Retargets the existing trim to surface handle and returns the slot pointer.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe TrimToSurfaceHandleRef* SetTrimToSurfaceHandleTarget(TrimToSurfaceHandleRef* @this, ManagedUI.Interop.NativeViewModelBase14 _Val)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Target = _Val;
        return @this;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so the slot reads as empty afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeTrimToSurfaceHandle(TrimToSurfaceHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }
    
    /// <summary>
    /// Allocates a Normal handle for the trim to surface view model and stores it.
    /// </summary>
    internal static unsafe TrimToSurfaceHandleRef* AllocateTrimToSurfaceHandle(TrimToSurfaceHandleRef* @this, ManagedUI.Interop.NativeViewModelBase14 _Target)
    {
        IntPtr _H = (nint)System.Runtime.InteropServices.GCHandle.Alloc(_Target);
        *(long*)@this = (long)_H.ToPointer();
        return @this;
    }

    /// <summary>
    /// Passes both cursors on to agiu after retyping them.
    /// </summary>
    internal static unsafe void MoveAssignTrimToSurfaceCursor(NativeLayouts.NativeBlock16_34* @this, NativeLayouts.NativeBlock16_34* _Other)
    {
        agiu((NativeLayouts.NativeRecord16Slot34*)@this, (NativeLayouts.NativeRecord16Slot34*)_Other);
    }

    /// <summary>
    /// Passes both iterators, viewed as the block ReadTrimToSurfaceManager reads, on to agiv.
    /// </summary>
    internal static unsafe void MoveAssignTrimToSurfaceIterator(NativeLayouts.NativeSextant* @this, NativeLayouts.NativeSextant* _Other)
    {
        agiv((NativeLayouts.NativeBlock0372*)@this, (NativeLayouts.NativeBlock0372*)_Other);
    }

    internal static unsafe NativeLayouts.NativeSextant* IdentityTrimToSurfaceIterator(NativeLayouts.NativeSextant* @this)
    {
        return @this;
    }
    
    /// <summary>
    /// Pass-through placement overload for another tag type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, m.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Retypes the variable fillet proxy at the same address.
    /// </summary>
    internal static unsafe NativeLayouts.NativeTundra* CastVariableFilletProxy(ISolidsVariableFilletManagerProxy* @this)
    {
        return (NativeLayouts.NativeTundra*)@this;
    }

    /// <summary>
    /// Returns the variable fillet manager pointer from the first slot.
    /// </summary>
    internal static unsafe ISolidsVariableFilletManager* ReadVariableFilletManager(NativeLayouts.NativeBlock0382* @this)
    {
        return (ISolidsVariableFilletManager*)*(long*)@this;
    }

    /// <summary>
    /// Exchanges two variable fillet handle slots.
    /// </summary>
    internal static unsafe void SwapVariableFilletHandles(ManagedUI.Interop.VariableFilletManagerHandle** _Left, ManagedUI.Interop.VariableFilletManagerHandle** _Right)
    {
        ManagedUI.Interop.VariableFilletManagerHandle* _Tmp = (ManagedUI.Interop.VariableFilletManagerHandle*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }

    /// <summary>
    /// Exchanges two variable fillet manager pointer slots.
    /// </summary>
    internal static unsafe void SwapVariableFilletPointers(ISolidsVariableFilletManager** _Left, ISolidsVariableFilletManager** _Right)
    {
        ISolidsVariableFilletManager* _Tmp = (ISolidsVariableFilletManager*)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)_Tmp;
    }
    
    /// <summary>
    /// Writes the manager pointer and returns the layout.
    /// </summary>
    internal static unsafe NativeLayouts.cef* AssignVariableFilletPointer(NativeLayouts.cef* @this, ISolidsVariableFilletManager* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetVariableFilletCursor(NativeLayouts.NativeBlock0042* @this)
    {
    }

    internal static unsafe ManagedUI.Interop.VariableFilletManagerHandle** ForwardVariableFilletSlot(ManagedUI.Interop.VariableFilletManagerHandle** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ISolidsVariableFilletManager** ForwardVariableFilletManagerSlot(ISolidsVariableFilletManager** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the handle pointer and returns the layout.
    /// </summary>
    internal static unsafe NativeLayouts.CppLayoutBlock111* AssignVariableFilletHandle(NativeLayouts.CppLayoutBlock111* @this, ManagedUI.Interop.VariableFilletManagerHandle* _Ptr__)
    {
        *(long*)@this = (long)_Ptr__;
        return @this;
    }

    internal static unsafe void ResetVariableFilletHandle(NativeLayouts.NativeBlock1332* @this)
    {
    }

    /// <summary>
    /// Returns the stored handle's target as VariableFilletViewModelBase.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.VariableFilletViewModelBase GetVariableFilletHandleTargetA(VariableFilletHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.VariableFilletViewModelBase)_H.Target;
    }

    /// <summary>
    /// Same read as the A variant.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.VariableFilletViewModelBase GetVariableFilletHandleTargetB(VariableFilletHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.VariableFilletViewModelBase)_H.Target;
    }
    
    /// <summary>
    /// Points the existing variable fillet handle at a new view model.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe VariableFilletHandleRef* SetVariableFilletHandleTarget(VariableFilletHandleRef* @this, ManagedUI.Interop.VariableFilletViewModelBase _Val)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Target = _Val;
        return @this;
    }

    /// <summary>
    /// Frees the variable fillet handle, then zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeVariableFilletHandle(VariableFilletHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }

    /// <summary>
    /// Allocates a Normal handle and overwrites the slot with it.
    /// </summary>
    internal static unsafe VariableFilletHandleRef* AllocateVariableFilletHandle(VariableFilletHandleRef* @this, ManagedUI.Interop.VariableFilletViewModelBase _Target)
    {
        IntPtr _H = (nint)System.Runtime.InteropServices.GCHandle.Alloc(_Target);
        *(long*)@this = (long)_H.ToPointer();
        return @this;
    }

    /// <summary>
    /// Passes both cursors on to agle after retyping them.
    /// </summary>
    internal static unsafe void MoveAssignVariableFilletCursor(NativeLayouts.NativeBlock16_35* @this, NativeLayouts.NativeBlock16_35* _Other)
    {
        agle((NativeLayouts.NativeRecord16Slot35*)@this, (NativeLayouts.NativeRecord16Slot35*)_Other);
    }

    /// <summary>
    /// Passes both iterators on to aglf, viewed as the block ReadVariableFilletManager reads.
    /// </summary>
    internal static unsafe void MoveAssignVariableFilletIterator(NativeLayouts.NativeTundra* @this, NativeLayouts.NativeTundra* _Other)
    {
        aglf((NativeLayouts.NativeBlock0382*)@this, (NativeLayouts.NativeBlock0382*)_Other);
    }

    internal static unsafe NativeLayouts.NativeTundra* IdentityVariableFilletIterator(NativeLayouts.NativeTundra* @this)
    {
        return @this;
    }
    
    /// <summary>
    /// Pass-through placement overload for another tag type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, bv.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Retypes the find holes proxy at the same address.
    /// </summary>
    internal static unsafe NativeLayouts.NativeManagerHandle* CastFindHolesProxy(ISolidsFindHolesManagerProxy* @this)
    {
        return (NativeLayouts.NativeManagerHandle*)@this;
    }

    /// <summary>
    /// Returns the find holes manager pointer from the layout's first slot.
    /// </summary>
    internal static unsafe ISolidsFindHolesManager* ReadFindHolesManager(NativeLayouts.cgl* @this)
    {
        return (ISolidsFindHolesManager*)*(long*)@this;
    }

    /// <summary>
    /// Returns the entry pointer stored in this block's first eight bytes.
    /// </summary>
    internal static unsafe ManagedUI.Interop.NativeValueEntry* ReadFindHolesColorSlot(NativeLayouts.NativeBlock0662* @this)
    {
        return (ManagedUI.Interop.NativeValueEntry*)*(long*)@this;
    }

    /// <summary>
    /// Frees the handle held in a FindHolesHandleRef and zeroes the slot. It pairs with
    /// GetFindHolesHandleTarget, which must not run on the slot afterwards.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeFindHolesHandle(FindHolesHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }
    
    /// <summary>
    /// Returns the selection value entry pointer stored in the block's first slot.
    /// </summary>
    internal static unsafe ManagedUI.Interop.NativeSelectionValueEntry* ReadFindHolesOperationSlot(NativeLayouts.NativeBlock0672* @this)
    {
        return (ManagedUI.Interop.NativeSelectionValueEntry*)*(long*)@this;
    }

    /// <summary>
    /// Frees the handle in a FindHolesOperationRef and clears the slot to 0.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeFindHolesOperationHandle(FindHolesOperationRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }

    /// <summary>
    /// Returns the value item pointer stored in the block's first slot.
    /// </summary>
    internal static unsafe ManagedUI.Interop.NativeValueItem* ReadFindHolesTypeSlot(NativeLayouts.NativeBlock0652* @this)
    {
        return (ManagedUI.Interop.NativeValueItem*)*(long*)@this;
    }

    /// <summary>
    /// Each of these three readers returns the method or type interface pointer held in its own
    /// layout's first eight bytes.
    /// </summary>
    internal static unsafe ISolidsFindHolesManager.IEditableColorMethod* ReadEditableColorMethod(NativeLayouts.cgi* @this)
    {
        return (ISolidsFindHolesManager.IEditableColorMethod*)*(long*)@this;
    }

    internal static unsafe ISolidsFindHolesManager.IEditableSelectionMethod* ReadEditableSelectionMethod(NativeLayouts.cgj* @this)
    {
        return (ISolidsFindHolesManager.IEditableSelectionMethod*)*(long*)@this;
    }

    internal static unsafe ISolidsFindHolesManager.IEditableOperationType* ReadEditableOperationType(NativeLayouts.cgk* @this)
    {
        return (ISolidsFindHolesManager.IEditableOperationType*)*(long*)@this;
    }
    
    /// <summary>
    /// Returns the color handle's target as ViewModelBase6.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.ViewModelBase6 GetFindHolesColorTarget(FindHolesColorRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.ViewModelBase6)_H.Target;
    }

    /// <summary>
    /// Same read as GetFindHolesColorTarget.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.ViewModelBase6 GetFindHolesColorTargetAlt(FindHolesColorRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.ViewModelBase6)_H.Target;
    }
    
    /// <summary>
    /// Retargets the existing color handle, leaving the slot value as it is.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe FindHolesColorRef* SetFindHolesColorTarget(FindHolesColorRef* @this, ManagedUI.Interop.ViewModelBase6 _Val)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Target = _Val;
        return @this;
    }

    /// <summary>
    /// Frees the color handle and zeroes its slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeFindHolesColorHandle(FindHolesColorRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }

    /// <summary>
    /// Allocates a Normal handle for the color view model and stores its value in the slot.
    /// </summary>
    internal static unsafe FindHolesColorRef* AllocateFindHolesColorHandle(FindHolesColorRef* @this, ManagedUI.Interop.ViewModelBase6 _Target)
    {
        IntPtr _H = (nint)System.Runtime.InteropServices.GCHandle.Alloc(_Target);
        *(long*)@this = (long)_H.ToPointer();
        return @this;
    }

    /// <summary>
    /// Casts the target of the FindHolesHandleRef slot to OperationEditableValue. The handle must
    /// have been made for that type, or the cast throws.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.OperationEditableValue GetFindHolesHandleTarget(FindHolesHandleRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.OperationEditableValue)_H.Target;
    }

    /// <summary>
    /// Casts the selection slot's target to SelectionMethodEditableValue.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.SelectionMethodEditableValue GetFindHolesSelectionTarget(FindHolesSelectionRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.SelectionMethodEditableValue)_H.Target;
    }

    /// <summary>
    /// Frees the selection handle and zeroes its slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeFindHolesSelectionHandle(FindHolesSelectionRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        _H.Free();
        *(long*)@this = 0;
    }

    /// <summary>
    /// Casts the target of the FindHolesOperationRef slot to EditableColorMethodValue, the type
    /// named in the signature.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ManagedUI.Interop.EditableColorMethodValue GetFindHolesOperationTarget(FindHolesOperationRef* @this)
    {
        IntPtr _P = (nint)(*(long*)@this);
        System.Runtime.InteropServices.GCHandle _H = (System.Runtime.InteropServices.GCHandle)_P;
        return (ManagedUI.Interop.EditableColorMethodValue)_H.Target;
    }

    internal static unsafe void ResetFindHolesIterator(NativeLayouts.CppLayoutBlock134* @this, NativeLayouts.CppLayoutBlock134* _Right)
    {
    }

    internal static unsafe void ResetFindHolesCursor(NativeLayouts.cgq* @this, NativeLayouts.cgq* _Right)
    {
    }

    internal static unsafe void ResetFindHolesRange(NativeLayouts.CppLayoutBlock133* @this, NativeLayouts.CppLayoutBlock133* _Right)
    {
    }

    /// <summary>
    /// Retypes both sequences to the block form and passes them on to agto, with this first and
    /// _Other second.
    /// </summary>
    internal static unsafe void MoveAssignFindHolesSequence(NativeLayouts.NativeTerrace* @this, NativeLayouts.NativeTerrace* _Other)
    {
        agto((NativeLayouts.NativeBlock1112*)@this, (NativeLayouts.NativeBlock1112*)_Other);
    }
}
