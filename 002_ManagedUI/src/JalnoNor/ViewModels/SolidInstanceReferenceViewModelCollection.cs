/*
 * Typed wrapper that hands a native solid-instance reference collection to
 * ViewModelCollectionBase, cast to the base's record pointer, optionally with a delegate that
 * wraps each item.
 */
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
	public class SolidInstanceReferenceViewModelCollection
		: ViewModelCollectionBase
	{
		unsafe public SolidInstanceReferenceViewModelCollection(ISolidInstanceReferenceCollection* input)
            : base((NativeRecord29*)input)
		{
		}

		unsafe public SolidInstanceReferenceViewModelCollection(ISolidInstanceReferenceCollection* input, ProxyWrapping wrapping)
			: base((NativeRecord29*)input, wrapping, 0)
		{
		}
	}  // SolidInstanceReferenceViewModelCollection
} // JalnoNor.ViewModels
