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
      if (p0 != null)
         *(void**)p0 = null;
   }

   /// <summary>
   /// Unlike ClearSlot there is no null check, so p0 must point at writable memory; passing null as
   /// p1 clears the slot.
   /// </summary>
   internal static unsafe void StoreSlot(void* p0, void* p1)
   {
      *(void**)p0 = p1;
   }

   /// <summary>
   /// Copies the pointer value, not what it points at, so afterwards both holders point at the same
   /// object.
   /// </summary>
   internal static unsafe void CopySlot(void* p0, void* p1)
   {
      *(void**)p0 = *(void**)p1;
   }

   /// <summary>
   /// Zeroed memory means a fresh holder's slot reads null until something is stored in it.
   /// </summary>
   internal static unsafe void* @new(ulong p0)
   {
      return NativeMemory.AllocZeroed((nuint)p0);
   }

   /// <summary>
   /// Each one-argument wrapper here only clears the slot through ClearSlot: it frees nothing, and
   /// a null holder is ignored.
   /// </summary>
   internal static unsafe void ReleaseAlignToFaceParameters(void* p0) => ClearSlot(p0);

   internal static unsafe void ReleaseFeaturesFindMethod(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Each two-argument wrapper stores p1 through StoreSlot; called with p0 alone, the default null
   /// clears the slot, but p0 itself is not checked for null.
   /// </summary>
   internal static unsafe void ResetAlignToFaceObserver(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetAlignToPlaneManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetAlignToPlaneObserver(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetCounterboreStyleHolder(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetCounterdrillStyleHolder(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetEntityHandle(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetModelObserver(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetMoveObserver(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetNativeModel(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetNativeObject(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetNativeObserver(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetObserverHolder(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetSolidPositionManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetSolidPositionObserver(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ResetSolidsFilletsManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetSolidsFromSurfaces(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetSolidsMoveManager(void* p0) => ClearSlot(p0);

   internal static unsafe void ResetWireframeManager(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Stores p1 itself in p0's slot rather than reading p1's slot; with the default argument the
   /// slot is cleared.
   /// </summary>
   internal static unsafe void __ExceptionPtrCopy(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void __ExceptionPtrDestroy(void* p0) => ClearSlot(p0);

   internal static unsafe void delete(void* p0, ulong p1 = 0, ulong p2 = 0, ulong p3 = 0)
   {
      NativeMemory.Free(p0);
   }

   /// <summary>
   /// The same split holds to the end of this class: one-argument helpers clear the slot, and
   /// two-argument helpers store p1 in it.
   /// </summary>
   internal static unsafe void lec(void* p0) => ClearSlot(p0);

   internal static unsafe void lel(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void lhd(void* p0) => ClearSlot(p0);

   internal static unsafe void lhf(void* p0) => ClearSlot(p0);

   internal static unsafe void lhg(void* p0) => ClearSlot(p0);

   internal static unsafe void lil(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void lin(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void lpp(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void m_ISolidsManualPatternManager__reset(void* p0) => ClearSlot(p0);

   internal static unsafe void mfx(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void mgu(void* p0) => ClearSlot(p0);

   internal static unsafe void mho(void* p0) => ClearSlot(p0);

   internal static unsafe void mic(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void mjl(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   /// <summary>
   /// Stores p1, then returns the holder p0 itself, not p1, reinterpreted as the layout type:
   /// mle(h, x) writes x into h's first slot and returns h.
   /// </summary>
   internal static unsafe App.NativeLayouts.NimbusChunk* mle(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (App.NativeLayouts.NimbusChunk*)p0;
   }

   internal static unsafe void mlf(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Same pattern as mle: store p1 in p0's slot and return p0 cast to the layout type.
   /// </summary>
   internal static unsafe App.NativeLayouts.PineCell* mmq(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (App.NativeLayouts.PineCell*)p0;
   }

   internal static unsafe void mnf(void* p0) => ClearSlot(p0);

   internal static unsafe void mnt(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void mrl(void* p0) => ClearSlot(p0);

   internal static unsafe void mrz(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void mya(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   /// <summary>
   /// Same store-then-return-holder pattern, with p0 cast to OnyxChunk.
   /// </summary>
   internal static unsafe App.NativeLayouts.OnyxChunk* mzs(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (App.NativeLayouts.OnyxChunk*)p0;
   }

   internal static unsafe void mzt(void* p0) => ClearSlot(p0);

   /// <summary>
   /// Same store-then-return-holder pattern, with p0 cast to QuartzCell.
   /// </summary>
   internal static unsafe App.NativeLayouts.QuartzCell* naw(void* p0, void* p1 = null)
   {
      *(void**)p0 = p1;
      return (App.NativeLayouts.QuartzCell*)p0;
   }

   internal static unsafe void ndo(void* p0) => ClearSlot(p0);

   internal static unsafe void nec(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void nmc(void* p0) => ClearSlot(p0);

   internal static unsafe void nms(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void nqn(void* p0) => ClearSlot(p0);

   internal static unsafe void nrb(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void nsm(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void ntk(void* p0) => ClearSlot(p0);

   internal static unsafe void nua(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void nuu(void* p0) => ClearSlot(p0);

   internal static unsafe void nxt(void* p0) => ClearSlot(p0);

   internal static unsafe void nxv(void* p0) => ClearSlot(p0);

   internal static unsafe void nza(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void qqn(void* p0) => ClearSlot(p0);

   internal static unsafe void qrb(void* p0, void* p1 = null) => StoreSlot(p0, p1);

   internal static unsafe void qwx(void* p0) => ClearSlot(p0);

   internal static unsafe void qxl(void* p0, void* p1 = null) => StoreSlot(p0, p1);
}

internal static unsafe partial class NativeMethods
{
   /// <summary>
   /// These forward to Module1's helpers with the same split: one argument clears the slot, and two
   /// arguments store p1.
   /// </summary>
   internal static unsafe void ReleaseSolidsDraftToPlaneManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetDraftToEdgeManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetModelObserver(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetModelObserverPointer(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetModelPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetModelSlot(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetNativeModel(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetObserverSlot(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetReference(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetReferenceSlot(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetRemoveFacesManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetSolidsSweepManagerPointer(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetTarget(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);
}

internal static unsafe partial class NativeModule
{
   /// <summary>
   /// Only clears the slot; no memory is freed.
   /// </summary>
   internal static unsafe void DeleteSplitManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetDisassembleManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetFilletsManager(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetModel(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetModelObserver(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetModelObserverPointer(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   /// <summary>
   /// Takes a second pointer and stores it, whereas NativeMethods.ResetModelPointer takes one
   /// argument and only clears the slot.
   /// </summary>
   internal static unsafe void ResetModelPointer(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetObserver(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetSolidFeatureManagerPointer(void* p0) => Module1.ClearSlot(p0);
}

internal static unsafe partial class NativeFunctions
{
   /// <summary>
   /// The same forwarding split: the one-argument helper clears, and the two-argument helpers store
   /// p1.
   /// </summary>
   internal static unsafe void ResetManagedObject(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetModelHandle(void* p0) => Module1.ClearSlot(p0);

   internal static unsafe void ResetObserverSlot(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetPointer(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

   internal static unsafe void ResetSolidsShellManager(void* p0) => Module1.ClearSlot(p0);
}

internal static unsafe partial class NativeSharedPtr
{
   /// <summary>
   /// Unlike StoreSlot, a null holder is ignored whatever p1 is; otherwise p1, null by default,
   /// goes into the slot.
   /// </summary>
   internal static unsafe void Reset(void* p0, void* p1 = null)
   {
      if (p0 != null)
         *(void**)p0 = p1;
   }
}

namespace JalnoNor.Interop
{
   internal static unsafe partial class UntrackedImports
   {
      /// <summary>
      /// The same forwarding split holds here: the managers clear the slot, and the observers store
      /// p1.
      /// </summary>
      internal static unsafe void ResetSolidsRepairSmallFacesManager(void* p0) => Module1.ClearSlot(p0);

      internal static unsafe void ResetSolidsRepairSmallFacesObserver(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);

      internal static unsafe void ResetSolidsRevolveManager(void* p0) => Module1.ClearSlot(p0);

      internal static unsafe void ResetSolidsRevolveObserver(void* p0, void* p1 = null) => Module1.StoreSlot(p0, p1);
   }
}

internal partial class Module1
{
   /// <summary>
   /// Allocates a holder whose first slot points at p, as each handle's constructor does.
   /// </summary>
   internal static unsafe void* NewHolder(void* p)
   {
      // A 16-byte zeroed block: the pointer fills the first pointer-sized slot, and any bytes
      // after it stay zero.
      void* holder = NativeMemory.AllocZeroed(16);
      StoreSlot(holder, p);
      // The caller owns the block and releases it with FreeHolder; NewHolder(x) returns h with
      // *(void**)h equal to x.
      return holder;
   }

   /// <summary>
   /// Frees a holder this plug-in allocated, once: the pointer is cleared, so a second call does
   /// nothing.
   /// </summary>
   internal static unsafe void FreeHolder<T>(ref T* holder) where T : unmanaged
   {
      // Clearing the caller's variable through ref makes a repeated call a no-op instead of a
      // second free.
      if (holder != null)
      {
         // Frees only the holder block; the object its slot points at is neither freed nor reset.
         NativeMemory.Free(holder);
         holder = null;
      }
   }
}
