/*
 * Wraps native solids-hole-library objects for a managed UI and ties their lifetimes to managed
 * disposal. Each sealed handle class owns a native holder block obtained from Module1, reads the
 * wrapped pointer from the block's first 8 bytes, and passes the field by reference to
 * Module1.FreeHolder on either disposal path. NativeBackedCollection and the two model classes own
 * several such handles and dispose them in nested finally blocks: their own Destruct runs first,
 * then the observer handle, then the native-model handle. EditableValueViewModel2 adds two
 * value-observer handles, and AssignableValueViewModel reads enum values straight out of native
 * value items.
 */
using System; 
using System.Collections.Specialized; 
using System.Collections.ObjectModel; 
using System.ComponentModel; 
using System.Diagnostics; 
using System.Reflection;
using System.Windows.Input; 
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices; 
using ManagedUI.Interop;

public sealed partial class NativeWrapper : IDisposable
{
   /// <summary>
   /// Allocates a 16-byte block and hands it, together with rawPointer, to
   /// Module1.CreatePropertyObserverPtr, keeping the returned pointer as the holder. If that call
   /// throws, b8OkResult is still false, so the finally block returns the block to Module1.delete
   /// and the exception propagates before pPtr is assigned.
   /// </summary>
   public unsafe NativeWrapper(NativeLayouts.NativeBlockB* rawPointer)
   {  
     // The size 16 here must match the size passed to Module1.delete in the finally block below.
     NativeLayouts.NativeBlock16_41* pLocalPtr = (NativeLayouts.NativeBlock16_41*)Module1.@new(16);
     NativeLayouts.NativeBlock16_41* pResult;
     // Becomes true only after the creation call returns normally, so the finally block frees the
     // block only on the failure path.
     bool b8OkResult = false;   
     try
     {
       // A null allocation skips the creation call entirely.
       if(pLocalPtr != null)
       {
         pResult = Module1.CreatePropertyObserverPtr(pLocalPtr, rawPointer);
         b8OkResult = true;
       }
       else
       {
         // With no block to fill, the wrapper ends up holding null.
         pResult = null;
         b8OkResult = true;
       }
     }
     finally { if (!b8OkResult) Module1.delete(pLocalPtr, 16); }
     // Reached only when the try block completed, since a thrown exception leaves the constructor
     // before this line.
     pPtr = pResult;
   }

