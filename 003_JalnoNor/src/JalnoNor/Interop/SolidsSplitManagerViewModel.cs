/*
 * Declares the two enums and the two enum view models that the split manager's OperationMethodAs
 * and FlowlineMethodAs properties hold. FlowlineMethod has three values and OperationMethod has
 * two. The nested view model classes add only a disposed flag on top of their bases.
 */
using ManagedUI.Interop;
using MCCoreBase.Interop.Chaining;

namespace JalnoNor.Interop
{
    public partial class SolidsSplitManagerViewModel
    {
        public enum FlowlineMethod
        {
            /// <summary>
            /// An unset FlowlineMethod field defaults to AlongU, the member with value 0.
            /// </summary>
            AlongU,
            AlongV,
            Both
        }

        public enum OperationMethod
        {
            /// <summary>
            /// Wireframe is 0, so it is the default for an OperationMethod field.
            /// </summary>
            Wireframe,
            Flowlines
        }

        public class EditableOperationMethodViewModel : EditableEnumViewModel
        {
            private bool m_IsDisposed;

            /// <summary>
            /// Both branches call base.Dispose with the same flag from a finally block; only the
            /// disposing branch records m_IsDisposed.
            /// </summary>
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
                        base.Dispose(disposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                }
            }
        }
        public class EditableFlowlineMethodViewModel : AssignableEnumViewModel
        {
            private bool m_IsDisposed;

            /// <summary>
            /// Same shape as above, ending in AssignableEnumViewModel.Dispose, which passes the
            /// flag on to EditableEnumViewModelBase.
            /// </summary>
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
                        base.Dispose(disposing);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                }
            }
        }
    }
}
