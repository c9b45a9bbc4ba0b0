/*
 * Wraps a native ISolidInstanceReferenceCollection pointer for the instance collection base,
 * reinterpreting it as SolidInstanceReferenceCollectionNative. The two-argument constructor
 * carries a ProxyWrapping delegate, and the one-argument form supplies null.
 */
namespace JalnoNor.Interop
{
    using System.Reflection;
    using ManagedUI.Interop;

	[DefaultMember("Item")]
    public class SolidInstanceReferenceViewModelCollection:
                ManagedUI.Interop.SolidInstanceReferenceViewModelCollectionBase
    {
		public unsafe SolidInstanceReferenceViewModelCollection(
            ISolidInstanceReferenceCollection* input,
            ManagedUI.Interop.SolidInstanceReferenceViewModelCollectionBase.ProxyWrapping wrapping)
                : base((SolidInstanceReferenceCollectionNative*) input, wrapping, 0)
        {}

        /// <summary>
        /// Equivalent to passing a null wrapping delegate.
        /// </summary>
        public unsafe SolidInstanceReferenceViewModelCollection(
            ISolidInstanceReferenceCollection* input)
                : base((SolidInstanceReferenceCollectionNative*) input)
        {}
    }
}
