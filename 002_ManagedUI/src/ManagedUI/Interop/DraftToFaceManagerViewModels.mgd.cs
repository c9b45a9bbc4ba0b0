/*
 * Declares the state used by NativeViewModelBase6: the native model and observer handles it
 * disposes, the registered destroyer delegate list, and the flag the property Destroy methods set.
 */
using System;
using System.Runtime.ExceptionServices;
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeViewModelBase6
    {
        protected readonly global::SolidsDraftToFaceManagerHandle m_spNativeModel;
        unsafe protected global::IObservableModelProxy* m_pModelProxy = null;
        protected bool m_InPropertyDestroyer = false;
        partial void OnInitialized();
        private readonly global::FaceObserverHandle m_spModelObserver;
        private bool m_IsDisposed = false;
        private System.Action m_PropertyDestroyer = null;
    }
}