   /// <summary>
   /// Reads the first 8 bytes of the holder as a 64-bit address and casts it to NativeBlockB*.
   /// GC.KeepAlive keeps this wrapper reachable until the read has finished, so the holder cannot
   /// be released while it is being dereferenced.
   /// </summary>
   public unsafe NativeLayouts.NativeBlockB* GetNativeHandle()
   {
      var ret = (NativeLayouts.NativeBlockB*)*(long*)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   /// <summary>
   /// Passes the holder to Module1.ResetPropertyObserverPtr but keeps pPtr itself, unlike disposal,
   /// which hands the field by reference to FreeHolder.
   /// </summary>
   public unsafe void reset()
   {
      Module1.ResetPropertyObserverPtr(pPtr);
      GC.KeepAlive(this);
   }
  /// <summary>
  /// Both branches end in Module1.FreeHolder(ref pPtr), so explicit disposal and the non-disposing
  /// path release the holder the same way.
  /// </summary>
  [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
       Destruct();
      }
      else
      {
       FinalizeNative();
      }
   }
    /// <summary>
    /// Holder block whose first slot stores the wrapped native pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_41* pPtr;
    /// <summary>
    /// SuppressFinalize runs after the holder has been released.
    /// </summary>
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }

    /// <summary>
    /// Passing the field by reference lets FreeHolder update the stored pointer itself.
    /// </summary>
    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class CollectionObserverHandle3 : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe CollectionObserverHandle3(void* p)
   {
      // Module1.NewHolder receives the pointer to wrap, and its result becomes the holder;
      // NativeBackedCollection passes null here.
      this.pPtr = (NativeLayouts.NativeBastion*)Module1.NewHolder(p);
   }

   /// <summary>
   /// Dereferences the holder's first slot; it returns the same value as op_MemberSelection below.
   /// </summary>
   public unsafe ManagedUI.Interop.InteropNodeF* GetNativeHandle()
   {
      var ret = (ManagedUI.Interop.InteropNodeF*)*(long*)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   /// <summary>
   /// Marked SpecialName but called as an ordinary method; NativeBackedCollection.Destruct uses it
   /// to obtain the pointer it passes to DetachCollectionObserver.
   /// </summary>
   [SpecialName] public unsafe ManagedUI.Interop.InteropNodeF* op_MemberSelection()
   {
      var ret = (ManagedUI.Interop.InteropNodeF*)*(long*)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   /// <summary>
   /// Resets the holder's content through Module1 without releasing the holder;
   /// NativeBackedCollection calls this after detaching the observer.
   /// </summary>
   public unsafe void reset()
   {
      Module1.ResetCollectionObserverPtr(pPtr);
      GC.KeepAlive(this);
   }
  [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
       Destruct();
      }
      else
      {
       FinalizeNative();
      }
   }
    private unsafe NativeLayouts.NativeBastion* pPtr;
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }

    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
  [DefaultMember("Item")]
  public partial class NativeBackedCollection : ReadOnlyObservableCollection<JalnoNor.ViewModels.SolidsHoleLibrarySubTypeViewModel>, IDisposable
  {
    /// <summary>
    /// Wraps the native collection; its items come from the native side as they are added.
    /// </summary>
    unsafe public NativeBackedCollection(NativeRecord33* input)
        : this(input, null, 0)
    {
    }

    /// <summary>
    /// The base class receives a new empty ObservableCollection, which ObservableItems later casts
    /// back so items can be changed. The int parameter is not read.
    /// </summary>
    unsafe public NativeBackedCollection(NativeRecord33* input, ProxyWrapping wrapping, int unused)
        : base(new System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibrarySubTypeViewModel>())
    {
        // May be null, because the single-argument constructor passes null.
        m_ProxyWrapping = wrapping;
        // The native collection is reinterpreted as NativeBlockB* and given to NativeWrapper,
        // which builds the property observer around it.
        m_spWrapping = new NativeWrapper((NativeLayouts.NativeBlockB*)input);
        // The observer holder starts around a null pointer.
        m_spCollectionObserver = new CollectionObserverHandle3(null);
    }

    /// <summary>
    /// Signature for turning a native model proxy into an item view model; an instance is kept in
    /// m_ProxyWrapping and cleared in Destruct.
    /// </summary>
    public unsafe delegate JalnoNor.ViewModels.SolidsHoleLibrarySubTypeViewModel ProxyWrapping(IObservableModelProxy* proxy);
    /// <summary>
    /// The nested finally blocks make sure both handles are disposed even if Destruct or the first
    /// Dispose throws, with the observer always released before the wrapper.
    /// </summary>
    [HandleProcessCorruptedStateExceptions] protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
       try { Destruct(); }
       finally { try { ((IDisposable)m_spCollectionObserver).Dispose(); } finally { ((IDisposable)m_spWrapping).Dispose(); } }
      }
      else
      {
       FinalizeNative();
      }
    }
    /// <summary>
    /// The cast holds because the constructor always gives the base class an ObservableCollection.
    /// </summary>
    protected ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibrarySubTypeViewModel> ObservableItems { get { return (ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibrarySubTypeViewModel>)Items; } }
    private bool m_IsDisposed;
    private ProxyWrapping m_ProxyWrapping;
    private readonly NativeWrapper m_spWrapping;
    private readonly CollectionObserverHandle3 m_spCollectionObserver;
    /// <summary>
    /// Teardown order: reset the property wrapper, drop the delegate, detach the collection
    /// observer using the pointer it still holds, reset it, and only then dispose the items.
    /// Detaching must come before reset, because reset changes what op_MemberSelection would
    /// return.
    /// </summary>
    private unsafe void Destruct()
    {
      // A second call returns here, so items are not disposed twice.
      if (m_IsDisposed) return;
      m_spWrapping.reset();
      m_ProxyWrapping = null;
      Module1.DetachCollectionObserver(m_spCollectionObserver.op_MemberSelection());
      m_spCollectionObserver.reset();
      // Items are disposed but stay in the collection.
      foreach (JalnoNor.ViewModels.SolidsHoleLibrarySubTypeViewModel item in ObservableItems)
      {
         if (item != null) ((IDisposable)item).Dispose();
      }
      // Records disposal so that later Dispose calls leave at the check at the top.
      if (!m_IsDisposed) { FinalizeNative(); m_IsDisposed = true; }
    }
    private void FinalizeNative()
    {
    }
    /// <summary>
    /// Collection-change events are forwarded only while the observer holder's first slot is
    /// non-null, so changes made while it is null are never announced to subscribers of this
    /// collection.
    /// </summary>
    protected override unsafe void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        if (m_spCollectionObserver.GetNativeHandle() != null) base.OnCollectionChanged(args);
    }
    /// <summary>
    /// Dispose(true) runs first, so finalization is suppressed only after managed and native
    /// teardown have finished.
    /// </summary>
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
  }

}

