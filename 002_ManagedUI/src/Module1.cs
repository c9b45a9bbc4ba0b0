/*
 * Static helpers that let native structures hold and exchange references through raw 8-byte slots,
 * each slot being the first 8 bytes of the block passed in. Managed objects (view models, WPF
 * Panel and Window, System.Drawing Font) are stored as GCHandle values: an Alloc method creates
 * the handle, Read, Peek and Write methods go through it, and a Release method frees it and zeroes
 * the slot, so that order must be kept. Native addresses are read from slots, exchanged in place
 * by the Swap methods, and tested for zero by the IsNull methods. The Assign methods reinterpret
 * both blocks and forward to a separate routine, Self methods hand back their argument, and
 * ReleaseRefBlockF tears down an owned native object.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using ManagedUI.Interop;
using NativeLayouts;
using System.Windows;
using System.Windows.Controls;
using System.Drawing;

internal partial class Module1
{
    /// <summary>
    /// Recovers the managed object behind a canvas slot: the slot's first 8 bytes hold the GCHandle
    /// value written by AllocCanvas, and the handle's Target is cast to ViewModelBase4.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ViewModelBase4 ReadCanvasTarget(CanvasHandlePtr* this_)
    {
        // The slot is read as a 64-bit integer. After ReleaseCanvas it is zero, and converting
        // zero to a GCHandle throws InvalidOperationException, so reads are only valid between
        // AllocCanvas and ReleaseCanvas.
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        // If the handle's object is not a ViewModelBase4, the cast throws InvalidCastException. A
        // handle whose Target was set to null returns null.
        return (ViewModelBase4)gcHandle.Target;
    }

    /// <summary>
    /// Frees the GCHandle stored in a canvas slot, so the garbage collector may reclaim the object,
    /// and then writes zero into the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseCanvas(CanvasHandlePtr* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        // Free runs before the slot is cleared, because the slot is the only place the handle
        // value is held. Once the slot is zero, a second release fails at the conversion above
        // with InvalidOperationException instead of freeing anything.
        gcHandle.Free();
        *(long*)this_ = 0;
    }

    /// <summary>
    /// Treats the block's leading 8 bytes as an address and returns it typed as BkdRef*. Nothing is
    /// dereferenced, so a zero slot simply yields a null pointer. AssignCanvasRefC treats
    /// NativeBarbican blocks as this layout.
    /// </summary>
    internal static unsafe BkdRef* ReadVertexBufferPtr(NativeBlock0712* this_)
    {
        return (BkdRef*)(*(long*)this_);
    }

    /// <summary>
    /// Returns the address in a HoleTextSizeRef slot as an IEditableHoleTextSizeEnum pointer.
    /// ReadHoleTextSizeB reads the same way from a BjnBinding, which AssignHoleTextSizeRef also
    /// treats as a HoleTextSizeRef.
    /// </summary>
    internal static unsafe ISolidsHoleManager.IEditableHoleTextSizeEnum* ReadHoleTextSize(HoleTextSizeRef* this_)
    {
        return (ISolidsHoleManager.IEditableHoleTextSizeEnum*)(*(long*)this_);
    }

    /// <summary>
    /// Same raw slot read for the selection-mode interface. ReadHoleSelectionB applies it to
    /// NativeSelectionModeModel, the type AssignHoleSelectionRef reinterprets as
    /// HoleSelectionModeRef.
    /// </summary>
    internal static unsafe ISolidsHoleManager.IEditableHoleSelectionModeEnum* ReadHoleSelectionMode(HoleSelectionModeRef* this_)
    {
        return (ISolidsHoleManager.IEditableHoleSelectionModeEnum*)(*(long*)this_);
    }

    /// <summary>
    /// Same raw slot read for the direction-method interface. NativeDirectionMethodModel blocks are
    /// read by ReadHoleDirectionB and forwarded as HoleDirectionRef by AssignHoleDirectionRef.
    /// </summary>
    internal static unsafe ISolidsHoleManager.IEditableDirectionMethod* ReadHoleDirection(HoleDirectionRef* this_)
    {
        return (ISolidsHoleManager.IEditableDirectionMethod*)(*(long*)this_);
    }

    /// <summary>
    /// Reads the address in a NativeBlock002 slot. AssignDepthToRef passes NativeTicket blocks
    /// under this layout, and ReadDepthToB reads a NativeTicket directly with the same result.
    /// </summary>
    internal static unsafe ISolidsHoleOperation.IEditableDepthToEnum* ReadDepthTo(NativeBlock002* this_)
    {
        return (ISolidsHoleOperation.IEditableDepthToEnum*)(*(long*)this_);
    }

    /// <summary>
    /// Raw slot read typed as IEditableDepthMethod. NativeCookie blocks share this layout through
    /// AssignDepthMethodRef and ReadDepthMethodB.
    /// </summary>
    internal static unsafe ISolidsHoleOperation.IEditableDepthMethod* ReadDepthMethod(NativeBlock0012* this_)
    {
        return (ISolidsHoleOperation.IEditableDepthMethod*)(*(long*)this_);
    }

    /// <summary>
    /// Raw slot read typed as IEditableSubTypeEnum. NativeMarker blocks share this layout through
    /// AssignSubTypeRef and ReadSubTypeB.
    /// </summary>
    internal static unsafe ISolidsHoleOperation.IEditableSubTypeEnum* ReadSubType(NativeBlock003* this_)
    {
        return (ISolidsHoleOperation.IEditableSubTypeEnum*)(*(long*)this_);
    }

    internal static unsafe void AssignColorPairA(CppLayoutBlock121* this_, CppLayoutBlock121* _Right)
    {
    }

    internal static unsafe void AssignColorPairB(CppLayoutBlock122* this_, CppLayoutBlock122* _Right)
    {
    }

    /// <summary>
    /// Returns the object behind the GCHandle in a brush slot, cast to NativeViewModelBase8. The
    /// slot must hold a live handle from AllocBrush; a zero slot throws InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NativeViewModelBase8 ReadBrushTarget(BrushHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (NativeViewModelBase8)gcHandle.Target;
    }

    /// <summary>
    /// Performs exactly the same steps as ReadBrushTarget. Neither method changes the handle or the
    /// slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NativeViewModelBase8 PeekBrushTarget(BrushHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (NativeViewModelBase8)gcHandle.Target;
    }

    /// <summary>
    /// Replaces the object behind the existing handle instead of allocating a new one. The value in
    /// the slot therefore stays the same, and every holder of that handle value sees the new
    /// object. Returns this_ so calls can be chained.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe BrushHandle* WriteBrushTarget(BrushHandle* this_, NativeViewModelBase8 value)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        // Setting Target to null keeps the handle allocated, so ReleaseBrush is still needed to
        // free it.
        gcHandle.Target = value;
        return this_;
    }

    /// <summary>
    /// Frees the brush handle and zeroes the slot. The same teardown order and the same failure on
    /// an already-zero slot apply as in ReleaseCanvas.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseBrush(BrushHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(long*)this_ = 0;
    }

    /// <summary>
    /// Creates a normal, unpinned GCHandle for target and stores its value in the slot. The handle
    /// keeps the object alive until ReleaseBrush frees it, even when no managed reference remains.
    /// </summary>
    internal static unsafe BrushHandle* AllocBrush(BrushHandle* this_, NativeViewModelBase8 target)
    {
        // Native memory holds only the handle value, never the object's address, so the garbage
        // collector may still move the object. Reads then go through the handle rather than a
        // fixed location.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        // Returning this_ lets a caller allocate into a slot and use the same pointer in one
        // expression.
        return this_;
    }

    internal static unsafe void AssignLayerPairA(LayerPairA* this_, LayerPairA* _Right)
    {
    }

    internal static unsafe void AssignLayerPairB(LayerPairB* this_, LayerPairB* _Right)
    {
    }

    internal static unsafe void AssignLayerPairC(LayerPairC* this_, LayerPairC* _Right)
    {
    }

    /// <summary>
    /// Reinterprets both blocks as NativeRecord16Slot02 and forwards to adje, so the effect of the
    /// assignment is whatever adje does. Every Assign...Ref method below has this shape, each with
    /// its own layout type and target routine.
    /// </summary>
    internal static unsafe void AssignCanvasRefA(NativeBlock16_02* this_, NativeBlock16_02* _Other)
    {
        adje((NativeRecord16Slot02*)this_, (NativeRecord16Slot02*)_Other);
    }

    /// <summary>
    /// Forwards to adjf with both blocks viewed as NativeRecord16Slot01.
    /// </summary>
    internal static unsafe void AssignCanvasRefB(NativeBlock16_01* this_, NativeBlock16_01* _Other)
    {
        adjf((NativeRecord16Slot01*)this_, (NativeRecord16Slot01*)_Other);
    }

    /// <summary>
    /// Stores a new GCHandle for an EditableSubTypeEnumValue in a MeshHandle slot, in the same way
    /// as AllocBrush.
    /// </summary>
    internal static unsafe MeshHandle* AllocMesh(MeshHandle* this_, EditableSubTypeEnumValue target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Forwards to adjg with both blocks treated as NativeBlock0592.
    /// </summary>
    internal static unsafe void AssignCameraRefA(NativeOasis* this_, NativeOasis* _Other)
    {
        adjg((NativeBlock0592*)this_, (NativeBlock0592*)_Other);
    }

    /// <summary>
    /// Forwards to adjh with both blocks treated as NativeBlock132.
    /// </summary>
    internal static unsafe void AssignCameraRefB(NativeRostrum* this_, NativeRostrum* _Other)
    {
        adjh((NativeBlock132*)this_, (NativeBlock132*)_Other);
    }

    /// <summary>
    /// Stores a new GCHandle for a DepthMethodEditorBase in a MaterialHandle slot and returns the
    /// slot.
    /// </summary>
    internal static unsafe MaterialHandle* AllocMaterial(MaterialHandle* this_, DepthMethodEditorBase target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Forwards to adji, viewing both blocks as NativeBlock0502.
    /// </summary>
    internal static unsafe void AssignLayerRefA(NativeFathom* this_, NativeFathom* _Other)
    {
        adji((NativeBlock0502*)this_, (NativeBlock0502*)_Other);
    }

    /// <summary>
    /// Forwards to adjj, viewing both blocks as NativeBlock133.
    /// </summary>
    internal static unsafe void AssignLayerRefB(NativeSpandrel* this_, NativeSpandrel* _Other)
    {
        adjj((NativeBlock133*)this_, (NativeBlock133*)_Other);
    }

    /// <summary>
    /// Stores a new GCHandle for a DepthToEnumEditorBase in a TextureHandle slot and returns the
    /// slot.
    /// </summary>
    internal static unsafe TextureHandle* AllocTexture(TextureHandle* this_, DepthToEnumEditorBase target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Forwards to adjk under the NativeBlock0512 layout.
    /// </summary>
    internal static unsafe void AssignShaderRefA(NativeGossamer* this_, NativeGossamer* _Other)
    {
        adjk((NativeBlock0512*)this_, (NativeBlock0512*)_Other);
    }

    /// <summary>
    /// Forwards to adjl under NativeRecord16Slot46, the same layout whose leading address
    /// ReadShaderBlock returns.
    /// </summary>
    internal static unsafe void AssignShaderRefB(NativeBlock16_46* this_, NativeBlock16_46* _Other)
    {
        adjl((NativeRecord16Slot46*)this_, (NativeRecord16Slot46*)_Other);
    }

    /// <summary>
    /// Forwards to adjm under the NativeBlock049 layout.
    /// </summary>
    internal static unsafe void AssignSpriteRefA(NativeEclipse* this_, NativeEclipse* _Other)
    {
        adjm((NativeBlock049*)this_, (NativeBlock049*)_Other);
    }

    /// <summary>
    /// Forwards to adjn under NativeRecord16Slot43, the layout ReadPanelPair reads.
    /// </summary>
    internal static unsafe void AssignPanelRefA(NativeBlock16_43* this_, NativeBlock16_43* _Other)
    {
        adjn((NativeRecord16Slot43*)this_, (NativeRecord16Slot43*)_Other);
    }

    /// <summary>
    /// Returns the address in the leading 8 bytes of a NativeRecord16Slot43 as a NativeCopySource
    /// pointer. That is the same pointer type ReleaseRefBlockF deletes and SwapShaderBlock
    /// exchanges.
    /// </summary>
    internal static unsafe NativeCopySource* ReadPanelPair(NativeRecord16Slot43* this_)
    {
        return (NativeCopySource*)(*(long*)this_);
    }

    /// <summary>
    /// Forwards to adjo under the NativeBlock047 layout.
    /// </summary>
    internal static unsafe void AssignWindowRefA(NativeCalyx* this_, NativeCalyx* _Other)
    {
        adjo((NativeBlock047*)this_, (NativeBlock047*)_Other);
    }

    /// <summary>
    /// Forwards to adjp under the NativeBlock131 layout.
    /// </summary>
    internal static unsafe void AssignPenRefA(NativeQuatrefoil* this_, NativeQuatrefoil* _Other)
    {
        adjp((NativeBlock131*)this_, (NativeBlock131*)_Other);
    }

    /// <summary>
    /// Forwards to adjq under the NativeBlock128 layout.
    /// </summary>
    internal static unsafe void AssignFontRefA(NativeMantelpiece* this_, NativeMantelpiece* _Other)
    {
        adjq((NativeBlock128*)this_, (NativeBlock128*)_Other);
    }

    /// <summary>
    /// Stores a new GCHandle for a DirectionMethodEditableValue in a PenHandle slot and returns the
    /// slot.
    /// </summary>
    internal static unsafe PenHandle* AllocPen(PenHandle* this_, DirectionMethodEditableValue target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Forwards to adjr under the NativeBlock0692 layout.
    /// </summary>
    internal static unsafe void AssignPenRefB(NativeZenith* this_, NativeZenith* _Other)
    {
        adjr((NativeBlock0692*)this_, (NativeBlock0692*)_Other);
    }

    /// <summary>
    /// Forwards to adjs under the NativeBlock129 layout.
    /// </summary>
    internal static unsafe void AssignFontRefB(NativeNewel* this_, NativeNewel* _Other)
    {
        adjs((NativeBlock129*)this_, (NativeBlock129*)_Other);
    }

    /// <summary>
    /// Stores a new GCHandle for a System.Drawing Font. Holding the handle keeps the Font reachable
    /// but never disposes it.
    /// </summary>
    internal static unsafe FontHandle* AllocFont(FontHandle* this_, Font target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Forwards to adjt under the NativeBlock0702 layout.
    /// </summary>
    internal static unsafe void AssignSpriteRefB(NativeAtrium* this_, NativeAtrium* _Other)
    {
        adjt((NativeBlock0702*)this_, (NativeBlock0702*)_Other);
    }

    /// <summary>
    /// Forwards to adju under the NativeBlock1302 layout.
    /// </summary>
    internal static unsafe void AssignPanelRefB(NativePilaster* this_, NativePilaster* _Other)
    {
        adju((NativeBlock1302*)this_, (NativeBlock1302*)_Other);
    }

    /// <summary>
    /// Creates the handle that ReadCanvasTarget reads and ReleaseCanvas frees, and writes its value
    /// into the canvas slot.
    /// </summary>
    internal static unsafe CanvasHandlePtr* AllocCanvas(CanvasHandlePtr* this_, ViewModelBase4 target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Forwards to adjv with NativeBarbican blocks viewed as NativeBlock0712, whose slot
    /// ReadVertexBufferPtr reads.
    /// </summary>
    internal static unsafe void AssignCanvasRefC(NativeBarbican* this_, NativeBarbican* _Other)
    {
        adjv((NativeBlock0712*)this_, (NativeBlock0712*)_Other);
    }

    /// <summary>
    /// Forwards to adjw with BjnBinding blocks viewed as HoleTextSizeRef, matching the layout
    /// ReadHoleTextSize expects.
    /// </summary>
    internal static unsafe void AssignHoleTextSizeRef(BjnBinding* this_, BjnBinding* _Other)
    {
        adjw((HoleTextSizeRef*)this_, (HoleTextSizeRef*)_Other);
    }

    /// <summary>
    /// Forwards to adjx with NativeSelectionModeModel blocks viewed as HoleSelectionModeRef.
    /// </summary>
    internal static unsafe void AssignHoleSelectionRef(NativeSelectionModeModel* this_, NativeSelectionModeModel* _Other)
    {
        adjx((HoleSelectionModeRef*)this_, (HoleSelectionModeRef*)_Other);
    }

    /// <summary>
    /// Forwards to adjy with NativeDirectionMethodModel blocks viewed as HoleDirectionRef.
    /// </summary>
    internal static unsafe void AssignHoleDirectionRef(NativeDirectionMethodModel* this_, NativeDirectionMethodModel* _Other)
    {
        adjy((HoleDirectionRef*)this_, (HoleDirectionRef*)_Other);
    }

    /// <summary>
    /// Forwards to adjz with NativeHandle2 blocks viewed as WindowPairB.
    /// </summary>
    internal static unsafe void AssignWindowRefB(NativeHandle2* this_, NativeHandle2* _Other)
    {
        adjz((WindowPairB*)this_, (WindowPairB*)_Other);
    }

    /// <summary>
    /// Forwards to adka with NativeTicket blocks viewed as NativeBlock002.
    /// </summary>
    internal static unsafe void AssignDepthToRef(NativeTicket* this_, NativeTicket* _Other)
    {
        adka((NativeBlock002*)this_, (NativeBlock002*)_Other);
    }

    /// <summary>
    /// Forwards to adkb with NativeCookie blocks viewed as NativeBlock0012.
    /// </summary>
    internal static unsafe void AssignDepthMethodRef(NativeCookie* this_, NativeCookie* _Other)
    {
        adkb((NativeBlock0012*)this_, (NativeBlock0012*)_Other);
    }

    /// <summary>
    /// Forwards to adkc with NativeMarker blocks viewed as NativeBlock003.
    /// </summary>
    internal static unsafe void AssignSubTypeRef(NativeMarker* this_, NativeMarker* _Other)
    {
        adkc((NativeBlock003*)this_, (NativeBlock003*)_Other);
    }

    /// <summary>
    /// Forwards to adkd with NativeAnchor blocks viewed as NativeBlock004.
    /// </summary>
    internal static unsafe void AssignSolidRef(NativeAnchor* this_, NativeAnchor* _Other)
    {
        adkd((NativeBlock004*)this_, (NativeBlock004*)_Other);
    }

    /// <summary>
    /// Camera slots follow the same handle protocol as brush slots, with SubTypeEnumModelBase as
    /// the cast type. A handle holding any other type makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SubTypeEnumModelBase ReadCameraTarget(CameraHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (SubTypeEnumModelBase)gcHandle.Target;
    }

    /// <summary>
    /// Same steps as ReadCameraTarget, with no change to the slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SubTypeEnumModelBase PeekCameraTarget(CameraHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (SubTypeEnumModelBase)gcHandle.Target;
    }

    /// <summary>
    /// Swaps the object behind the camera handle in place. The slot value is unchanged, and this_
    /// is returned.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe CameraHandle* WriteCameraTarget(CameraHandle* this_, SubTypeEnumModelBase value)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Target = value;
        return this_;
    }

    /// <summary>
    /// Frees the camera handle and zeroes the slot. It must run only once per AllocCamera, because
    /// a zero slot makes the conversion throw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseCamera(CameraHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(long*)this_ = 0;
    }

    /// <summary>
    /// Allocates the camera handle that the Read, Peek, Write and Release camera methods rely on.
    /// </summary>
    internal static unsafe CameraHandle* AllocCamera(CameraHandle* this_, SubTypeEnumModelBase target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Layer slots use the handle protocol with DepthMethodModelBase as the cast type. The slot
    /// must be filled by AllocLayer first.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DepthMethodModelBase ReadLayerTarget(LayerHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (DepthMethodModelBase)gcHandle.Target;
    }

    /// <summary>
    /// Identical to ReadLayerTarget.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DepthMethodModelBase PeekLayerTarget(LayerHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (DepthMethodModelBase)gcHandle.Target;
    }

    /// <summary>
    /// Retargets the existing layer handle without touching the slot value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe LayerHandle* WriteLayerTarget(LayerHandle* this_, DepthMethodModelBase value)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Target = value;
        return this_;
    }

    /// <summary>
    /// Frees the layer handle, then zeroes the slot so later reads fail instead of using a freed
    /// handle value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseLayer(LayerHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(long*)this_ = 0;
    }

    /// <summary>
    /// Allocates the layer handle and writes its value into the slot.
    /// </summary>
    internal static unsafe LayerHandle* AllocLayer(LayerHandle* this_, DepthMethodModelBase target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Shader slots use the handle protocol with ViewModelBase3 as the cast type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ViewModelBase3 ReadShaderTarget(ShaderHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (ViewModelBase3)gcHandle.Target;
    }

    /// <summary>
    /// Identical to ReadShaderTarget.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ViewModelBase3 PeekShaderTarget(ShaderHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (ViewModelBase3)gcHandle.Target;
    }

    /// <summary>
    /// Retargets the existing shader handle and returns the slot pointer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ShaderHandle* WriteShaderTarget(ShaderHandle* this_, ViewModelBase3 value)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Target = value;
        return this_;
    }

    /// <summary>
    /// Frees the shader handle and clears the slot, in that order.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseShader(ShaderHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(long*)this_ = 0;
    }

    /// <summary>
    /// Allocates the shader handle that the methods above read and release.
    /// </summary>
    internal static unsafe ShaderHandle* AllocShader(ShaderHandle* this_, ViewModelBase3 target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Sprite slots use the handle protocol with DirectionMethodNativeViewModelBase as the cast
    /// type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DirectionMethodNativeViewModelBase ReadSpriteTarget(SpriteHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (DirectionMethodNativeViewModelBase)gcHandle.Target;
    }

    /// <summary>
    /// Identical to ReadSpriteTarget.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DirectionMethodNativeViewModelBase PeekSpriteTarget(SpriteHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (DirectionMethodNativeViewModelBase)gcHandle.Target;
    }

    /// <summary>
    /// Retargets the sprite handle in place.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe SpriteHandle* WriteSpriteTarget(SpriteHandle* this_, DirectionMethodNativeViewModelBase value)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Target = value;
        return this_;
    }

    /// <summary>
    /// Frees the sprite handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseSprite(SpriteHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(long*)this_ = 0;
    }

    /// <summary>
    /// Allocates the sprite handle and stores its value.
    /// </summary>
    internal static unsafe SpriteHandle* AllocSprite(SpriteHandle* this_, DirectionMethodNativeViewModelBase target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Panel slots hold a handle to a WPF Panel. Any Panel subclass passes the cast.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Panel ReadPanelTarget(PanelHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (Panel)gcHandle.Target;
    }

    /// <summary>
    /// Identical to ReadPanelTarget.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Panel PeekPanelTarget(PanelHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (Panel)gcHandle.Target;
    }

    /// <summary>
    /// Points the existing panel handle at another Panel, or at null. The handle stays allocated
    /// either way.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe PanelHandle* WritePanelTarget(PanelHandle* this_, Panel value)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Target = value;
        return this_;
    }

    /// <summary>
    /// Frees the panel handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleasePanel(PanelHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(long*)this_ = 0;
    }

    /// <summary>
    /// Allocates a handle so native code can keep a WPF Panel alive and find it again by handle
    /// value.
    /// </summary>
    internal static unsafe PanelHandle* AllocPanel(PanelHandle* this_, Panel target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Window slots hold a handle to a WPF Window. Any Window subclass passes the cast.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Window ReadWindowTarget(WindowHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (Window)gcHandle.Target;
    }

    /// <summary>
    /// Identical to ReadWindowTarget.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Window PeekWindowTarget(WindowHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        return (Window)gcHandle.Target;
    }

    /// <summary>
    /// Retargets the window handle and returns the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe WindowHandle* WriteWindowTarget(WindowHandle* this_, Window value)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Target = value;
        return this_;
    }

    /// <summary>
    /// Frees the window handle and zeroes the slot. The Window object itself is not closed by this.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseWindow(WindowHandle* this_)
    {
        IntPtr intPtr = new IntPtr(*(long*)this_);
        GCHandle gcHandle = (GCHandle)intPtr;
        gcHandle.Free();
        *(long*)this_ = 0;
    }

    /// <summary>
    /// Allocates the window handle and writes its value into the slot.
    /// </summary>
    internal static unsafe WindowHandle* AllocWindow(WindowHandle* this_, Window target)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(target);
        *(long*)this_ = (long)intPtr.ToPointer();
        return this_;
    }

    /// <summary>
    /// Returns the leading address of a NativeRecord16Slot46, typed as NativeHandle*.
    /// SwapShaderRefC exchanges values of this type.
    /// </summary>
    internal static unsafe NativeHandle* ReadShaderBlock(NativeRecord16Slot46* this_)
    {
        return (NativeHandle*)(*(long*)this_);
    }

    /// <summary>
    /// Returns the leading address of a SolidRef2 as a NativeRecord38 pointer, with no dereference.
    /// </summary>
    internal static unsafe NativeRecord38* ReadSolidRef(SolidRef2* this_)
    {
        return (NativeRecord38*)(*(long*)this_);
    }

    /// <summary>
    /// Returns the pointer it was given, with no copy, check or dereference, so a null argument
    /// comes back null. The other Self methods below behave the same way for their types.
    /// </summary>
    internal static unsafe BjnBinding* SelfHoleTextSizeRef(BjnBinding* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeSelectionModeModel* SelfHoleSelectionRef(NativeSelectionModeModel* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeDirectionMethodModel* SelfHoleDirectionRef(NativeDirectionMethodModel* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the address in a RefBlockA slot. IsNullRefBlockA is true exactly when this returns
    /// null.
    /// </summary>
    internal static unsafe NativeRecord58* ReadRefHandleA(RefBlockA* this_)
    {
        return (NativeRecord58*)(*(long*)this_);
    }

    /// <summary>
    /// Address read for RefBlockB, paired with IsNullRefBlockB.
    /// </summary>
    internal static unsafe NativeRecord57* ReadRefHandleB(RefBlockB* this_)
    {
        return (NativeRecord57*)(*(long*)this_);
    }

    /// <summary>
    /// Address read for NativeValueItem, paired with IsNullRefBlockC.
    /// </summary>
    internal static unsafe NativeRecord56* ReadRefHandleC(NativeValueItem* this_)
    {
        return (NativeRecord56*)(*(long*)this_);
    }

    internal static unsafe NativeHandle2* SelfWindowRef(NativeHandle2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeTicket* SelfDepthToRef(NativeTicket* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeCookie* SelfDepthMethodRef(NativeCookie* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeMarker* SelfSubTypeRef(NativeMarker* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Address read for DepthToEnumObserverPointer, paired with IsNullRefBlockD.
    /// </summary>
    internal static unsafe NativeRecord41* ReadRefHandleD(DepthToEnumObserverPointer* this_)
    {
        return (NativeRecord41*)(*(long*)this_);
    }

    /// <summary>
    /// Address read for DepthMethodObserverPointer, paired with IsNullRefBlockE.
    /// </summary>
    internal static unsafe NativeRecord40* ReadRefHandleE(DepthMethodObserverPointer* this_)
    {
        return (NativeRecord40*)(*(long*)this_);
    }

    internal static unsafe NativeAnchor* SelfSolidRef(NativeAnchor* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeRelay* SelfSelfRef(NativeRelay* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeCopySource* SelfShaderBlock(NativeCopySource* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads a BjnBinding slot as the text-size interface pointer. This matches ReadHoleTextSize on
    /// the same memory.
    /// </summary>
    internal static unsafe ISolidsHoleManager.IEditableHoleTextSizeEnum* ReadHoleTextSizeB(BjnBinding* this_)
    {
        return (ISolidsHoleManager.IEditableHoleTextSizeEnum*)(*(long*)this_);
    }

    internal static unsafe ISolidsHoleManager.IEditableHoleSelectionModeEnum* ReadHoleSelectionB(NativeSelectionModeModel* this_)
    {
        return (ISolidsHoleManager.IEditableHoleSelectionModeEnum*)(*(long*)this_);
    }

    internal static unsafe ISolidsHoleManager.IEditableDirectionMethod* ReadHoleDirectionB(NativeDirectionMethodModel* this_)
    {
        return (ISolidsHoleManager.IEditableDirectionMethod*)(*(long*)this_);
    }

    /// <summary>
    /// Reads a NativeTicket slot directly, with the same result as ReadDepthTo on the block viewed
    /// as NativeBlock002.
    /// </summary>
    internal static unsafe ISolidsHoleOperation.IEditableDepthToEnum* ReadDepthToB(NativeTicket* this_)
    {
        return (ISolidsHoleOperation.IEditableDepthToEnum*)(*(long*)this_);
    }

    internal static unsafe ISolidsHoleOperation.IEditableDepthMethod* ReadDepthMethodB(NativeCookie* this_)
    {
        return (ISolidsHoleOperation.IEditableDepthMethod*)(*(long*)this_);
    }

    internal static unsafe ISolidsHoleOperation.IEditableSubTypeEnum* ReadSubTypeB(NativeMarker* this_)
    {
        return (ISolidsHoleOperation.IEditableSubTypeEnum*)(*(long*)this_);
    }

    internal static unsafe DepthMethodObserverPointer* SelfRefBlockE(DepthMethodObserverPointer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DepthToEnumObserverPointer* SelfRefBlockD(DepthToEnumObserverPointer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeAnchor* SelfSolidRefB(NativeAnchor* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeValueItem* SelfRefBlockC(NativeValueItem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe RefBlockB* SelfRefBlockB(RefBlockB* _Arg)
    {
        return _Arg;
    }

    internal static unsafe RefBlockA* SelfRefBlockA(RefBlockA* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns true only when the leading 8 bytes of _Left are zero. nullArg is never read, and the
    /// bool is marshalled as a single byte, 1 or 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullRefBlockA(RefBlockA* _Left, void* nullArg)
    {
        return *(long*)_Left == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullRefBlockB(RefBlockB* _Left, void* nullArg)
    {
        return *(long*)_Left == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullRefBlockC(NativeValueItem* _Left, void* nullArg)
    {
        return *(long*)_Left == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullRefBlockD(DepthToEnumObserverPointer* _Left, void* nullArg)
    {
        return *(long*)_Left == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullRefBlockE(DepthMethodObserverPointer* _Left, void* nullArg)
    {
        return *(long*)_Left == 0;
    }

    internal static unsafe NativeRelay* SelfSelfRefB(NativeRelay* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchanges the two 8-byte values through a temporary. For example, if _Left holds 8 and
    /// _Right holds 16, afterwards _Left holds 16 and _Right holds 8. Only the addresses move; the
    /// objects they point to are untouched, and passing the same location twice leaves it as it
    /// was.
    /// </summary>
    internal static unsafe void SwapPointBlock(BpmRef** _Left, BpmRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapEdgeBlock(BijRef** _Left, BijRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapFaceBlock(NativeCollectionValues** _Left, NativeCollectionValues** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapLoopBlock(BinRef** _Left, BinRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapArcBlock(NativeDepthValues** _Left, NativeDepthValues** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapCurveBlock(BitRef** _Left, BitRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapSplineBlock(ValueModelHandle** _Left, ValueModelHandle** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapShaderRefC(NativeHandle** _Left, NativeHandle** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapSolidBlock(CollectionObserver2** _Left, CollectionObserver2** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    /// <summary>
    /// Exchanges two NativeCopySource pointers, the type ReadPanelPair returns and ReleaseRefBlockF
    /// deletes. Ownership moves with the pointer value.
    /// </summary>
    internal static unsafe void SwapShaderBlock(NativeCopySource** _Left, NativeCopySource** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapSurfaceBlock(OperationCollectionObserver** _Left, OperationCollectionObserver** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapProfileBlock(BjkRef** _Left, BjkRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapSketchBlock(BjpRef** _Left, BjpRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapConstraintBlock(NativeValueCollection** _Left, NativeValueCollection** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapDimensionBlock(BjvRef** _Left, BjvRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapFeatureBlock(BjxRef** _Left, BjxRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapBodyBlock(BkbRef** _Left, BkbRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    /// <summary>
    /// Exchanges two BkdRef pointers, such as those ReadVertexBufferPtr returns.
    /// </summary>
    internal static unsafe void SwapVertexBuffer(BkdRef** _Left, BkdRef** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapHoleTextSize(ISolidsHoleManager.IEditableHoleTextSizeEnum** _Left, ISolidsHoleManager.IEditableHoleTextSizeEnum** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapHoleSelectionMode(ISolidsHoleManager.IEditableHoleSelectionModeEnum** _Left, ISolidsHoleManager.IEditableHoleSelectionModeEnum** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapHoleDirection(ISolidsHoleManager.IEditableDirectionMethod** _Left, ISolidsHoleManager.IEditableDirectionMethod** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    /// <summary>
    /// Swaps the two hole-manager interface pointers themselves, not any state behind them.
    /// </summary>
    internal static unsafe void SwapHoleManager(ISolidsHoleManager** _Left, ISolidsHoleManager** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapDepthTo(ISolidsHoleOperation.IEditableDepthToEnum** _Left, ISolidsHoleOperation.IEditableDepthToEnum** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapDepthMethod(ISolidsHoleOperation.IEditableDepthMethod** _Left, ISolidsHoleOperation.IEditableDepthMethod** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    internal static unsafe void SwapSubType(ISolidsHoleOperation.IEditableSubTypeEnum** _Left, ISolidsHoleOperation.IEditableSubTypeEnum** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    /// <summary>
    /// Same in-place exchange for hole-operation interface pointers. It is the last of the Swap
    /// methods, all of which work on raw 64-bit values.
    /// </summary>
    internal static unsafe void SwapHoleOperation(ISolidsHoleOperation** _Left, ISolidsHoleOperation** _Right)
    {
        long num = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = num;
    }

    /// <summary>
    /// Tears down the object a CppLayoutBlock119 slot points to. A zero slot means there is nothing
    /// to release, and the method returns without further action.
    /// </summary>
    internal static unsafe void ReleaseRefBlockF(CppLayoutBlock119* this_)
    {
        NativeCopySource* ptr = (NativeCopySource*)(*(long*)this_);
        if (ptr != null)
        {
            // adau is called on the object viewed as BlbBase before its memory is handed to
            // delete. Reversing these two calls would run adau on released memory.
            adau((BlbBase*)ptr);
            // Passes the pointer with 64 as the second argument to delete.
            delete(ptr, 64uL);
        }
    }

    /// <summary>
    /// Writes _Ptr_ into the slot that ReleaseRefBlockF later reads and deletes, and returns this_
    /// for chaining.
    /// </summary>
    internal static unsafe CppLayoutBlock119* SetRefBlockF(CppLayoutBlock119* this_, NativeCopySource* _Ptr_)
    {
        *(long*)this_ = (long)_Ptr_;
        return this_;
    }
}
