/*
 * Models one body's parameters on SolidParametersViewModelBase: two EditableStringViewModel name
 * fields and two selection command properties, each with a private setter that registers with the
 * base so its release can null it. The names are created in the constructor and disposed when the
 * base calls their setters with null; the command properties stay null, so the base's command
 * destroyer is never set for this type. Dispose marks the instance and hands the release to the
 * base.
 */
namespace JalnoNor.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using MCCoreBase.Interop;
    using ManagedUI.Interop;

    public class SolidsAlignToFaceSolidParametersViewModel:SolidParametersViewModelBase
    {
		private bool m_IsDisposed = false;

        /// <summary>
        /// Its select commands have no handler of their own and the host names no member for
        /// them, so they stay unset.
        /// </summary>
        public unsafe SolidsAlignToFaceSolidParametersViewModel(global::ISolidsAlignToFaceSolidParameters* pNativeModel) : base(pNativeModel)
        {
            // Assigning through the setters registers both fields, so the base disposes them on
            // release; AlignmentEdgeName is registered second and therefore released second.
            SolidName = new EditableStringViewModel();
            AlignmentEdgeName = new EditableStringViewModel();
        }

        [DisplayName("SelectSolid")]
        public ICommand SelectSolidCommand
        {
            get
            {
                return m_SelectSolidCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.SelectSolidCommand = p);
                }
                var oldValue = m_SelectSolidCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SelectSolidCommand = value;
                    // The event precedes disposal of the old command, so listeners see the swap
                    // while the old one is intact.
                    RaisePropertyChanged("SelectSolidCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SelectSolidCommand = null;

        [DisplayName("SelectAlignmentEdge")]
        public ICommand SelectAlignmentEdgeCommand
        {
            get
            {
                return m_SelectAlignmentEdgeCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.SelectAlignmentEdgeCommand = p);
                }
                var oldValue = m_SelectAlignmentEdgeCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SelectAlignmentEdgeCommand = value;
                    RaisePropertyChanged("SelectAlignmentEdgeCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SelectAlignmentEdgeCommand = null;

        public EditableStringViewModel SolidName
        {
            get
            {
                return m_SolidName;
            }
            private set
            {

                if (value != null)
                {
                    // The base later calls this with null through DynamicInvoke; a null value
                    // skips registration, so the list is not changed while the base enumerates it.
                    RegisterPropertyDestroyer(p => this.SolidName = p);
                }
                var oldValue = m_SolidName;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SolidName = value;
                    RaisePropertyChanged("SolidName");
                    // On release this disposes the EditableStringViewModel created in the
                    // constructor.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private EditableStringViewModel m_SolidName = default;

        public EditableStringViewModel AlignmentEdgeName
        {
            get
            {
                return m_AlignmentEdgeName;
            }
            private set
            {

                if (value != null)
                {
                    RegisterPropertyDestroyer(p => this.AlignmentEdgeName = p);
                }
                var oldValue = m_AlignmentEdgeName;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_AlignmentEdgeName = value;
                    RaisePropertyChanged("AlignmentEdgeName");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private EditableStringViewModel m_AlignmentEdgeName = default;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
        {
            // The real release, nulling the names and disposing the handles, happens in
            // base.Dispose(true), run from finally so it follows even if the local step throws.
            if (bDisposing)
            {
                try
                {
					// Marks only the first call; the base still runs on a repeat Dispose.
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
                // The base does nothing when given false, so this path touches no native state.
                try
                {
                }
                finally
                {
					base.Dispose(false);
                }
            }
        }

        private void InternalRelease()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void InternalFinalize()
		{
		}
    }
}
