/*
 * Adapts a native ISolidEntityReferenceCollection pointer for the base collection by casting it to
 * SolidEntityReferenceCollectionNative. One constructor passes a wrapping delegate; the other
 * leaves it out.
 */
using global::JalnoNor.Interop;

namespace JalnoNor.Interop
{
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using ManagedUI.Interop;

	[DefaultMember("Item")]
    public class SolidEntityReferenceViewModelCollection:
                ManagedUI.Interop.SolidEntityReferenceViewModelCollectionBase
    {
		public unsafe SolidEntityReferenceViewModelCollection(
            ISolidEntityReferenceCollection* input,
            ManagedUI.Interop.SolidEntityReferenceViewModelCollectionBase.ProxyWrapping wrapping)
                : base((SolidEntityReferenceCollectionNative*) input, wrapping, 0)
        {}

        /// <summary>
        /// Uses the base single-argument constructor, which forwards a null wrapping delegate and
        /// 0.
        /// </summary>
        public unsafe SolidEntityReferenceViewModelCollection(
            ISolidEntityReferenceCollection* input)
                : base((SolidEntityReferenceCollectionNative*) input)
        {}
    }
}
