/*
 * A read-only observable collection of segment view models over a native collection pointer kept
 * in a NativeObjectHandle, with a collection observer handle that starts out wrapping null. Change
 * notifications pass on only while that observer holds a non-null native pointer. Dispose(true)
 * resets the wrapping and the observer, disposes every segment, then disposes both handles.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JalnoNor.ViewModels;

namespace ManagedUI.Interop;

public class SegmentViewModelCollectionBase : System.Collections.ObjectModel.ReadOnlyObservableCollection<JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel>, IDisposable
{
  /// <summary>
  /// Wraps the native collection; its items come from the native side as they are added.
  /// </summary>
  unsafe public SegmentViewModelCollectionBase(NativeRecord30* input)
      : this(input, null, 0)
  {
  }

  /// <summary>
  /// The inner ObservableCollection is the list that ObservableItems casts base.Items back to.
  /// </summary>
  unsafe public SegmentViewModelCollectionBase(NativeRecord30* input, ProxyWrapping wrapping, int unused)
      : base(new System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel>())
  {
      m_ProxyWrapping = wrapping;
      m_spWrapping = new NativeObjectHandle((NativeLayouts.NativeBlock64*)input);
      // Created over null, so GetNative returns null and OnCollectionChanged forwards nothing
      // until the slot holds a non-null pointer.
      m_spCollectionObserver = new NativeCollectionObserverHandle(null);
  }

  public unsafe delegate SolidsHoleCustomSegmentViewModel ProxyWrapping(IObservableModelProxy* proxy);

  private bool m_IsDisposed;

  private ProxyWrapping m_ProxyWrapping;

  private readonly NativeObjectHandle m_spWrapping;

  private readonly NativeCollectionObserverHandle m_spCollectionObserver;

  private unsafe void DestroyCollection()
  {
    // Returns at once on a second call, because the flag is set at the end of the first.
    if (m_IsDisposed) return;
    m_spWrapping.reset();
    m_ProxyWrapping = null;
    // The observer's native pointer goes to Module1 before the handle is reset.
    Module1.ReleaseCollectionObserver(m_spCollectionObserver.op_MemberSelection());
    m_spCollectionObserver.reset();
    // Segments are disposed but stay in the list; null entries are skipped.
    foreach (var segment in ObservableItems)
    {
      segment?.Dispose();
    }
    if (!m_IsDisposed)
    {
      CleanupUnmanaged();
      m_IsDisposed = true;
    }
  }

  private void CleanupUnmanaged()
  {
  }

  protected override unsafe void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
  {
    // While the observer's slot is null, as right after construction, collection events are
    // dropped.
    if (m_spCollectionObserver.GetNative() != null)
    {
      base.OnCollectionChanged(args);
    }
  }

  protected System.Collections.ObjectModel.ObservableCollection<SolidsHoleCustomSegmentViewModel> ObservableItems
    => (System.Collections.ObjectModel.ObservableCollection<SolidsHoleCustomSegmentViewModel>)base.Items;

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      try
      {
        DestroyCollection();
        return;
      }
      finally
      {
        try
        {
          ((IDisposable)m_spCollectionObserver).Dispose();
        }
        finally
        {
          ((IDisposable)m_spWrapping).Dispose();
        }

      }
    }
    CleanupUnmanaged();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
