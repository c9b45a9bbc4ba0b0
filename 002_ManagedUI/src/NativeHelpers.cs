// The plug-in's native helpers that the decompiler did not emit. A holder is a block whose first
// slot points at what it holds: reset and release clear that slot, a call with a second pointer
// stores it there, new and delete allocate and free.
using System.Runtime.InteropServices;

internal partial class Module1
{
   // The three things a holder helper does: clear its slot, store a pointer there, or copy
   // another holder's slot into it.
   internal static unsafe void ClearSlot(void* p0)
   {
      // A null holder makes every clear wrapper below do nothing. StoreSlot and CopySlot read and
      // write their pointers directly, so they need non-null arguments.
      if (p0 != null)
         *(void**)p0 = null;
   }

   /// <summary>
   /// Overwrites the slot without reading or freeing its previous pointer. If the slot held A and
   /// p1 is B, it now holds B, and A must be released by whoever owns it.
   /// </summary>
   internal static unsafe void StoreSlot(void* p0, void* p1)
   {
      *(void**)p0 = p1;
   }

   /// <summary>
   /// Copies the pointer, not the object: both holders then point at the same target. Clearing one
   /// later leaves the other still pointing there.
   /// </summary>
   internal static unsafe void CopySlot(void* p0, void* p1)
   {
      *(void**)p0 = *(void**)p1;
   }

   /// <summary>
   /// The ulong size is narrowed to nuint. The memory comes back zeroed, so a fresh holder's first
   /// slot reads null until something stores into it.
   /// </summary>
   internal static unsafe void* @new(ulong p0)
   {
      // NativeMemory.AllocZeroed throws OutOfMemoryException when it cannot allocate, rather than
      // returning null.
      return NativeMemory.AllocZeroed((nuint)p0);
   }

   internal static unsafe void* AllocateNative(ulong p0)
   {
      // Same allocation as @new. Blocks from either must be released with NativeMemory.Free, as
      // FreeBlock, FreeSized and delete do.
      return NativeMemory.AllocZeroed((nuint)p0);
   }

   /// <summary>
   /// Allocates nothing: p0 must already point at writable memory at least one pointer wide. With
   /// p1 left out, the slot is set to null.
   /// </summary>
   internal static unsafe T* ConstructNativeBlock<T>(T* p0, void* p1 = null, void* p2 = null) where T : unmanaged
   {
      *(void**)p0 = p1;
      // Returns the same address it was given, now typed as T*, so a caller can use the result in
      // place of p0.
      return p0;
   }

   /// <summary>
   /// Same store-and-return shape as ConstructNativeBlock, fixed to NativeBlock16_43.
   /// </summary>
   internal static unsafe NativeBlock16_43* ConstructNativeCopy(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (NativeBlock16_43*)p0;
   }

   /// <summary>
   /// Allocates nothing, whatever its name. It stores p1 in p0's slot and returns p0 as
   /// NativeLayouts.NativeBlock16_41*.
   /// </summary>
   internal static unsafe NativeLayouts.NativeBlock16_41* CreatePropertyObserverPtr(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (NativeLayouts.NativeBlock16_41*)p0;
   }

   /// <summary>
   /// The delete, release, detach and reset wrappers all only clear the slot. They free no memory
   /// and call nothing on the object the slot pointed at.
   /// </summary>
   internal static unsafe void DeleteCollectionObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void DeleteOperationCollectionObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void DetachCollectionObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void DetachObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void DetachTopValuesObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void DetachValuesObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void DisconnectDepthMethodObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void DisconnectDepthToEnumObserver(void* p0) => ClearSlot(p0);

   /// <summary>
   /// NativeMemory.Free on null does nothing. Any other pointer passed here must have come from
   /// NativeMemory allocation and must not be freed twice.
   /// </summary>
   internal static unsafe void FreeBlock(void* p0)
   {
      NativeMemory.Free(p0);
   }

   /// <summary>
   /// NativeMemory.Free takes no size, so p1 does not change what is freed.
   /// </summary>
   internal static unsafe void FreeSized(void* p0, ulong p1 = 0)
   {
      NativeMemory.Free(p0);
   }

