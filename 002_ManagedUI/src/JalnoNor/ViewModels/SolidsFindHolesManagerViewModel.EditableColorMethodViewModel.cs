/*
 * Wraps a native editable color-method object as a view model by handing its pointer to the
 * FaceColorMethodProperty base. Disposal only records a local flag and then defers to the base, so
 * all release work happens there.
 */
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public partial class SolidsFindHolesManagerViewModel
    {
        public class EditableColorMethodViewModel : FaceColorMethodProperty
        {
            private bool m_IsDisposed = false;

            public unsafe EditableColorMethodViewModel(global::ISolidsFindHolesManager.IEditableColorMethod* pNativeModel)
                : base(pNativeModel)
            {
            }

            /// <summary>
            /// base.Dispose(true) sits in finally, so it runs even if the try block throws. It also
            /// runs on every call: the flag records only the first one.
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
