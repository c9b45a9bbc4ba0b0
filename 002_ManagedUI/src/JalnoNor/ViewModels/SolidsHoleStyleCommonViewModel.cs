/*
 * Holds the editable style child of a hole-style view model and tears it down:
 * DestroyStyleProperty detaches and disposes that child, and Dispose records disposal before
 * handing control to the base class.
 */
using System;
using System.Windows;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public partial class SolidsHoleStyleCommonViewModel : DisposableViewModelBase
    {
        private bool m_IsDisposed;
        private SolidsHoleStyleCommonViewModel.EditableStyleEnumViewModel m_Style;

        private void DestroyStyleProperty()
        {
            m_InPropertyDestroyer = true;
            // The child is copied out and the field cleared before the change is raised, so
            // listeners reading Style get null and the old child is disposed only afterwards.
            SolidsHoleStyleCommonViewModel.EditableStyleEnumViewModel style = m_Style;
            m_Style = null;
            RaisePropertyChanged("Style");
            if (style != null)
            {
                ((IDisposable)style).Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
