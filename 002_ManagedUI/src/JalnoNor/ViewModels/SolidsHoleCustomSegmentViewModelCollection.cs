/*
 * Narrows the base collection's constructors to ISolidsHoleCustomSegmentCollection pointers,
 * casting each to NativeRecord30 before passing it on.
 */
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

public class SolidsHoleCustomSegmentViewModelCollection : SegmentViewModelCollectionBase
{
  public unsafe SolidsHoleCustomSegmentViewModelCollection(ISolidsHoleCustomSegmentCollection* input, SegmentViewModelCollectionBase.ProxyWrapping wrapping)
    : base((NativeRecord30*)input, wrapping, 0)
  {
  }

  public unsafe SolidsHoleCustomSegmentViewModelCollection(ISolidsHoleCustomSegmentCollection* input)
    : base((NativeRecord30*)input)
  {
  }
}
