/*
 * Holds the find-holes dialog's option values and commands as fields, each paired with a private
 * destroyer that tears it down. Every destroyer follows one order: capture the current value, set
 * m_InPropertyDestroyer, clear the field, raise PropertyChanged under the property's name, dispose
 * the captured value, and finally call GC.KeepAlive on this object. Option values are disposed
 * directly. Commands are disposed only when they also implement IDisposable. Dispose(bool) keeps
 * its own flag and always hands off to the base class.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;

namespace JalnoNor.ViewModels
{
    public partial class SolidsFindHolesManagerViewModel
    {
        /// <summary>
        /// Set on the first Dispose(true) at this level; only this class's Dispose reads it.
        /// </summary>
        private bool m_IsDisposed = false;

        #region Public Styles and Properties

        /// <summary>
        /// Entity references owned by this view model; its destroyer disposes the collection it
        /// held.
        /// </summary>
        private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences;

        /// <summary>
        /// Getter only, so callers cannot replace the collection; it returns null once
        /// DestroyEntityReferencesProperty has run.
        /// </summary>
        public EntityReferenceViewModelCollection EntityReferences
        {
            get
            {
                return m_EntityReferences;
            }
        }

        /// <summary>
        /// Template for every destroyer in this file. A field that is already null is still cleared
        /// and announced, and the null-conditional Dispose then does nothing.
        /// </summary>
        private void DestroyEntityReferencesProperty()
        {
            {
                {
                    // Captured first because the field is cleared before the old value is
                    // disposed.
                    var destroyTarget = m_EntityReferences;

                    // Set before the field changes, so the flag is already true while the
                    // notification below is raised.
                    m_InPropertyDestroyer = true;
                    // Cleared before the notification, so a listener reading the property back
                    // gets null rather than the object about to be disposed.
                    m_EntityReferences = null;

                    // Listeners match on this string, so it must stay equal to the public property
                    // name.
                    RaisePropertyChanged("EntityReferences");

                    // Disposed last, after the change has been announced, so the property never
                    // hands out an already disposed collection.
                    destroyTarget?.Dispose();
                }
            }
            // Keeps this view model reachable until the whole teardown has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Operation-type choice, held as the nested EditableOperationTypeViewModel wrapper.
        /// </summary>
        private EditableOperationTypeViewModel m_OperationTypeAs;

        /// <summary>
        /// Disposing the captured wrapper runs EditableOperationTypeViewModel.Dispose(true), which
        /// always reaches its base's disposal.
        /// </summary>
        private void DestroyOperationTypeAsProperty()
        {
            {
                {
                    var destroyTarget = m_OperationTypeAs;

                    m_InPropertyDestroyer = true;
                    m_OperationTypeAs = null;

                    RaisePropertyChanged("OperationTypeAs");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean option, torn down like the other option fields.
        /// </summary>
        private EditableBoolViewModel m_CreateASingleOperation;

        private void DestroyCreateASingleOperationProperty()
        {
            {
                {
                    var destroyTarget = m_CreateASingleOperation;

                    m_InPropertyDestroyer = true;
                    m_CreateASingleOperation = null;

                    RaisePropertyChanged("CreateASingleOperation");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean option for fillet suppression.
        /// </summary>
        private EditableBoolViewModel m_SuppressFillets;

        private void DestroySuppressFilletsProperty()
        {
            {
                {
                    var destroyTarget = m_SuppressFillets;

                    m_InPropertyDestroyer = true;
                    m_SuppressFillets = null;

                    RaisePropertyChanged("SuppressFillets");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean option for split holes.
        /// </summary>
        private EditableBoolViewModel m_IncludeSplitHoles;

        private void DestroyIncludeSplitHolesProperty()
        {
            {
                {
                    var destroyTarget = m_IncludeSplitHoles;

                    m_InPropertyDestroyer = true;
                    m_IncludeSplitHoles = null;

                    RaisePropertyChanged("IncludeSplitHoles");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Selection-method choice, held as the nested EditableSelectionMethodViewModel wrapper.
        /// </summary>
        private EditableSelectionMethodViewModel m_SelectionMethodAs;

        /// <summary>
        /// The captured wrapper's Dispose(true) sets its flag and then calls its
        /// SelectionMethodProperty base.
        /// </summary>
        private void DestroySelectionMethodAsProperty()
        {
            {
                {
                    var destroyTarget = m_SelectionMethodAs;

                    m_InPropertyDestroyer = true;
                    m_SelectionMethodAs = null;

                    RaisePropertyChanged("SelectionMethodAs");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Double-valued lower radius option; this file does not compare it with m_MaximumRadius.
        /// </summary>
        private EditableDoubleViewModel m_MinimumRadius;

        private void DestroyMinimumRadiusProperty()
        {
            {
                {
                    var destroyTarget = m_MinimumRadius;

                    m_InPropertyDestroyer = true;
                    m_MinimumRadius = null;

                    RaisePropertyChanged("MinimumRadius");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Double-valued upper radius option, destroyed on its own, independent of m_MinimumRadius.
        /// </summary>
        private EditableDoubleViewModel m_MaximumRadius;

        private void DestroyMaximumRadiusProperty()
        {
            {
                {
                    var destroyTarget = m_MaximumRadius;

                    m_InPropertyDestroyer = true;
                    m_MaximumRadius = null;

                    RaisePropertyChanged("MaximumRadius");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean switch stored apart from the integer level in m_AssociativePointsLevel.
        /// </summary>
        private EditableBoolViewModel m_UseAssociativePointsLevel;

        private void DestroyUseAssociativePointsLevelProperty()
        {
            {
                {
                    var destroyTarget = m_UseAssociativePointsLevel;

                    m_InPropertyDestroyer = true;
                    m_UseAssociativePointsLevel = null;

                    RaisePropertyChanged("UseAssociativePointsLevel");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Integer level. Because it has its own destroyer, it can be null while
        /// m_UseAssociativePointsLevel still holds a value, or the other way round.
        /// </summary>
        private EditableIntViewModel m_AssociativePointsLevel;

        private void DestroyAssociativePointsLevelProperty()
        {
            {
                {
                    var destroyTarget = m_AssociativePointsLevel;

                    m_InPropertyDestroyer = true;
                    m_AssociativePointsLevel = null;

                    RaisePropertyChanged("AssociativePointsLevel");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean switch stored apart from the integer level in m_PlugsLevel.
        /// </summary>
        private EditableBoolViewModel m_UsePlugsLevel;

        private void DestroyUsePlugsLevelProperty()
        {
            {
                {
                    var destroyTarget = m_UsePlugsLevel;

                    m_InPropertyDestroyer = true;
                    m_UsePlugsLevel = null;

                    RaisePropertyChanged("UsePlugsLevel");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Integer plug level, cleared by a destroyer of its own.
        /// </summary>
        private EditableIntViewModel m_PlugsLevel;

        private void DestroyPlugsLevelProperty()
        {
            {
                {
                    var destroyTarget = m_PlugsLevel;

                    m_InPropertyDestroyer = true;
                    m_PlugsLevel = null;

                    RaisePropertyChanged("PlugsLevel");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean option for putting plugs on separate levels.
        /// </summary>
        private EditableBoolViewModel m_PlaceEachPlugOnADifferentLevel;

        private void DestroyPlaceEachPlugOnADifferentLevelProperty()
        {
            {
                {
                    var destroyTarget = m_PlaceEachPlugOnADifferentLevel;

                    m_InPropertyDestroyer = true;
                    m_PlaceEachPlugOnADifferentLevel = null;

                    RaisePropertyChanged("PlaceEachPlugOnADifferentLevel");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Color-method choice, held as the nested EditableColorMethodViewModel wrapper.
        /// </summary>
        private EditableColorMethodViewModel m_ColorAs;

        /// <summary>
        /// The captured wrapper's Dispose(true) records its flag and then always calls its
        /// FaceColorMethodProperty base.
        /// </summary>
        private void DestroyColorAsProperty()
        {
            {
                {
                    var destroyTarget = m_ColorAs;

                    m_InPropertyDestroyer = true;
                    m_ColorAs = null;

                    RaisePropertyChanged("ColorAs");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Editable result color, a separate field from the color-method choice in m_ColorAs.
        /// </summary>
        private EditableColorViewModel m_ResultColor;

        private void DestroyResultColorProperty()
        {
            {
                {
                    var destroyTarget = m_ResultColor;

                    m_InPropertyDestroyer = true;
                    m_ResultColor = null;

                    RaisePropertyChanged("ResultColor");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean option.
        /// </summary>
        private EditableBoolViewModel m_UseHoleGetApi;

        private void DestroyUseHoleGetApiProperty()
        {
            {
                {
                    var destroyTarget = m_UseHoleGetApi;

                    m_InPropertyDestroyer = true;
                    m_UseHoleGetApi = null;

                    RaisePropertyChanged("UseHoleGetApi");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean option for debug mode.
        /// </summary>
        private EditableBoolViewModel m_IsDebugMode;

        private void DestroyIsDebugModeProperty()
        {
            {
                {
                    var destroyTarget = m_IsDebugMode;

                    m_InPropertyDestroyer = true;
                    m_IsDebugMode = null;

                    RaisePropertyChanged("IsDebugMode");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean option for unclassified detection.
        /// </summary>
        private EditableBoolViewModel m_AllowDetectUnclassified;

        private void DestroyAllowDetectUnclassifiedProperty()
        {
            {
                {
                    var destroyTarget = m_AllowDetectUnclassified;

                    m_InPropertyDestroyer = true;
                    m_AllowDetectUnclassified = null;

                    RaisePropertyChanged("AllowDetectUnclassified");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Boolean option for undrillable detection; it is the last of the option fields.
        /// </summary>
        private EditableBoolViewModel m_AllowDetectUndrillable;

        private void DestroyAllowDetectUndrillableProperty()
        {
            {
                {
                    var destroyTarget = m_AllowDetectUndrillable;

                    m_InPropertyDestroyer = true;
                    m_AllowDetectUndrillable = null;

                    RaisePropertyChanged("AllowDetectUndrillable");

                    destroyTarget?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Public Callable Commands

        /// <summary>
        /// Backing field for OKNewCommand; there is no setter in this file.
        /// </summary>
        private ICommand m_OKNewCommand;

        /// <summary>
        /// The DisplayName text repeats the property name.
        /// </summary>
        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
        }

        /// <summary>
        /// Command form of the destroyer. ICommand does not extend IDisposable, so the old command
        /// is disposed only when it also implements that interface, and is otherwise just dropped.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            {
                {
                    var destroyTarget = m_OKNewCommand;

                    m_InPropertyDestroyer = true;
                    m_OKNewCommand = null;

                    // Raised while the old command is still undisposed, after the field already
                    // reads null.
                    RaisePropertyChanged("OKNewCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Backing field for RemoveEntitiesCommand.
        /// </summary>
        private ICommand m_RemoveEntitiesCommand;

        [DisplayName("RemoveEntitiesCommand")]
        public ICommand RemoveEntitiesCommand
        {
            get
            {
                return m_RemoveEntitiesCommand;
            }
        }

        /// <summary>
        /// Same command teardown as DestroyOKNewCommandProperty, announced as
        /// RemoveEntitiesCommand.
        /// </summary>
        private void DestroyRemoveEntitiesCommandProperty()
        {
            {
                {
                    var destroyTarget = m_RemoveEntitiesCommand;

                    m_InPropertyDestroyer = true;
                    m_RemoveEntitiesCommand = null;

                    RaisePropertyChanged("RemoveEntitiesCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Backing field for SelectEntitiesCommand.
        /// </summary>
        private ICommand m_SelectEntitiesCommand;

        [DisplayName("SelectEntitiesCommand")]
        public ICommand SelectEntitiesCommand
        {
            get
            {
                return m_SelectEntitiesCommand;
            }
        }

        /// <summary>
        /// Clears SelectEntitiesCommand, then disposes it only if it is IDisposable.
        /// </summary>
        private void DestroySelectEntitiesCommandProperty()
        {
            {
                {
                    var destroyTarget = m_SelectEntitiesCommand;

                    m_InPropertyDestroyer = true;
                    m_SelectEntitiesCommand = null;

                    RaisePropertyChanged("SelectEntitiesCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Backing field for ReselectEntitiesCommand, kept apart from SelectEntitiesCommand.
        /// </summary>
        private ICommand m_ReselectEntitiesCommand;

        [DisplayName("ReselectEntitiesCommand")]
        public ICommand ReselectEntitiesCommand
        {
            get
            {
                return m_ReselectEntitiesCommand;
            }
        }

        /// <summary>
        /// Clears and announces ReselectEntitiesCommand before any disposal.
        /// </summary>
        private void DestroyReselectEntitiesCommandProperty()
        {
            {
                {
                    var destroyTarget = m_ReselectEntitiesCommand;

                    m_InPropertyDestroyer = true;
                    m_ReselectEntitiesCommand = null;

                    RaisePropertyChanged("ReselectEntitiesCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Command field for selecting the associative points level.
        /// </summary>
        private ICommand m_SelectAssociativePointsLevelCommand;

        [DisplayName("SelectAssociativePointsLevelCommand")]
        public ICommand SelectAssociativePointsLevelCommand
        {
            get
            {
                return m_SelectAssociativePointsLevelCommand;
            }
        }

        /// <summary>
        /// Tears down SelectAssociativePointsLevelCommand and leaves the level values in
        /// m_AssociativePointsLevel untouched.
        /// </summary>
        private void DestroySelectAssociativePointsLevelCommandProperty()
        {
            {
                {
                    var destroyTarget = m_SelectAssociativePointsLevelCommand;

                    m_InPropertyDestroyer = true;
                    m_SelectAssociativePointsLevelCommand = null;

                    RaisePropertyChanged("SelectAssociativePointsLevelCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Command field for selecting the plugs level.
        /// </summary>
        private ICommand m_SelectPlugsLevelCommand;

        [DisplayName("SelectPlugsLevelCommand")]
        public ICommand SelectPlugsLevelCommand
        {
            get
            {
                return m_SelectPlugsLevelCommand;
            }
        }

        /// <summary>
        /// Tears down SelectPlugsLevelCommand and leaves m_PlugsLevel untouched.
        /// </summary>
        private void DestroySelectPlugsLevelCommandProperty()
        {
            {
                {
                    var destroyTarget = m_SelectPlugsLevelCommand;

                    m_InPropertyDestroyer = true;
                    m_SelectPlugsLevelCommand = null;

                    RaisePropertyChanged("SelectPlugsLevelCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Command field for choosing a color.
        /// </summary>
        private ICommand m_SelectColorCommand;

        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get
            {
                return m_SelectColorCommand;
            }
        }

        /// <summary>
        /// Tears down SelectColorCommand without touching m_ResultColor.
        /// </summary>
        private void DestroySelectColorCommandProperty()
        {
            {
                {
                    var destroyTarget = m_SelectColorCommand;

                    m_InPropertyDestroyer = true;
                    m_SelectColorCommand = null;

                    RaisePropertyChanged("SelectColorCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Focus-gained command; it is separate from m_ListLostFocusCommand and has its own
        /// destroyer.
        /// </summary>
        private ICommand m_ListGotFocusCommand;

        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
        }

        private void DestroyListGotFocusCommandProperty()
        {
            {
                {
                    var destroyTarget = m_ListGotFocusCommand;

                    m_InPropertyDestroyer = true;
                    m_ListGotFocusCommand = null;

                    RaisePropertyChanged("ListGotFocusCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Focus-lost command; destroying it does not affect ListGotFocusCommand.
        /// </summary>
        private ICommand m_ListLostFocusCommand;

        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
        }

        private void DestroyListLostFocusCommandProperty()
        {
            {
                {
                    var destroyTarget = m_ListLostFocusCommand;

                    m_InPropertyDestroyer = true;
                    m_ListLostFocusCommand = null;

                    RaisePropertyChanged("ListLostFocusCommand");

                    (destroyTarget as IDisposable)?.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// None of the destroyers above is called from here. With disposing true, only the local
        /// flag is set before base.Dispose(true) runs in finally. With disposing false, control
        /// goes straight to the base.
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
