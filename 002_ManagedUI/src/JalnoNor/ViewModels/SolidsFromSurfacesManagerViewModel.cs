using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using JalnoNor.ViewModels;

namespace JalnoNor.ViewModels
{
    /// <summary>
    ///  Solid From Surfaces Manager dialog view model.
    /// </summary>
    public class SolidsFromSurfacesManagerViewModel : ViewModelBase
    {
        #region fields

        /// <summary>Shared state representing whether or not this instance has been disposed.</summary>
        private bool m_IsDisposed = false;

        /// <summary>The backing field for <see cref="OKNewCommand"/>.</summary>
        private System.Windows.Input.ICommand m_OKNewCommand;

        /// <summary>The backing field for <see cref="SetOriginalSurfaceCommand"/>.</summary>
        private System.Windows.Input.ICommand m_SetOriginalSurfaceCommand;

        /// <summary>The backing field for <see cref="RemoveEntityCommand"/>.</summary>
        private System.Windows.Input.ICommand m_RemoveEntityCommand;

        /// <summary>The backing field for <see cref="AddSelectionCommand"/>.</summary>
        private System.Windows.Input.ICommand m_AddSelectionCommand;

        /// <summary>The backing field for <see cref="ReselectAllCommand"/>.</summary>
        private System.Windows.Input.ICommand m_ReselectAllCommand;

        /// <summary>The backing field for <see cref="SelectColorCommand"/>.</summary>
        private System.Windows.Input.ICommand m_SelectColorCommand;

        /// <summary>The backing field for <see cref="ListGotFocusCommand"/>.</summary>
        private System.Windows.Input.ICommand m_ListGotFocusCommand;

        /// <summary>The backing field for <see cref="ListLostFocusCommand"/>.</summary>
        private System.Windows.Input.ICommand m_ListLostFocusCommand;

        /// <summary>The backing field for the CreateCurvesOnEdges property.</summary>
        private EditableBoolViewModel m_CreateCurvesOnEdges;

        /// <summary>The backing field for the EdgeTolerance property.</summary>
        private EditableDoubleViewModel m_EdgeTolerance;

        /// <summary>The backing field for the CurveColor property.</summary>
        private EditableColorViewModel m_CurveColor;

        /// <summary>The backing field for <see cref="EntityReferences"/>.</summary>
        private EntityReferenceViewModelCollection m_EntityReferences;

        #endregion

        #region constructors

        /// <summary>Disposes this instance.</summary>
        private void InnerDispose()
        {
            // The flag makes repeated disposal a no-op, so this body runs at most once per
            // instance.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }

        }        

        #endregion

        #region properties

        /// <summary>Gets the OKNew command.</summary>
        [DisplayName("OKNewCommand")]
        public System.Windows.Input.ICommand OKNewCommand { get { return m_OKNewCommand; } }

        /// <summary>Deletes the OKNewCommand property.</summary>
        private void DestroyOKNewCommandProperty()
        {
            // Set before the field is cleared so code reacting to the change notification can tell
            // a destroyer is running rather than a normal edit.
            m_InPropertyDestroyer = true;
            var oldValue = m_OKNewCommand;
            // The field is cleared before the event is raised, so bindings that re-read the
            // property see null rather than a command about to be disposed.
            m_OKNewCommand = default;
            RaisePropertyChanged("OKNewCommand");
            // Commands are disposed only if they implement IDisposable; a plain ICommand is just
            // dropped.
            if (oldValue is System.IDisposable __disposable)
            {
                __disposable.Dispose();
            }

            // Keeps this instance reachable until the destroyer finishes, so the finalizer cannot
            // run while the old value is being released.
            GC.KeepAlive(this);
        }

        /// <summary>Gets the SetOriginalSurface command.</summary>
        [DisplayName("SetOriginalSurfaceCommand")]
        public System.Windows.Input.ICommand SetOriginalSurfaceCommand { get { return m_SetOriginalSurfaceCommand; } }

