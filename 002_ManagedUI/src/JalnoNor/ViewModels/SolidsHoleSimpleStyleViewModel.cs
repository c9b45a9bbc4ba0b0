/*
 * Forms a two-level view model for a simple hole style. StyleViewModelBase hands the native style
 * pointer to NotifyingModelBase, which wraps it in a holder handle, and
 * SolidsHoleSimpleStyleViewModel adds only its own disposal step. Each Dispose(true) sets its own
 * flag and forwards to its base in a finally, so the chain reaches NotifyingModelBase even if a
 * level throws.
 */
using System;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public abstract class StyleViewModelBase : NotifyingModelBase
    {
        private bool m_IsDisposed;
        /// <summary>
        /// DestroyBaseProperty clears this field, notifies under the name Base, and disposes the
        /// old value through a hard IDisposable cast.
        /// </summary>
        private SolidsHoleStyleCommonViewModel m_Base;

        /// <summary>
        /// Adds no state of its own; the pointer goes straight to NotifyingModelBase.
        /// </summary>
        protected unsafe StyleViewModelBase(ISolidsHoleSimpleStyle* pNativeModel)
            : base(pNativeModel)
        {
        }

        #region Destructors and Finalizers

        /// <summary>
        /// The non-disposing path only forwards the flag.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            try
            {
                if (!m_IsDisposed)
                    m_IsDisposed = true;
            }
            finally
            {
                base.Dispose(true);
            }
            else
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Public properties

        private void DestroyBaseProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_Base;
            m_Base = null;
            RaisePropertyChanged("Base");
            if (value != null)
                ((IDisposable)value).Dispose();
        }

        #endregion
    }

    public class SolidsHoleSimpleStyleViewModel : StyleViewModelBase
    {
        private bool m_IsDisposed;

        /// <summary>
        /// The pointer passes unchanged through StyleViewModelBase to NotifyingModelBase.
        /// </summary>
        public unsafe SolidsHoleSimpleStyleViewModel(ISolidsHoleSimpleStyle* pNativeModel)
            : base(pNativeModel)
        {
        }

        #region Destructors and Finalizers

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            try
            {
                if (!m_IsDisposed)
                    m_IsDisposed = true;
            }
            finally
            {
                base.Dispose(true);
            }
            else
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