namespace JalnoNor.ViewModels
{
  /// <summary>
  /// Adds no behaviour of its own: both constructors reinterpret the sub-type collection pointer as
  /// NativeRecord33* and forward it, with or without a wrapping delegate.
  /// </summary>
  [DefaultMember("Item")]
  public class SolidsHoleLibrarySubTypeViewModelCollection : ManagedUI.Interop.NativeBackedCollection
  {
    public unsafe SolidsHoleLibrarySubTypeViewModelCollection(ISolidsHoleLibrarySubTypeCollection* input, ProxyWrapping wrapping)
      : base((NativeRecord33*)input, wrapping, 0) { }

    public unsafe SolidsHoleLibrarySubTypeViewModelCollection(ISolidsHoleLibrarySubTypeCollection* input)
      : base((NativeRecord33*)input) { }
  }
}

public sealed partial class SolidsHoleLibraryHandle : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe SolidsHoleLibraryHandle(void* p)
   {
      // Same holder scheme as the other handles: NewHolder wraps the native library pointer, and
      // SolidsHoleLibraryModel reads it back through GetNativeHandle.
      this.pPtr = (NativeLayouts.NativeLibraryRef*)Module1.NewHolder(p);
   }

   /// <summary>
   /// Reads the wrapped ISolidsHoleLibrary pointer from the holder's first slot; RawNativeModel
   /// goes through this method.
   /// </summary>
   public unsafe ISolidsHoleLibrary* GetNativeHandle()
   {
      var ret = (ISolidsHoleLibrary*)*(long*)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   [SpecialName] public unsafe ISolidsHoleLibrary* op_MemberSelection()
   {
      var ret = (ISolidsHoleLibrary*)*(long*)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   /// <summary>
   /// Resets the wrapped pointer through Module1 while keeping the holder allocated.
   /// </summary>
   public unsafe void reset()
   {
      Module1.ResetSolidsHoleLibraryPtr(pPtr);
      GC.KeepAlive(this);
   }
  [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
       Destruct();
      }
      else
      {
       FinalizeNative();
      }
   }
    private unsafe NativeLayouts.NativeLibraryRef* pPtr;
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }

    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class ModelObserverHandle21 : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe ModelObserverHandle21(void* p)
   {
      // Holder for the model observer; SolidsHoleLibraryModel creates it around null.
      this.pPtr = (NativeLayouts.NativeInglenook*)Module1.NewHolder(p);
   }

   /// <summary>
   /// This handle exposes no accessor, so reset and disposal are its only operations.
   /// </summary>
   public unsafe void reset()
   {
      Module1.ResetModelObserverPtr(pPtr);
      GC.KeepAlive(this);
   }
  [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
       Destruct();
      }
      else
      {
       FinalizeNative();
      }
   }
    private unsafe NativeLayouts.NativeInglenook* pPtr;
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }

    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class SolidsHoleLibraryModel : IViewModelBase, IDisposable
  {
    public static string IsInvalidPropertyName;
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;
   /// <summary>
   /// Runs Destruct, then disposes the observer handle, then the native-model handle, with each
   /// step guarded by finally. With disposing false nothing happens here.
   /// </summary>
   [HandleProcessCorruptedStateExceptions] protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if(disposing)
      {
       try 
       { 
         Destruct();
       }
       finally 
       { 
         try{ ((IDisposable)m_spModelObserver).Dispose();}
         finally 
         {
           ((IDisposable)m_spNativeModel).Dispose();
         }
       } 
      }
   }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
    /// <summary>
    /// Synchronized accessors lock the instance, and Delegate.Combine/Remove build a new delegate,
    /// so concurrent subscribe and unsubscribe calls do not lose handlers.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged
     {
     [MethodImpl(MethodImplOptions.Synchronized)] add { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value); GC.KeepAlive(this); }
     [MethodImpl(MethodImplOptions.Synchronized)] remove { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value); GC.KeepAlive(this); }
     }
     /// <summary>
     /// The handler is copied to a local first, so a concurrent unsubscribe cannot null it between
     /// the check and the call.
     /// </summary>
     [SpecialName] protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) { PropertyChangedEventHandler handler = m_PropertyChanged; if (handler != null) handler.Invoke(value0, value1); }
     public virtual void RaisePropertyChanged(string propertyName) { raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

     /// <summary>
     /// Same synchronized add/remove pattern as PropertyChanged, applied to error notifications.
     /// </summary>
     public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
     {
     [MethodImpl(MethodImplOptions.Synchronized)] add { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value); GC.KeepAlive(this); }
     [MethodImpl(MethodImplOptions.Synchronized)] remove { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value); GC.KeepAlive(this); }
     }
     [SpecialName] protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) { EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged; if (handler != null) handler.Invoke(value0, value1); }
     public void RaiseErrorsChanged(string propertyName) { raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName)); }

    /// <summary>
    /// Hidden from property grids; returns the pointer held in m_spNativeModel's first slot.
    /// </summary>
    [Browsable(false)] public unsafe ISolidsHoleLibrary* RawNativeModel { get { var retVal = m_spNativeModel.GetNativeHandle(); GC.KeepAlive(this); return retVal; } }
    /// <summary>
    /// Adds a destroyer only if an equal delegate is not already in the chain. For example,
    /// registering the same instance method twice on the same object yields one entry, because the
    /// second LastIndexOf finds the first.
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer) { if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1) m_PropertyDestroyer += destroyer; GC.KeepAlive(this); }
    /// <summary>
    /// Overwrites the caller's field with a new wrapper around the native preset collection; any
    /// previous collection in the field is not disposed here.
    /// </summary>
    protected unsafe void InitializePresetCollection(ref JalnoNor.ViewModels.SolidsHolePresetViewModelCollection field, ISolidsHolePresetCollection* collection)
    {
        field = new JalnoNor.ViewModels.SolidsHolePresetViewModelCollection(collection);
    }
      private void FinalizeNative() { }
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly SolidsHoleLibraryHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    private readonly ModelObserverHandle21 m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;
    /// <summary>
    /// The native model is wrapped in a handle, and the observer handle wraps null.
    /// </summary>
    public unsafe SolidsHoleLibraryModel(ISolidsHoleLibrary* pNativeModel) { m_spNativeModel = new SolidsHoleLibraryHandle(pNativeModel); m_spModelObserver = new ModelObserverHandle21(null); }

      /// <summary>
      /// The field is cleared before invoking, so a second Destruct finds null and does nothing.
      /// The chain runs in registration order, and if one destroyer throws, the rest are skipped
      /// while Dispose's finally blocks still release the handles.
      /// </summary>
      private void Destruct()
      {
          // Runs each registered property destroyer once.
          System.Action destroyer = this.m_PropertyDestroyer;
          this.m_PropertyDestroyer = null;
          destroyer?.Invoke();
      }
  }
}

