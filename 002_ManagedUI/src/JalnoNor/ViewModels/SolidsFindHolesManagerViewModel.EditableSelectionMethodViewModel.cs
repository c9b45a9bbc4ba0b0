/*
 * Wraps a native editable selection-method object as a view model by handing its pointer to the
 * SelectionMethodProperty base. Disposal marks a local flag and then always passes through to the
 * base, which does the real teardown.
 */
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public partial class SolidsFindHolesManagerViewModel
    {
        public class EditableSelectionMethodViewModel : SelectionMethodProperty
        {
            private bool m_IsDisposed = false;

            public unsafe EditableSelectionMethodViewModel(global::ISolidsFindHolesManager.IEditableSelectionMethod* pNativeModel)
                : base(pNativeModel)
            {
            }

            /// <summary>
            /// With disposing true the base call is placed in finally, so a failure while setting
            /// the flag cannot skip it. Repeated calls still reach the base each time.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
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
}