        /// <summary>Deletes the SetOriginalSurfaceCommand property.</summary>
        private void DestroySetOriginalSurfaceCommandProperty()
        {
            // Same sequence as the OKNew destroyer: flag, clear, notify, then dispose the old
            // value.
            m_InPropertyDestroyer = true;
            var oldValue = m_SetOriginalSurfaceCommand;
            m_SetOriginalSurfaceCommand = default;
            RaisePropertyChanged("SetOriginalSurfaceCommand");
            if (oldValue is System.IDisposable __disposable)
            {
                __disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Gets the RemoveEntity command.</summary>
        [DisplayName("RemoveEntityCommand")]
        public System.Windows.Input.ICommand RemoveEntityCommand { get { return m_RemoveEntityCommand; } }

        /// <summary>Deletes the RemoveEntityCommand property.</summary>
        private void DestroyRemoveEntityCommandProperty()
        {
            // Same sequence as the OKNew destroyer: flag, clear, notify, then dispose the old
            // value.
            m_InPropertyDestroyer = true;
            var oldValue = m_RemoveEntityCommand;
            m_RemoveEntityCommand = default;
            RaisePropertyChanged("RemoveEntityCommand");
            if (oldValue is System.IDisposable __disposable)
            {
                __disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Gets the AddSelection command.</summary>
        [DisplayName("AddSelectionCommand")]
        public System.Windows.Input.ICommand AddSelectionCommand { get { return m_AddSelectionCommand; } }

        /// <summary>Deletes the AddSelectionCommand property.</summary>
        private void DestroyAddSelectionCommandProperty()
        {
            // Same sequence as the OKNew destroyer: flag, clear, notify, then dispose the old
            // value.
            m_InPropertyDestroyer = true;
            var oldValue = m_AddSelectionCommand;
            m_AddSelectionCommand = default;
            RaisePropertyChanged("AddSelectionCommand");
            if (oldValue is System.IDisposable __disposable)
            {
                __disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Gets the ReselectAll command.</summary>
        [DisplayName("ReselectAllCommand")]
        public System.Windows.Input.ICommand ReselectAllCommand { get { return m_ReselectAllCommand; } }

        /// <summary>Deletes the ReselectAllCommand property.</summary>
        private void DestroyReselectAllCommandProperty()
        {
            // Same sequence as the OKNew destroyer: flag, clear, notify, then dispose the old
            // value.
            m_InPropertyDestroyer = true;
            var oldValue = m_ReselectAllCommand;
            m_ReselectAllCommand = default;
            RaisePropertyChanged("ReselectAllCommand");
            if (oldValue is System.IDisposable __disposable)
            {
                __disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Gets the SelectColor command.</summary>
        [DisplayName("SelectColorCommand")]
        public System.Windows.Input.ICommand SelectColorCommand { get { return m_SelectColorCommand; } }

        /// <summary>Deletes the SelectColorCommand property.</summary>
        private void DestroySelectColorCommandProperty()
        {
            // Same sequence as the OKNew destroyer: flag, clear, notify, then dispose the old
            // value.
            m_InPropertyDestroyer = true;
            var oldValue = m_SelectColorCommand;
            m_SelectColorCommand = default;
            RaisePropertyChanged("SelectColorCommand");
            if (oldValue is System.IDisposable __disposable)
            {
                __disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Gets the ListGotFocus command.</summary>
        [DisplayName("ListGotFocusCommand")]
        public System.Windows.Input.ICommand ListGotFocusCommand { get { return m_ListGotFocusCommand; } }

        /// <summary>Deletes the ListGotFocusCommand property.</summary>
        private void DestroyListGotFocusCommandProperty()
        {
            // Same sequence as the OKNew destroyer: flag, clear, notify, then dispose the old
            // value.
            m_InPropertyDestroyer = true;
            var oldValue = m_ListGotFocusCommand;
            m_ListGotFocusCommand = default;
            RaisePropertyChanged("ListGotFocusCommand");
            if (oldValue is System.IDisposable __disposable)
            {
                __disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Gets the ListLostFocus command.</summary>
        [DisplayName("ListLostFocusCommand")]
        public System.Windows.Input.ICommand ListLostFocusCommand { get { return m_ListLostFocusCommand; } }

        /// <summary>Deletes the ListLostFocusCommand property.</summary>
        private void DestroyListLostFocusCommandProperty()
        {
            // Same sequence as the OKNew destroyer: flag, clear, notify, then dispose the old
            // value.
            m_InPropertyDestroyer = true;
            var oldValue = m_ListLostFocusCommand;
            m_ListLostFocusCommand = default;
            RaisePropertyChanged("ListLostFocusCommand");
            if (oldValue is System.IDisposable __disposable)
            {
                __disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Deletes the CreateCurvesOnEdges property.</summary>
        private void DestroyCreateCurvesOnEdgesProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_CreateCurvesOnEdges;
            m_CreateCurvesOnEdges = default;
            RaisePropertyChanged("CreateCurvesOnEdges");
            // Unlike the command fields, this value is cast straight to IDisposable, so its type
            // must implement it; only a null value is skipped.
            if (oldValue != default)
            {
                ((System.IDisposable)oldValue).Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Deletes the EdgeTolerance property.</summary>
        private void DestroyEdgeToleranceProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_EdgeTolerance;
            m_EdgeTolerance = default;
            RaisePropertyChanged("EdgeTolerance");
            // A null field means the property was never created or was already destroyed, so there
            // is nothing to release.
            if (oldValue != default)
            {
                ((System.IDisposable)oldValue).Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Deletes the CurveColor property.</summary>
        private void DestroyCurveColorProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_CurveColor;
            m_CurveColor = default;
            RaisePropertyChanged("CurveColor");
            // A null field means the property was never created or was already destroyed, so there
            // is nothing to release.
            if (oldValue != default)
            {
                ((System.IDisposable)oldValue).Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>Gets the value of the <see cref="SolidsFromSurfacesManagerViewModel.EntityReferences"/> property.</summary>
        public EntityReferenceViewModelCollection EntityReferences { get { return m_EntityReferences; } }

        /// <summary>Deletes the EntityReferences property.</summary>
        private void DestroyEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            var oldValue = m_EntityReferences;
            m_EntityReferences = default;
            RaisePropertyChanged("EntityReferences");
            // Disposing the collection happens after listeners have been told the property is
            // gone, so no binding still enumerates it.
            if (oldValue != default)
            {
                ((System.IDisposable)oldValue).Dispose();
            }

            GC.KeepAlive(this);
        }
        #endregion
        #region private members

        /// <summary>Called when SetOriginalSurface is invoked.</summary>
        /// <param name="value">The value associated with the invocation.</param>
        private void OnSetOriginalSurfaceCommand(int value)
        {
            // The command parameter is taken as the new original surface value without further
            // checks.
            OriginalSurface = value;
        }

        #endregion

        #region disposable support

        /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
        /// <remarks>
        /// <para>
        /// This method is called by both the public Dispose and the finalizer.<br />
        /// When being called from the finalizer, <c>disposing</c> is false and reentrancy
        /// must be handled.
        /// </para>
        /// </remarks>
        /// <param name="disposing">
        /// true: Call from public Dispose method.
        /// <br />false: Call from finalizer.
        /// </param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Managed state is touched only on the explicit Dispose path; the finalizer path just
            // forwards to the base.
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
                    // In a finally block so the base class still releases the native model and
                    // observer even if the local step throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // Forwarded with false so the base skips managed cleanup during finalization.
                    base.Dispose(false);
                }
            }
        }
        #endregion

        private int m_OriginalSurface;

        public int OriginalSurface
        {
            get { return m_OriginalSurface; }
            set
            {
                m_OriginalSurface = value;
                RaisePropertyChanged("OriginalSurface");
            }
        }
    }
}