public sealed partial class EditableLibrarySourceHandle : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe EditableLibrarySourceHandle(void* p)
   {
      // Wraps the editable library source pointer; EditableLibrarySourceModel reads it back
      // through GetNativeHandle.
      this.pPtr = (NativeLayouts.NativeCursorB*)Module1.NewHolder(p);
   }

   /// <summary>
   /// Dereferences the holder's first slot, exactly as op_MemberSelection below does.
   /// </summary>
   public unsafe ISolidsHoleLibrary.IEditableLibrarySource* GetNativeHandle()
   {
      var ret = (ISolidsHoleLibrary.IEditableLibrarySource*)*(long*)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   [SpecialName] public unsafe ISolidsHoleLibrary.IEditableLibrarySource* op_MemberSelection()
   {
      var ret = (ISolidsHoleLibrary.IEditableLibrarySource*)*(long*)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   public unsafe void reset()
   {
      Module1.ResetEditableLibrarySourcePtr(pPtr);
      GC.KeepAlive(this);
   }
  [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
       Destruct();
      }
      else
      {
       FinalizeNative();
      }
   }
    private unsafe NativeLayouts.NativeCursorB* pPtr;
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }

    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class EditableSourceObserverHandle : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe EditableSourceObserverHandle(void* p)
   {
      // Observer holder created around null by EditableLibrarySourceModel.
      this.pPtr = (NativeLayouts.NativeHelix*)Module1.NewHolder(p);
   }

   public unsafe void reset()
   {
      Module1.ResetEditableSourceObserverPtr(pPtr);
      GC.KeepAlive(this);
   }
  [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
       Destruct();
      }
      else
      {
       FinalizeNative();
      }
   }
    private unsafe NativeLayouts.NativeHelix* pPtr;
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }

    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class EditableLibrarySourceModel : IViewModelBase, IDisposable
  {
    public static string IsInvalidPropertyName;
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;
   /// <summary>
   /// Same order as SolidsHoleLibraryModel: destroyers, then observer, then native handle. The
   /// non-disposing call that derived classes make does nothing here.
   /// </summary>
   [HandleProcessCorruptedStateExceptions] protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if(disposing)
      {
       try 
       { 
         Destruct();
       }
       finally 
       { 
         try{ ((IDisposable)m_spModelObserver).Dispose();}
         finally 
         {
           ((IDisposable)m_spNativeModel).Dispose();
         }
       } 
      }
   }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
    public virtual event PropertyChangedEventHandler PropertyChanged
     {
     [MethodImpl(MethodImplOptions.Synchronized)] add { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value); GC.KeepAlive(this); }
     [MethodImpl(MethodImplOptions.Synchronized)] remove { m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value); GC.KeepAlive(this); }
     }
     [SpecialName] protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) { PropertyChangedEventHandler handler = m_PropertyChanged; if (handler != null) handler.Invoke(value0, value1); }
     public virtual void RaisePropertyChanged(string propertyName) { raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

     /// <summary>
     /// Get-only auto-property that only a constructor can assign; the constructor shown leaves it
     /// false.
     /// </summary>
     public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }
     public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
     {
     [MethodImpl(MethodImplOptions.Synchronized)] add { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value); GC.KeepAlive(this); }
     [MethodImpl(MethodImplOptions.Synchronized)] remove { m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value); GC.KeepAlive(this); }
     }
     [SpecialName] protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) { EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged; if (handler != null) handler.Invoke(value0, value1); }
     public void RaiseErrorsChanged(string propertyName) { raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName)); }

      /// <summary>
      /// Also get-only and left false by the constructor shown.
      /// </summary>
      public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }
    /// <summary>
    /// Hidden from property grids; returns the editable source pointer held by m_spNativeModel.
    /// </summary>
    [Browsable(false)] public unsafe ISolidsHoleLibrary.IEditableLibrarySource* RawNativeModel { get { var retVal = m_spNativeModel.GetNativeHandle(); GC.KeepAlive(this); return retVal; } }
    /// <summary>
    /// Duplicate-suppressing registration, as in SolidsHoleLibraryModel; entries run once, in
    /// order, in this class's Destruct.
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer) { if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1) m_PropertyDestroyer += destroyer; GC.KeepAlive(this); }
      private void FinalizeNative() { }
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly EditableLibrarySourceHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;
    private readonly EditableSourceObserverHandle m_spModelObserver;
    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;
    /// <summary>
    /// Wraps the native source in a handle and creates the observer holder around null.
    /// </summary>
    public unsafe EditableLibrarySourceModel(ISolidsHoleLibrary.IEditableLibrarySource* pNativeModel) { m_spNativeModel = new EditableLibrarySourceHandle(pNativeModel); m_spModelObserver = new EditableSourceObserverHandle(null); }

      /// <summary>
      /// Captures and clears the chain before running it, so no destroyer runs twice even if
      /// Dispose is called again.
      /// </summary>
      private void Destruct()
      {
          // Runs each registered property destroyer once.
          System.Action destroyer = this.m_PropertyDestroyer;
          this.m_PropertyDestroyer = null;
          destroyer?.Invoke();
      }
  }
}

