/*
 * Holds the bindable state of a solids split dialog: a collection of splitting geometry
 * references, an operation method, two bool options, a flowline method, two string fields and ten
 * commands, each behind a property with a private setter. Every setter follows one pattern. A
 * non-null value first registers, through a small typed helper and RegisterPropertyDestroyer, an
 * action that later sets the property back to null. An unchanged reference then returns early.
 * Otherwise the field is replaced, PropertyChanged is raised with the property name, and the
 * previous value is disposed. Setting null therefore disposes the held value and registers
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

using ManagedUI.Interop;
using MCCoreBase.Interop.Chaining;
using MCCoreBase.ViewModels.Entity;

namespace JalnoNor.Interop
{
    public partial class SolidsSplitManagerViewModel : NativeViewModelBase11
    {
        // Fields
        private bool m_IsDisposed;
        /// <summary>
        /// Reference collection for the splitting geometry; its setter disposes a replaced
        /// collection only if the runtime type implements IDisposable, unlike the editable view
        /// models below, which are disposed directly.
        /// </summary>
        private EntityReferenceViewModelCollection m_SplittingGeometry;
        private EditableOperationMethodViewModel m_OperationMethodAs;
        private EditableBoolViewModel m_ProjectUsingCPlane;
        private EditableBoolViewModel m_ExtendToEdge;
        private EditableFlowlineMethodViewModel m_FlowlineMethodAs;
        private EditableStringViewModel m_SelectionTarget;
        private EditableStringViewModel m_Position;
        /// <summary>
        /// Command fields are typed ICommand, so a replaced command is disposed only when the
        /// instance also implements IDisposable.
        /// </summary>
        private ICommand m_OKNewCommand;
        private ICommand m_SelectTargetCommand;
        private ICommand m_RemoveSplittingGeometryCommand;
        private ICommand m_AddSplittingGeometryCommand;
        private ICommand m_ReselectSplittingGeometryCommand;
        private ICommand m_SelectPositionCommand;
        private ICommand m_TargetNameGotFocusCommand;
        private ICommand m_SplittingGeometryItemGotFocusCommand;
        private ICommand m_SplittingGeometryItemLostFocusCommand;
        private ICommand m_PositionGotFocusCommand;

        // Properties
        public EntityReferenceViewModelCollection SplittingGeometry
        {
            get
            {
                return m_SplittingGeometry;
            }
            // The new collection's null-destroyer is registered first, then the field is swapped
            // and PropertyChanged raised; the old collection is disposed last.
            private set
            {
                // Registration runs for every non-null value before the reference check, so it
                // also runs when the current collection is assigned again.
                if (value != null)
                    uul((value2) => SplittingGeometry = value2);

                EntityReferenceViewModelCollection tmpValue = m_SplittingGeometry;
                // Reassigning the current reference ends here, with no notification and no Dispose
                // of the object still in use.
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_SplittingGeometry = value;
                // Raised before the old value is disposed, so a listener that reads
                // SplittingGeometry in its handler gets the new collection while the old one still
                // exists.
                RaisePropertyChanged("SplittingGeometry");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        public EditableOperationMethodViewModel OperationMethodAs
        {
            get
            {
                return m_OperationMethodAs;
            }
            // Example: the old value is A and the new value is B. uum registers a destroyer, the
            // field becomes B, PropertyChanged("OperationMethodAs") fires, then A.Dispose() runs.
            // Setting null afterwards skips registration, stores null, notifies and disposes B.
            private set
            {
                if (value != null)
                    uum((value2) => OperationMethodAs = value2);

                EditableOperationMethodViewModel tmpValue = m_OperationMethodAs;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_OperationMethodAs = value;
                RaisePropertyChanged("OperationMethodAs");
                // The null-conditional skips the first assignment, when the field is still null.
                tmpValue?.Dispose();
            }
        }
        public EditableBoolViewModel ProjectUsingCPlane
        {
            get
            {
                return m_ProjectUsingCPlane;
            }
            private set
            {
                // ProjectUsingCPlane and ExtendToEdge share uuj because both hold an
                // EditableBoolViewModel; each lambda captures which property it clears.
                if (value != null)
                    uuj((value2) => ProjectUsingCPlane = value2);

                EditableBoolViewModel tmpValue = m_ProjectUsingCPlane;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_ProjectUsingCPlane = value;
                RaisePropertyChanged("ProjectUsingCPlane");
                tmpValue?.Dispose();
            }
        }
        public EditableBoolViewModel ExtendToEdge
        {
            get
            {
                return m_ExtendToEdge;
            }
            private set
            {
                if (value != null)
                    uuj((value2) => ExtendToEdge = value2);

                EditableBoolViewModel tmpValue = m_ExtendToEdge;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_ExtendToEdge = value;
                RaisePropertyChanged("ExtendToEdge");
                tmpValue?.Dispose();
            }
        }
        public EditableFlowlineMethodViewModel FlowlineMethodAs
        {
            get
            {
                return m_FlowlineMethodAs;
            }
            private set
            {
                // FlowlineMethodAs holds an AssignableEnumViewModel subclass, whose Value is a
                // FlowlineMethod.
                if (value != null)
                    uun((value2) => FlowlineMethodAs = value2);

                EditableFlowlineMethodViewModel tmpValue = m_FlowlineMethodAs;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_FlowlineMethodAs = value;
                RaisePropertyChanged("FlowlineMethodAs");
                tmpValue?.Dispose();
            }
        }
        public EditableStringViewModel SelectionTarget
        {
            get
            {
                return m_SelectionTarget;
            }
            private set
            {
                // SelectionTarget and Position both go through uuk, the destroyer helper for
                // EditableStringViewModel.
                if (value != null)
                    uuk((value2) => SelectionTarget = value2);

                EditableStringViewModel tmpValue = m_SelectionTarget;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_SelectionTarget = value;
                RaisePropertyChanged("SelectionTarget");
                tmpValue?.Dispose();
            }
        }
        public EditableStringViewModel Position
        {
            get
            {
                return m_Position;
            }
            private set
            {
                if (value != null)
                    uuk((value2) => Position = value2);

                EditableStringViewModel tmpValue = m_Position;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_Position = value;
                RaisePropertyChanged("Position");
                tmpValue?.Dispose();
            }
        }
        /// <summary>
        /// DisplayName carries the command name without the Command suffix, and every command
        /// property below does the same.
        /// </summary>
        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
            private set
            {
                // Commands use the private RegisterCommandDestroyer at the end of this class,
                // which goes through the same RegisterPropertyDestroyer as the value properties.
                if (value != null)
                    RegisterCommandDestroyer((value2) => OKNewCommand = value2);

                ICommand tmpValue = m_OKNewCommand;
                // Same early return as the value properties: setting the current command again
                // neither raises PropertyChanged nor disposes it.
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_OKNewCommand = value;
                RaisePropertyChanged("OKNewCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        [DisplayName("SelectTarget")]
        public ICommand SelectTargetCommand
        {
            get
            {
                return m_SelectTargetCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => SelectTargetCommand = value2);

                ICommand tmpValue = m_SelectTargetCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_SelectTargetCommand = value;
                RaisePropertyChanged("SelectTargetCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        [DisplayName("RemoveSplittingGeometry")]
        public ICommand RemoveSplittingGeometryCommand
        {
            get
            {
                return m_RemoveSplittingGeometryCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => RemoveSplittingGeometryCommand = value2);

                ICommand tmpValue = m_RemoveSplittingGeometryCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_RemoveSplittingGeometryCommand = value;
                RaisePropertyChanged("RemoveSplittingGeometryCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        [DisplayName("AddSplittingGeometry")]
        public ICommand AddSplittingGeometryCommand
        {
            get
            {
                return m_AddSplittingGeometryCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => AddSplittingGeometryCommand = value2);

                ICommand tmpValue = m_AddSplittingGeometryCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_AddSplittingGeometryCommand = value;
                RaisePropertyChanged("AddSplittingGeometryCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        [DisplayName("ReselectSplittingGeometry")]
        public ICommand ReselectSplittingGeometryCommand
        {
            get
            {
                return m_ReselectSplittingGeometryCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => ReselectSplittingGeometryCommand = value2);

                ICommand tmpValue = m_ReselectSplittingGeometryCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_ReselectSplittingGeometryCommand = value;
                RaisePropertyChanged("ReselectSplittingGeometryCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        [DisplayName("SelectPosition")]
        public ICommand SelectPositionCommand
        {
            get
            {
                return m_SelectPositionCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => SelectPositionCommand = value2);

                ICommand tmpValue = m_SelectPositionCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_SelectPositionCommand = value;
                RaisePropertyChanged("SelectPositionCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        /// <summary>
        /// The focus commands (TargetNameGotFocus, SplittingGeometryItemGotFocus,
        /// SplittingGeometryItemLostFocus and PositionGotFocus) are stored in exactly the same way
        /// as the action commands above.
        /// </summary>
        [DisplayName("TargetNameGotFocus")]
        public ICommand TargetNameGotFocusCommand
        {
            get
            {
                return m_TargetNameGotFocusCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => TargetNameGotFocusCommand = value2);

                ICommand tmpValue = m_TargetNameGotFocusCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_TargetNameGotFocusCommand = value;
                RaisePropertyChanged("TargetNameGotFocusCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        [DisplayName("SplittingGeometryItemGotFocus")]
        public ICommand SplittingGeometryItemGotFocusCommand
        {
            get
            {
                return m_SplittingGeometryItemGotFocusCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => SplittingGeometryItemGotFocusCommand = value2);

                ICommand tmpValue = m_SplittingGeometryItemGotFocusCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_SplittingGeometryItemGotFocusCommand = value;
                RaisePropertyChanged("SplittingGeometryItemGotFocusCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        [DisplayName("SplittingGeometryItemLostFocus")]
        public ICommand SplittingGeometryItemLostFocusCommand
        {
            get
            {
                return m_SplittingGeometryItemLostFocusCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => SplittingGeometryItemLostFocusCommand = value2);

                ICommand tmpValue = m_SplittingGeometryItemLostFocusCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_SplittingGeometryItemLostFocusCommand = value;
                RaisePropertyChanged("SplittingGeometryItemLostFocusCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }
        [DisplayName("PositionGotFocus")]
        public ICommand PositionGotFocusCommand
        {
            get
            {
                return m_PositionGotFocusCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => PositionGotFocusCommand = value2);

                ICommand tmpValue = m_PositionGotFocusCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_PositionGotFocusCommand = value;
                RaisePropertyChanged("PositionGotFocusCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Dispose(true) sets m_IsDisposed and calls base.Dispose(true) from a finally block;
        /// Dispose(false) goes straight to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // A second Dispose(true) finds the flag already set and skips it, but still
                    // reaches base.Dispose(true).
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

        // The base keeps one list of destroyers: each of these registers setting its property to null.
        private void RegisterCommandDestroyer(Action<ICommand> setter) => RegisterPropertyDestroyer(() => setter(null));
        /// <summary>
        /// uuj through uun repeat the pattern for each view model type. Each wraps the typed setter
        /// in a parameterless action that passes null, so invoking it clears the property and,
        /// through the setter, disposes its value.
        /// </summary>
        private void uuj(Action<EditableBoolViewModel> setter) => RegisterPropertyDestroyer(() => setter(null));
        private void uuk(Action<EditableStringViewModel> setter) => RegisterPropertyDestroyer(() => setter(null));
        private void uul(Action<EntityReferenceViewModelCollection> setter) => RegisterPropertyDestroyer(() => setter(null));
        private void uum(Action<EditableOperationMethodViewModel> setter) => RegisterPropertyDestroyer(() => setter(null));
        private void uun(Action<EditableFlowlineMethodViewModel> setter) => RegisterPropertyDestroyer(() => setter(null));
    }
}
