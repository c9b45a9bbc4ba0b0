/*
 * A typed collection of hole fit view models over a native fit collection. Both constructors only
 * cast the pointer and pass it, with the optional wrapping delegate, to ViewModelCollectionBase2.
 */
using System.Reflection;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

[DefaultMember("Item")]
public class SolidsHoleFitViewModelCollection : ViewModelCollectionBase2
{
	public unsafe SolidsHoleFitViewModelCollection(ISolidsHoleFitCollection* input, ProxyWrapping wrapping)
		: base((NativeRecord31*)input, wrapping, 0)
	{
	}

	public unsafe SolidsHoleFitViewModelCollection(ISolidsHoleFitCollection* input)
		: base((NativeRecord31*)input)
	{
	}
}