public sealed partial class ValuesObserverHandle3 : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe ValuesObserverHandle3(void* p)
   {
      // Each EditableValueViewModel2 creates two of these, one for standard values and one for
      // recent values, both around null.
      this.pPtr = (NativeLayouts.NativeJunction*)Module1.NewHolder(p);
   }

   /// <summary>
   /// Used in EditableValueViewModel2.Destruct to obtain the pointer passed to DetachValuesObserver
   /// before reset.
   /// </summary>
   [SpecialName] public unsafe ManagedUI.Interop.InteropNodeI* op_MemberSelection()
   {
      var ret = (ManagedUI.Interop.InteropNodeI*)*(long*)pPtr;
      GC.KeepAlive(this);
      return ret;
   }
   /// <summary>
   /// Resets the wrapped pointer; it is called after the matching detach.
   /// </summary>
   public unsafe void reset()
   {
      Module1.ResetValuesObserverPtr(pPtr);
      GC.KeepAlive(this);
   }
  [HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
       Destruct();
      }
      else
      {
       FinalizeNative();
      }
   }
    private unsafe NativeLayouts.NativeJunction* pPtr;
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }

    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
  /// <summary>
  /// The debugger shows the DebuggerDisplay property without quotes.
  /// </summary>
  [DebuggerDisplay("{DebuggerDisplay,nq}")]
  public abstract class EditableValueViewModel2 : EditableLibrarySourceModel, IDisposable
  {
    [Category("EditableValue")][DisplayName("EnterKeyCommand")] public ICommand EnterKeyCommand { get { return m_EnterKeyCommand; } }
    /// <summary>
    /// Sets the in-destroyer flag, clears the field, and raises PropertyChanged before disposing
    /// the old command, so bindings see null while the command is still valid.
    /// </summary>
    private void DestroyEnterKeyCommandProperty() { m_InPropertyDestroyer = true; ICommand oldValue = m_EnterKeyCommand; m_EnterKeyCommand = null; RaisePropertyChanged("EnterKeyCommand"); if (oldValue is IDisposable) ((IDisposable)oldValue).Dispose(); GC.KeepAlive(this); }
    [Category("EditableValue")][DisplayName("DeleteCommand")] public ICommand DeleteCommand { get { return m_DeleteCommand; } }
    /// <summary>
    /// AssignableValueViewModel overrides this with its own auto-property, so in that class get and
    /// set no longer use m_EditedValue.
    /// </summary>
    [Category("EditableValue")] public virtual JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource Value { get { return m_EditedValue; } set { m_EditedValue = value; } }
    /// <summary>
    /// These auto-properties raise no PropertyChanged when set.
    /// </summary>
    [Category("EditableValue")] public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    [Category("EditableValue")] public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    [Category("EditableValue")] public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    [Category("EditableValue")] public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    [Category("EditableValue")] public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    [Category("EditableValue")] public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    /// <summary>
    /// The setter swaps the collection reference without raising PropertyChanged.
    /// </summary>
    [Category("EditableValue")] public ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource> StandardValues { get { return m_StandardValues; } set { m_StandardValues = value; } }
    [Category("EditableValue")] public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    [Category("EditableValue")] public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    [Category("EditableValue")] public ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource> RecentValues { get { return m_RecentValues; } set { m_RecentValues = value; } }
    /// <summary>
    /// Wraps the enum's ToString in braces; a defined member shows as its name, and an undefined
    /// numeric value shows as its number, for example "{7}".
    /// </summary>
    protected virtual string DebuggerDisplay { get { var retVal = "{" + ((JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource)Value).ToString() + "}"; GC.KeepAlive(this); return retVal; } }
   /// <summary>
   /// Disposal runs this class's Destruct (which detaches the observers), then base.Dispose(true)
   /// (property destroyers, model observer, native handle), then the recent-values and
   /// standard-values observer handles. The non-disposing path only forwards to the base, which
   /// does nothing for it.
   /// </summary>
   [HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if(disposing)
      {
       try 
       { 
         Destruct();
       }
       finally 
       { 
         try 
         { 
           base.Dispose(true);
         }
         finally 
         {
           try
           {
             ((IDisposable)m_spRecentValuesObserver).Dispose();
           }
           finally  
           { 
             ((IDisposable)m_spStandardValuesObserver).Dispose();
           }
         }
       } 
      }
      else
      {
       try{}
       finally 
       { 
         base.Dispose(false);
       }
      }
    }
   /// <summary>
   /// Derived classes convert a native value item into a LibrarySource and add it to, or remove it
   /// from, the given collection.
   /// </summary>
   protected abstract unsafe void AddCollectionValue(ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource> collection, NativeLayouts.NativeNodeRef* spValue);
   protected abstract unsafe void RemoveCollectionValue(ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource> collection, NativeLayouts.NativeNodeRef* spValue);
    /// <summary>
    /// Detaches and resets the standard-values observer before the recent-values one; each detach
    /// reads the pointer before reset changes it.
    /// </summary>
    private unsafe void Destruct()
    {
      if (m_IsDisposed) return;
      Module1.DetachValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
      m_spStandardValuesObserver.reset();
      Module1.DetachValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
      m_spRecentValuesObserver.reset();
      // Marks disposal so that a second call returns at the check at the top.
      if (!m_IsDisposed) m_IsDisposed = true;
    }
      private void FinalizeNative() { }
    private bool m_IsDisposed;
    private ICommand m_EnterKeyCommand;
    private ICommand m_DeleteCommand;
    private JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource m_EditedValue;
    private ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource> m_StandardValues;
    private ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource> m_RecentValues;
    private readonly ValuesObserverHandle3 m_spStandardValuesObserver;
    private readonly ValuesObserverHandle3 m_spRecentValuesObserver;
    /// <summary>
    /// The base constructor wraps the native source first; then both value observers are created
    /// around null.
    /// </summary>
    protected unsafe EditableValueViewModel2(ISolidsHoleLibrary.IEditableLibrarySource* pNativeModel) : base(pNativeModel) { m_spStandardValuesObserver = new ValuesObserverHandle3(null); m_spRecentValuesObserver = new ValuesObserverHandle3(null); }
  }

  public class AssignableValueViewModel : EditableValueViewModel2
  {
    [DisplayName("AssignValueCommand")][Browsable(false)] public ICommand AssignValueCommand { get { return m_AssignValueCommand; } }
    /// <summary>
    /// Registered in the constructor, so it runs when EditableLibrarySourceModel's Destruct invokes
    /// the destroyer chain.
    /// </summary>
    private void DestroyAssignValueCommandProperty() { m_InPropertyDestroyer = true; ICommand oldValue = m_AssignValueCommand; m_AssignValueCommand = null; RaisePropertyChanged("AssignValueCommand"); if (oldValue is IDisposable) ((IDisposable)oldValue).Dispose(); GC.KeepAlive(this); }
    public override JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource Value { get; set; }
    /// <summary>
    /// Enum.Parse is case-sensitive, accepts numeric strings such as "2" (producing
    /// (LibrarySource)2 even if undefined), and throws ArgumentException for an unknown name.
    /// </summary>
    private void OnAssignValueCommand(string value) { Value = (JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource)Enum.Parse(typeof(JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource), value); GC.KeepAlive(this); }
   /// <summary>
   /// Runs this class's Destruct, then EditableValueViewModel2.Dispose(true), which in turn reaches
   /// the base model's Destruct that invokes this class's registered destroyer.
   /// </summary>
   [HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if(disposing)
      {
       try 
       { 
         Destruct();
       }
       finally  
       { 
         base.Dispose(true);
       }
      }
      else
      {
       try{}
       finally 
       { 
         base.Dispose(false);
       }
      }
    }
      /// <summary>
      /// Only marks disposal; the command itself is cleared and disposed by the registered
      /// destroyer.
      /// </summary>
      private void Destruct() { if (!m_IsDisposed) m_IsDisposed = true; }
      private void FinalizeNative() { }
      private bool m_IsDisposed;
      private ICommand m_AssignValueCommand;
      /// <summary>
      /// The command forwards its string parameter to OnAssignValueCommand. Registering the
      /// destroyer ties the command's teardown to disposal of the base model.
      /// </summary>
      public unsafe AssignableValueViewModel(ISolidsHoleLibrary.IEditableLibrarySource* pNativeModel) : base(pNativeModel) { m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value)); RegisterPropertyDestroyer(DestroyAssignValueCommandProperty); }
        /// <summary>
        /// Reads the native item's first 4 bytes as an int and casts them to LibrarySource without
        /// checking that the value is defined.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource> collection, NativeLayouts.NativeNodeRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource)(*(int*)spValue));
        }

        /// <summary>
        /// Collection.Remove drops only the first equal entry; if no entry matches, the collection
        /// is left unchanged.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource> collection, NativeLayouts.NativeNodeRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((JalnoNor.ViewModels.SolidsHoleLibraryViewModel.LibrarySource)(*(int*)spValue));
        }
  }
}
