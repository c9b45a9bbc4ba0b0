/*
 * Exposes commands and entity-reference collections to bindings on top of the dialog base that
 * supplies OK, Cancel and Help. It also exposes the CreateResultBy choice between Move and Copy.
 * Each command or collection field has a getter and a matching Destroy...Property method that
 * clears the field, notifies listeners, and then disposes the old object.
 * RegisterPropertyDestroyer in the base can queue such methods so that CleanUp runs them during
 * Dispose(true). The enum command turns a string argument into a ResultMethod and stores it
 * through the CreateResultBy setter, which raises its own change notification.
 */
namespace JalnoNor.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using ManagedUI.Interop;
    using MCCoreBase.ViewModels.Entity;

    public partial class SolidsSolidPositionManagerViewModel : CommandDialogViewModelBase
    {
        /// <summary>
        /// A flag of its own. The base class keeps a separate private flag with the same name.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKNewCommand;
        private ICommand m_EnumCreateResultByCommand;
        private ICommand m_SelectVectorCommand;
        private ICommand m_SelectTargetCommand;
        private ICommand m_SelectGeometryCommand;
        private ICommand m_ReselectGeometryCommand;
        private ICommand m_RemoveGeometryCommand;
        private ICommand m_GeometryGotFocusCommand;
        private ICommand m_GeometryLostFocusCommand;
        private ICommand m_SelectCollisionCommand;
        private ICommand m_ReselectCollisionCommand;
        private ICommand m_RemoveCollisionCommand;
        private ICommand m_CollisionGotFocusCommand;
        private ICommand m_CollisionLostFocusCommand;
        /// <summary>
        /// The two EditableStringViewModel fields are released through the same destroy pattern as
        /// the commands. Their destroyers raise change events for SelectionVector and
        /// SelectionTarget.
        /// </summary>
        private EditableStringViewModel m_SelectionVector;
        private EditableStringViewModel m_SelectionTarget;
        /// <summary>
        /// Collections of entity references. Each getter returns the current instance, or null once
        /// its destroyer has run.
        /// </summary>
        private EntityReferenceViewModelCollection m_CollisionReferences;
        private EntityReferenceViewModelCollection m_AdditionalGeometryReferences;

        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
        }

        /// <summary>
        /// Follows the same clear, notify, dispose order as the base class command destroyers.
        /// Running it a second time finds a null field, raises the event again, and disposes
        /// nothing.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // The old value is captured before the field is cleared, because after that line the
            // field no longer reaches it.
            var value = m_OKNewCommand;
            m_OKNewCommand = null;
            // The event is raised before Dispose, so a binding that re-reads OKNewCommand sees
            // null rather than a disposed command.
            RaisePropertyChanged("OKNewCommand");
            // The is test skips both null and any ICommand that does not implement IDisposable.
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("EnumCreateResultByCommand")]
        public ICommand EnumCreateResultByCommand
        {
            get
            {
                return m_EnumCreateResultByCommand;
            }
        }

        /// <summary>
        /// The values the enum command can select. They back CreateResultBy.
        /// </summary>
        public enum ResultMethod
        {
            Move = 0,
            /// <summary>
            /// Defined relative to Move, so Copy is 1.
            /// </summary>
            Copy = (Move + 1)
        }

        /// <summary>
        /// Parses the command argument by name through Enum.Parse, which is case-sensitive here.
        /// "Copy" yields Copy (1). "1" also yields Copy, because numeric strings are accepted. "5"
        /// yields an undefined ResultMethod value without error. "copy" or an empty string throws
        /// ArgumentException, and null throws ArgumentNullException. The parsed value goes through
        /// the CreateResultBy setter, so listeners are notified.
        /// </summary>
        private void OnEnumCreateResultByCommand(string value)
        {
            CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the command that drives CreateResultBy. The CreateResultBy value it last set
        /// stays as it was.
        /// </summary>
        private void DestroyEnumCreateResultByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_EnumCreateResultByCommand;
            m_EnumCreateResultByCommand = null;
            RaisePropertyChanged("EnumCreateResultByCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectVectorCommand")]
        public ICommand SelectVectorCommand
        {
            get
            {
                return m_SelectVectorCommand;
            }
        }

        /// <summary>
        /// Releases the vector selection command, in the same order as every other command
        /// destroyer.
        /// </summary>
        private void DestroySelectVectorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectVectorCommand;
            m_SelectVectorCommand = null;
            RaisePropertyChanged("SelectVectorCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectTargetCommand")]
        public ICommand SelectTargetCommand
        {
            get
            {
                return m_SelectTargetCommand;
            }
        }

        /// <summary>
        /// The target selection command, torn down the same way.
        /// </summary>
        private void DestroySelectTargetCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectTargetCommand;
            m_SelectTargetCommand = null;
            RaisePropertyChanged("SelectTargetCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectGeometryCommand")]
        public ICommand SelectGeometryCommand
        {
            get
            {
                return m_SelectGeometryCommand;
            }
        }

        /// <summary>
        /// The geometry commands (select, reselect, remove, got focus, lost focus) each have their
        /// own destroyer, so each can be registered and run on its own.
        /// </summary>
        private void DestroySelectGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectGeometryCommand;
            m_SelectGeometryCommand = null;
            RaisePropertyChanged("SelectGeometryCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectGeometryCommand")]
        public ICommand ReselectGeometryCommand
        {
            get
            {
                return m_ReselectGeometryCommand;
            }
        }

        /// <summary>
        /// Releases the geometry reselect command.
        /// </summary>
        private void DestroyReselectGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_ReselectGeometryCommand;
            m_ReselectGeometryCommand = null;
            RaisePropertyChanged("ReselectGeometryCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveGeometryCommand")]
        public ICommand RemoveGeometryCommand
        {
            get
            {
                return m_RemoveGeometryCommand;
            }
        }

        /// <summary>
        /// Releases the geometry remove command.
        /// </summary>
        private void DestroyRemoveGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_RemoveGeometryCommand;
            m_RemoveGeometryCommand = null;
            RaisePropertyChanged("RemoveGeometryCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("GeometryGotFocusCommand")]
        public ICommand GeometryGotFocusCommand
        {
            get
            {
                return m_GeometryGotFocusCommand;
            }
        }

        /// <summary>
        /// The focus commands are released the same way as the selection commands.
        /// </summary>
        private void DestroyGeometryGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_GeometryGotFocusCommand;
            m_GeometryGotFocusCommand = null;
            RaisePropertyChanged("GeometryGotFocusCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("GeometryLostFocusCommand")]
        public ICommand GeometryLostFocusCommand
        {
            get
            {
                return m_GeometryLostFocusCommand;
            }
        }

        private void DestroyGeometryLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_GeometryLostFocusCommand;
            m_GeometryLostFocusCommand = null;
            RaisePropertyChanged("GeometryLostFocusCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectCollisionCommand")]
        public ICommand SelectCollisionCommand
        {
            get
            {
                return m_SelectCollisionCommand;
            }
        }

        /// <summary>
        /// The collision commands mirror the geometry group one for one.
        /// </summary>
        private void DestroySelectCollisionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectCollisionCommand;
            m_SelectCollisionCommand = null;
            RaisePropertyChanged("SelectCollisionCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectCollisionCommand")]
        public ICommand ReselectCollisionCommand
        {
            get
            {
                return m_ReselectCollisionCommand;
            }
        }

        private void DestroyReselectCollisionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_ReselectCollisionCommand;
            m_ReselectCollisionCommand = null;
            RaisePropertyChanged("ReselectCollisionCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveCollisionCommand")]
        public ICommand RemoveCollisionCommand
        {
            get
            {
                return m_RemoveCollisionCommand;
            }
        }

        private void DestroyRemoveCollisionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_RemoveCollisionCommand;
            m_RemoveCollisionCommand = null;
            RaisePropertyChanged("RemoveCollisionCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("CollisionGotFocusCommand")]
        public ICommand CollisionGotFocusCommand
        {
            get
            {
                return m_CollisionGotFocusCommand;
            }
        }

        private void DestroyCollisionGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_CollisionGotFocusCommand;
            m_CollisionGotFocusCommand = null;
            RaisePropertyChanged("CollisionGotFocusCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("CollisionLostFocusCommand")]
        public ICommand CollisionLostFocusCommand
        {
            get
            {
                return m_CollisionLostFocusCommand;
            }
        }

        private void DestroyCollisionLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_CollisionLostFocusCommand;
            m_CollisionLostFocusCommand = null;
            RaisePropertyChanged("CollisionLostFocusCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unlike the command destroyers, this one tests only for null and then casts. Any non-null
        /// value is therefore expected to implement IDisposable, or the cast throws
        /// InvalidCastException after the event has already been raised.
        /// </summary>
        private void DestroySelectionVectorProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectionVector;
            m_SelectionVector = null;
            RaisePropertyChanged("SelectionVector");
            // A null field skips disposal, so repeating the call after the first run only raises
            // the event again.
            if (value != null)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        private void DestroySelectionTargetProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SelectionTarget;
            m_SelectionTarget = null;
            RaisePropertyChanged("SelectionTarget");
            if (value != null)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Read-only to callers. Only the matching destroyer replaces the instance, with null.
        /// </summary>
        public EntityReferenceViewModelCollection CollisionReferences
        {
            get
            {
                return m_CollisionReferences;
            }
        }

        /// <summary>
        /// Listeners are told CollisionReferences changed before the old collection is disposed, so
        /// anything bound to it can let go first.
        /// </summary>
        private void DestroyCollisionReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_CollisionReferences;
            m_CollisionReferences = null;
            RaisePropertyChanged("CollisionReferences");
            if (value != null)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        public EntityReferenceViewModelCollection AdditionalGeometryReferences
        {
            get
            {
                return m_AdditionalGeometryReferences;
            }
        }

        /// <summary>
        /// The additional-geometry collection is released with the same null-check-then-cast order.
        /// </summary>
        private void DestroyAdditionalGeometryReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_AdditionalGeometryReferences;
            m_AdditionalGeometryReferences = null;
            RaisePropertyChanged("AdditionalGeometryReferences");
            if (value != null)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose(true) here runs this class, then CommandDialogViewModelBase, then
            // NativeModelViewModelBase2. The last one runs CleanUp and releases the observer and
            // native handles.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                        m_IsDisposed = true;
                }
                finally
                {
                    // Placed in finally so the base chain always runs, whatever happens to the
                    // flag update.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Holds the selected result method. It starts as Move (0), the default of the enum.
        /// </summary>
        private ResultMethod m_CreateResultBy;

        public ResultMethod CreateResultBy
        {
            get { return m_CreateResultBy; }
            set
            {
                // The value is stored without a range check, and the event is raised even if the
                // value is unchanged. Setting Copy twice raises two CreateResultBy notifications.
                m_CreateResultBy = value;
                RaisePropertyChanged("CreateResultBy");
            }
        }
    }

}