   /// <summary>
   /// Like the reset wrappers, a release wrapper clears the slot and leaves the released object as
   /// it was.
   /// </summary>
   internal static unsafe void ReleaseCollectionObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ReleaseFindMethodFeatures(void* p0) => ClearSlot(p0);

   internal static unsafe void ReleaseOperationValues(void* p0) => ClearSlot(p0);

   internal static unsafe void ReleaseValuesObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetCheckMethodObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetCheckMethodPointer(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetCollectionObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetCollectionObserverPtr(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Wrappers with different names share one body, so calling any of them on a holder has the same
   /// effect: its slot becomes null.
   /// </summary>
   internal static unsafe void ResetCustomStyle(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetEdgeTreatmentOptionsPointer(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetEditableLibrarySourcePtr(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetEditableModelObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetEditableSegmentStyle(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetEditableSourceObserverPtr(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetFaceObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetFilletManagerPointer(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetFilletsManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetFilletsObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetModelAnchor(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetModelObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetModelObserverPointer(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetModelObserverPtr(void* p0) => ClearSlot(p0);

   /// <summary>
   /// The numbered NativeBlock resets also only clear the first slot. The other bytes of the block
   /// keep their contents.
   /// </summary>
   internal static unsafe void ResetNativeBlock(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeBlock43(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeBlock46(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeCalyx(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeChamferModel(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeEclipse(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeHandle2(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeModel(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeModelObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeQuatrefoil(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeRafter(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeRampart(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetObserverBlock(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetPatternManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetPropertyObserverPtr(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetSolidFeatureManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetSolidFeatureObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetSolidsDraftToExtrudeManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetSolidsDraftToFaceManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetSolidsHoleLibraryPtr(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetValuesObserver(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetValuesObserverPointer(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetValuesObserverPtr(void* p0) => ClearSlot(p0);

   /// <summary>
   /// The short-named members from here on that take one pointer behave like the named resets: they
   /// clear p0's slot when p0 is non-null.
   /// </summary>
   internal static unsafe void aalw(void* p0) => ClearSlot(p0);

   internal static unsafe void aamc(void* p0) => ClearSlot(p0);

   /// <summary>
   /// A store-and-return like ConstructNativeBlock: p1 goes into p0's slot, and p0 comes back as
   /// NativeLayouts.NativeBlock16_37*.
   /// </summary>
   internal static unsafe NativeLayouts.NativeBlock16_37* aapc(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (NativeLayouts.NativeBlock16_37*)p0;
   }

   internal static unsafe void aaro(void* p0) => ClearSlot(p0);

   internal static unsafe void aarp(void* p0) => ClearSlot(p0);

   internal static unsafe void aarz(void* p0) => ClearSlot(p0);

   internal static unsafe void aaxi(void* p0) => ClearSlot(p0);

   internal static unsafe void aaxk(void* p0) => ClearSlot(p0);

   internal static unsafe void aazz(void* p0) => ClearSlot(p0);

   internal static unsafe void abab(void* p0) => ClearSlot(p0);

   internal static unsafe void abjk(void* p0) => ClearSlot(p0);

   internal static unsafe void abjm(void* p0) => ClearSlot(p0);

   internal static unsafe void aciv(void* p0) => ClearSlot(p0);

   internal static unsafe void acja(void* p0) => ClearSlot(p0);

   internal static unsafe void acxc(void* p0) => ClearSlot(p0);

   internal static unsafe void adbj(void* p0) => ClearSlot(p0);

   internal static unsafe void adbo(void* p0) => ClearSlot(p0);

   internal static unsafe void adbt(void* p0) => ClearSlot(p0);

   internal static unsafe void adcp(void* p0) => ClearSlot(p0);

   internal static unsafe void adcr(void* p0) => ClearSlot(p0);

   internal static unsafe void agfx(void* p0) => ClearSlot(p0);

   internal static unsafe void agfz(void* p0) => ClearSlot(p0);

   internal static unsafe void agih(void* p0) => ClearSlot(p0);

   internal static unsafe void agij(void* p0) => ClearSlot(p0);

   internal static unsafe void agnp(void* p0) => ClearSlot(p0);

   internal static unsafe void agnw(void* p0) => ClearSlot(p0);

   internal static unsafe void agpk(void* p0) => ClearSlot(p0);

   internal static unsafe void agpp(void* p0) => ClearSlot(p0);

   internal static unsafe void agpu(void* p0) => ClearSlot(p0);

   internal static unsafe void agql(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Same body as aalw: only the slot is cleared.
   /// </summary>
   internal static unsafe void amlr(void* p0) => ClearSlot(p0);

   internal static unsafe void amls(void* p0) => ClearSlot(p0);

   internal static unsafe void amlt(void* p0) => ClearSlot(p0);

   internal static unsafe void amlu(void* p0) => ClearSlot(p0);

   internal static unsafe void ammv(void* p0) => ClearSlot(p0);

   internal static unsafe void ammw(void* p0) => ClearSlot(p0);

   internal static unsafe void ammx(void* p0) => ClearSlot(p0);

   internal static unsafe void ammy(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Frees the block itself, unlike the clear wrappers. The size argument does not affect
   /// NativeMemory.Free.
   /// </summary>
   internal static unsafe void delete(void* p0, ulong p1 = 0)
   {
      NativeMemory.Free(p0);
   }

   internal static unsafe void pix(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Stores p1 in p0's slot. Unlike the one-pointer wrappers, p0 is written without a null check,
   /// and with p1 omitted the slot becomes null.
   /// </summary>
   internal static unsafe void pjl(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   /// <summary>
   /// Clears the slot. The object it pointed at is neither freed nor notified.
   /// </summary>
   internal static unsafe void reset(void* p0) => ClearSlot(p0);

   /// <summary>
   /// The shared and weak resets both just clear the slot; neither reads or changes anything the
   /// slot pointed at.
   /// </summary>
   internal static unsafe void reset_lifetime_shared_ptr_ISolidsVariableFilletManager(void* p0) => ClearSlot(p0);

   internal static unsafe void reset_lifetime_weak_ptr_ISolidsVariableFilletManager(void* p0) => ClearSlot(p0);

   internal static unsafe void vxw(void* p0) => ClearSlot(p0);

   internal static unsafe void vxy(void* p0) => ClearSlot(p0);

   internal static unsafe void wfb(void* p0) => ClearSlot(p0);

   internal static unsafe void wfd(void* p0) => ClearSlot(p0);

   internal static unsafe void wfi(void* p0) => ClearSlot(p0);

   internal static unsafe void wfz(void* p0) => ClearSlot(p0);

   internal static unsafe void wgb(void* p0) => ClearSlot(p0);

   internal static unsafe void wxi(void* p0) => ClearSlot(p0);

   internal static unsafe void wxq(void* p0) => ClearSlot(p0);

   internal static unsafe void wzb(void* p0) => ClearSlot(p0);

   internal static unsafe void wzj(void* p0) => ClearSlot(p0);

   internal static unsafe void wzl(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Store-and-return into p0, typed as NativeLayouts.NativeBlock16_40*.
   /// </summary>
   internal static unsafe NativeLayouts.NativeBlock16_40* xca(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (NativeLayouts.NativeBlock16_40*)p0;
   }

   internal static unsafe void xip(void* p0) => ClearSlot(p0);

   internal static unsafe void xjd(void* p0) => ClearSlot(p0);

   internal static unsafe void xly(void* p0) => ClearSlot(p0);

   internal static unsafe void xmi(void* p0) => ClearSlot(p0);

   internal static unsafe void xmk(void* p0) => ClearSlot(p0);

   internal static unsafe void xms(void* p0) => ClearSlot(p0);

   internal static unsafe void xmu(void* p0) => ClearSlot(p0);

   internal static unsafe void xmz(void* p0) => ClearSlot(p0);

   internal static unsafe void xox(void* p0) => ClearSlot(p0);

   internal static unsafe void xpa(void* p0) => ClearSlot(p0);

   internal static unsafe void xpb(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Store-and-return into p0, typed as NativeLayouts.NativeBlock16_44*.
   /// </summary>
   internal static unsafe NativeLayouts.NativeBlock16_44* xvb(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (NativeLayouts.NativeBlock16_44*)p0;
   }

   internal static unsafe void yvm(void* p0) => ClearSlot(p0);

   internal static unsafe void ywb(void* p0) => ClearSlot(p0);

   internal static unsafe void yxk(void* p0) => ClearSlot(p0);

   internal static unsafe void yzh(void* p0) => ClearSlot(p0);

   internal static unsafe void yzj(void* p0) => ClearSlot(p0);

   internal static unsafe void yzo(void* p0) => ClearSlot(p0);

   internal static unsafe void yzt(void* p0) => ClearSlot(p0);

   internal static unsafe void zaf(void* p0) => ClearSlot(p0);

   internal static unsafe void zak(void* p0) => ClearSlot(p0);

   internal static unsafe void zap(void* p0) => ClearSlot(p0);

   internal static unsafe void zar(void* p0) => ClearSlot(p0);

   internal static unsafe void zcr(void* p0) => ClearSlot(p0);

   internal static unsafe void zcv(void* p0) => ClearSlot(p0);

   internal static unsafe void zcx(void* p0) => ClearSlot(p0);

   internal static unsafe void zda(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Like each one-pointer member above, zdc only clears the slot.
   /// </summary>
   internal static unsafe void zdc(void* p0) => ClearSlot(p0);
}

internal static unsafe partial class NativeMethods
{
   /// <summary>
   /// NativeMethods wrappers forward to Module1.ClearSlot, so they share its null check on p0.
   /// </summary>
   internal static unsafe void DestroyHoleCore(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void DetachValuesObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ReleaseModel(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ReleaseObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void RemoveHandlerOnObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void Reset(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetBooleanManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetBooleanObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetCounterboreObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetCounterboreStyle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetCountersinkObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetCountersinkStyle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetEdgeMethodPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetEdgeTreatmentTopPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetEditableFitEnumPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetEditableObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetEditableOperation(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetEditableOptionObserverPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetEditableOptionPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetEditorHandle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetFaceFilletData(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetFilletOptionPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetFitEnumObserverPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetHoleList(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetLoom(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetManagerHandle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetManagerObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetModelHandle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetModelObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetModelObserverHandle(void* p0) => Module1.ClearSlot(p0);

   /// <summary>
   /// Unlike its one-argument neighbours, this stores p1 into the slot through StoreSlot. Left with
   /// p1 null, it clears the slot but without ClearSlot's null check on p0.
   /// </summary>
   internal static unsafe void ResetModelObserverPointer(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetModelPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetMoveManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetMoveObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetNativeModel(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetNativeModelPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetObserverHandle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetOperationHandle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetPlaster(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetProbe(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetPushPullManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetPushPullObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidPositionManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidPositionObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsAlignToFaceManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsAlignToFaceSolidParameters(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsExtrudeManager(void* p0) => Module1.ClearSlot(p0);

   /// <summary>
   /// Clears the holder's slot; the fit object itself is untouched.
   /// </summary>
   internal static unsafe void ResetSolidsHoleFitPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsRemoveSolidFilletsManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsRemoveSolidFilletsObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsRepairSmallFacesManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsRepairSmallFacesObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsSplitManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsSplitSession(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetTopObserverPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetValueObserverPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetValuesObserverPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetVesper(void* p0) => Module1.ClearSlot(p0);

   /// <summary>
   /// Despite the Delete in its name, this only clears the slot and frees nothing.
   /// </summary>
   internal static unsafe void Solids_Manager_IEditableColorMethod__Delete(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void Solids_Manager_IObservableColorMethodEvents__Delete(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void UnsubscribeValueChanged(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ViewModel_IObservableModelEvents__Delete(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void __ExceptionPtrDestroy(void* p0) => Module1.ClearSlot(p0);
}

internal static unsafe partial class NativeModule
{
   /// <summary>
   /// The NativeModule wrappers follow the same rule: clear p0's slot if p0 is non-null.
   /// </summary>
   internal static unsafe void DetachObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ReleaseModelObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ReleaseTaperStyleNativeHandle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ReleaseValueCollectionObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ReleaseSetByEnumHandle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ReleaseFilletTypeValuesObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ReleaseSegmentStyleValuesObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetCollectionValuesObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetDepthMethod(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetDepthMethodObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetDepthMethodValuesObserver(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetFilletTypeValuesPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetManualPatternManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetModelObserver(void* p0) => Module1.ClearSlot(p0);

   /// <summary>
   /// Stores p1 through StoreSlot rather than clearing, so p0 must not be null.
   /// </summary>
   internal static unsafe void ResetModelPointer(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetNativeChamferOneModel(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetNativeCorbel(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetNativeModel(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetObserverPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSegmentStyleModelPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSegmentStyleObserverPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSegmentStyleValuesPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsSweepManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSubTypeEnum(void* p0) => Module1.ClearSlot(p0);

   /// <summary>
   /// Clears the slot; the object it pointed at is not told about it.
   /// </summary>
   internal static unsafe void UnregisterObserver(void* p0) => Module1.ClearSlot(p0);
}

internal static unsafe partial class NativeFunctions
{
   /// <summary>
   /// Both NativeFunctions members clear the slot through Module1.ClearSlot.
   /// </summary>
   internal static unsafe void DestroyObserverRef(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void DestroyShellManagerRef(void* p0) => Module1.ClearSlot(p0);
}

internal static unsafe partial class kernelCast
{
   /// <summary>
   /// Both kernelCast resets clear the slot and do nothing to the object it pointed at.
   /// </summary>
   internal static unsafe void ISolidsAlignToPlaneManagerUniquePtr_reset(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void NativeModelObserver_reset(void* p0) => Module1.ClearSlot(p0);
}

// Calls inside Module1 that assign one native record to another, or destroy one.
internal partial class Module1
{
   /// <summary>
   /// Same body as NativeMethods.DestroyHoleCore: the slot is cleared and nothing is freed.
   /// </summary>
   internal static unsafe void DestroyHoleCore(void* p0) => ClearSlot(p0);

   internal static unsafe void adau(void* p0) => ClearSlot(p0);

   /// <summary>
   /// The two-pointer members from here on copy p1's slot into p0's slot. If p1 holds X and p0
   /// holds Y, both now hold X, and Y is not released. Both pointers must be non-null.
   /// </summary>
   internal static unsafe void adje(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjf(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjg(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjh(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adji(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjj(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjk(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjl(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjm(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjn(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjo(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjp(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjq(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjr(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjs(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjt(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adju(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjv(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjw(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjx(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjy(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adjz(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adka(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adkb(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adkc(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void adkd(void* p0, void* p1) => CopySlot(p0, p1);

   /// <summary>
   /// Same copy as adje: p1's holder is left unchanged, so both holders now share one target.
   /// </summary>
   internal static unsafe void agto(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void agbq(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void agbr(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void agdz(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void agea(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void aggk(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void aggl(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void agiu(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void agiv(void* p0, void* p1) => CopySlot(p0, p1);

   internal static unsafe void agle(void* p0, void* p1) => CopySlot(p0, p1);

   /// <summary>
   /// Last of the copy members; it reads p1's slot and writes it into p0's, like the others.
   /// </summary>
   internal static unsafe void aglf(void* p0, void* p1) => CopySlot(p0, p1);
}

internal partial class Module1
{
   /// <summary>
   /// Allocates a holder whose first slot points at p, as each handle's constructor does.
   /// </summary>
   internal static unsafe void* NewHolder(void* p)
   {
      // Sixteen zeroed bytes: the first pointer-sized slot receives p on the next line, and the
      // rest of the block stays zero.
      void* holder = NativeMemory.AllocZeroed(16);
      // The holder only records p. It does not take ownership of p, and freeing the holder leaves
      // p as it was.
      StoreSlot(holder, p);
      return holder;
   }

   /// <summary>
   /// Frees a holder this plug-in allocated, once: the pointer is cleared, so a second call does
   /// nothing.
   /// </summary>
   internal static unsafe void FreeHolder<T>(ref T* holder) where T : unmanaged
   {
      // Only the variable passed by ref is cleared; any other copy of the holder pointer still
      // holds the freed address.
      if (holder != null)
      {
         // Frees just the 16-byte holder. The pointer stored in its slot is not followed or freed.
         NativeMemory.Free(holder);
         holder = null;
      }
   }
}
