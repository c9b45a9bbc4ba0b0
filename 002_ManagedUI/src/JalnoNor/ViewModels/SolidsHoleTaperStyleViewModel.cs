/*
 * Exposes a taper style's Angle, BottomDiameter and SetBy editable values as child view models
 * over a native ISolidsHoleTaperStyle pointer, which the constructor passes unchanged to the base
 * class. Each Destroy*Property method clears one child field and announces the change, and only
 * after that disposes the old child. Dispose(true) marks the instance disposed and then hands over
 * to the base class. The nested EditableSetByEnumViewModel follows the same pattern, and SetByEnum
 * defines the integer codes that native values are cast into.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using global::JalnoNor.ViewModels;
using global::ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public class SolidsHoleTaperStyleViewModel : SolidsHoleTaperStyleViewModelBase
    {
        #region Implementation
        /// <summary>
        /// Only Destroy reads and sets this flag, so a repeated Destroy changes nothing.
        /// </summary>
        private bool m_IsDisposed;
        private EditableDoubleViewModel m_Angle;
        private EditableDoubleViewModel m_BottomDiameter;
        private EditableSetByEnumViewModel m_SetBy;

        public unsafe SolidsHoleTaperStyleViewModel(ISolidsHoleTaperStyle* pNativeModel)
            : base(pNativeModel)
        {
        }

        #region Destructors

        /// <summary>
        /// This is not a finalizer for the reason that we do not want the observers to be disconnected from the native model
        /// unless we want to dispose.
        /// </summary>
        private void Destroy()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Runs no code, so none of the Destroy*Property methods run during finalization.
        /// </summary>
        ~SolidsHoleTaperStyleViewModel()
        {
        }
        #endregion

        /// <summary>
        /// destroy Angle property
        /// </summary>
        void DestroyAngleProperty()
        {
            // Tells the base that a property destroyer is in progress before the change
            // notification goes out.
            m_InPropertyDestroyer = true;
            var temp = m_Angle;
            m_Angle = null;
            // Listeners see Angle become null before the old child is disposed, so a handler
            // reacting to the change cannot get the old child from this property.
            RaisePropertyChanged("Angle");
            // Null when Angle was never created or was already destroyed; a second call then only
            // raises the notification again.
            if (temp != null)
            {
                ((IDisposable)temp).Dispose();
            }
        }

        /// <summary>
        /// destroy BottomDiameter property
        /// </summary>
        void DestroyBottomDiameterProperty()
        {
            m_InPropertyDestroyer = true;
            var temp = m_BottomDiameter;
            m_BottomDiameter = null;
            // Same order as for Angle: notify first, dispose second.
            RaisePropertyChanged("BottomDiameter");
            if (temp != null)
            {
                ((IDisposable)temp).Dispose();
            }
        }

        /// <summary>
        /// destroy SetBy property
        /// </summary>
        void DestroySetByProperty()
        {
            m_InPropertyDestroyer = true;
            var temp = m_SetBy;
            m_SetBy = null;
            // SetBy follows the same order, so listeners see null before the old editor is
            // disposed.
            RaisePropertyChanged("SetBy");
            if (temp != null)
            {
                ((IDisposable)temp).Dispose();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Destroy runs first and base.Dispose(true) sits in finally, so base cleanup runs even
            // if Destroy throws; the finalizer path skips Destroy entirely.
            if (disposing)
            {
                try
                {
                    Destroy();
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

        #endregion

        /// <summary>
        /// SetBy editor; over EditableEnumValueViewModel2 it adds only its own disposed flag and
        /// the same dispose order.
        /// </summary>
        public class EditableSetByEnumViewModel : EditableEnumValueViewModel2
        {
            #region Implementation
            private bool m_IsDisposed;

            #region Destructors
            /// <summary>
            /// This is not a finalizer for the reason that we do not want the observers to be disconnected from the native model
            /// unless we want to dispose.
            /// </summary>
            private void Destroy()
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            ~EditableSetByEnumViewModel()
            {
            }
            #endregion

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Own flag first, then base cleanup in finally, so a throw here cannot skip the
                // base disposal.
                if (disposing)
                {
                    try
                    {
                        Destroy();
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
            #endregion
        }

        /// <summary>
        /// The values must match the integers the native side reports: AddCollectionValue casts the
        /// first int of a native item straight to this enum, so 0 reads as Angle, 1 as
        /// BottomDiameter, and any other number becomes an unnamed SetByEnum value.
        /// </summary>
        public enum SetByEnum : int
        {
            Angle = 0,
            BottomDiameter = 1,
        }
    }
}
