/*
 * Drives the solids draft-to-extrude dialog. It adds preview, alternate OK, selection, reverse and
 * focus commands to the OK, Cancel and Help set it inherits, together with editable preview, name
 * and angle models and a collection of solid entity references. Every command forwards to a
 * handler on the native extrude manager through NativeModel. Each property's private setter
 * follows one pattern: call a base register method when the value is non-null, replace the backing
 * field only on a reference change, raise PropertyChanged, then dispose the replaced object. The
 * constructor assigns every property, which is also what registers their teardown callbacks.
 */
using ManagedUI.Interop;
using App.NativeLayouts;
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.ComponentModel.Design;
using System.Windows.Automation;
using System.Diagnostics.Contracts;
using Microsoft.Win32;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Diagnostics.Tracing;
namespace JalnoNor.Interop
{
    /// <summary>
    /// Takes its native pointer handling and the OK, Cancel and Help commands from
    /// DialogCommandsViewModel2.
    /// </summary>
    public class SolidsDraftToExtrudeManagerViewModel : DialogCommandsViewModel2
    {
        /// <summary>
        /// The base constructor runs first, so OK, Cancel and Help are already set before these
        /// assignments start.
        /// </summary>
        public unsafe SolidsDraftToExtrudeManagerViewModel(ISolidsDraftToExtrudeManager* pNativeModel)
            : base(pNativeModel)
        {
            // Each lambda reads NativeModel when its command executes, not at construction.
            PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            // OKNewCommand calls the same native OnOKCommand handler as the inherited OKCommand.
            // OKRegenCommand reaches a separate handler.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveSolidEntityCommand());
            AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
            ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
            ReverseCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseCommand());
            // The got-focus and lost-focus pairs for the list and for the reference extrude field
            // each map to their own native handler. The native side therefore receives every focus
            // change as a separate call.
            ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            ReferenceExtrudeGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReferenceExtrudeGotFocusCommand());
            ReferenceExtrudeLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReferenceExtrudeLostFocusCommand());
            // Fresh editable models are assigned here. Each assignment calls the matching typed
            // register method in its setter.
            Preview = new EditableBoolViewModel();
            Name = new EditableStringViewModel();
            Angle = new EditableDoubleViewModel();
            // The host fills the selected solid entities.
            ApplyEntityCollection(item => SolidEntityReferences = item, null);
        }

        /// <summary>
        /// With true, the flag is set inside try, so base.Dispose(true) in the finally still runs
        /// if anything before it throws. With false, only the base runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    // The flag only ever moves from false to true. A second Dispose(true) leaves
                    // it as it is and still calls the base.
                    bool flag = !m_IsDisposed;
                    if (flag)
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
            private set
            {
                // A null value skips registration, so clearing the property never adds a callback.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => PreviewCommand = command);
                }
                ICommand current = m_PreviewCommand;
                // Reference inequality. Assigning the current command again changes nothing beyond
                // the registration above.
                bool flag2 = current != value;
                if (flag2)
                {
                    m_PreviewCommand = value;
                    // PropertyChanged is raised while the old command is still undisposed, so
                    // bindings move to the new value first.
                    RaisePropertyChanged("PreviewCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        // The old command is disposed only when its runtime type implements
                        // IDisposable. A plain ICommand is simply dropped.
                        disposable.Dispose();
                    }
                }
                // Keeps this instance reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }

        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
            private set
            {
                // Example: a callback run with null takes m_OKNewCommand from its DelegateCommand
                // to null, raises the OKNewCommand change and disposes the old command.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => OKNewCommand = command);
                }
                ICommand current = m_OKNewCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("OKRegen")]
        public ICommand OKRegenCommand
        {
            get
            {
                return m_OKRegenCommand;
            }
            private set
            {
                // Each non-null assignment calls RegisterCommandDestroyer again. A callback that
                // runs once the field is already null finds current equal to value and changes
                // nothing.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => OKRegenCommand = command);
                }
                ICommand current = m_OKRegenCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    m_OKRegenCommand = value;
                    RaisePropertyChanged("OKRegenCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("RemoveSolidEntity")]
        public ICommand RemoveSolidEntityCommand
        {
            get
            {
                return m_RemoveSolidEntityCommand;
            }
            private set
            {
                // First assignment from the constructor: current is null and value is the new
                // DelegateCommand. They differ, so the field is set and the event raised; null as
                // IDisposable is null, so nothing is disposed.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => RemoveSolidEntityCommand = command);
                }
                // The old value is taken before the write so that it can be disposed after the
                // field points at the new command.
                ICommand current = m_RemoveSolidEntityCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    m_RemoveSolidEntityCommand = value;
                    RaisePropertyChanged("RemoveSolidEntityCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddSelection")]
        public ICommand AddSelectionCommand
        {
            get
            {
                return m_AddSelectionCommand;
            }
            private set
            {
                // Same pattern as the commands above; the callback registered here assigns
                // AddSelectionCommand.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => AddSelectionCommand = command);
                }
                // Reading the field once into a local keeps the comparison and the later disposal
                // on the same old instance.
                ICommand current = m_AddSelectionCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    m_AddSelectionCommand = value;
                    RaisePropertyChanged("AddSelectionCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectAll")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
            private set
            {
                // The callback captures this, so registering it keeps this view model referenced
                // from wherever the base stores the callback.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => ReselectAllCommand = command);
                }
                ICommand current = m_ReselectAllCommand;
                bool flag2 = current != value;
                // Assigning the same ReselectAll instance twice neither raises PropertyChanged nor
                // disposes it.
                if (flag2)
                {
                    m_ReselectAllCommand = value;
                    RaisePropertyChanged("ReselectAllCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Reverse")]
        public ICommand ReverseCommand
        {
            get
            {
                return m_ReverseCommand;
            }
            private set
            {
                // Null handling: a null value neither registers nor throws. If the field held a
                // command, that command is disposed and the property reads null afterward.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => ReverseCommand = command);
                }
                ICommand current = m_ReverseCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    m_ReverseCommand = value;
                    // The property name string must match the property for bindings to refresh.
                    RaisePropertyChanged("ReverseCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
            private set
            {
                // Focus commands follow the same replace-and-dispose rule as the action commands.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => ListGotFocusCommand = command);
                }
                ICommand current = m_ListGotFocusCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    // The field is updated before notification, so a handler reading
                    // ListGotFocusCommand sees the new instance.
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
            private set
            {
                // Registration happens before the comparison, so even re-assigning the same
                // non-null instance calls RegisterCommandDestroyer.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => ListLostFocusCommand = command);
                }
                ICommand current = m_ListLostFocusCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        // Disposal is the last step. An exception here leaves the field and
                        // notification already updated.
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReferenceExtrudeGotFocus")]
        public ICommand ReferenceExtrudeGotFocusCommand
        {
            get
            {
                return m_ReferenceExtrudeGotFocusCommand;
            }
            private set
            {
                // Same pattern; the callback registered here assigns
                // ReferenceExtrudeGotFocusCommand.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => ReferenceExtrudeGotFocusCommand = command);
                }
                ICommand current = m_ReferenceExtrudeGotFocusCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    m_ReferenceExtrudeGotFocusCommand = value;
                    RaisePropertyChanged("ReferenceExtrudeGotFocusCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReferenceExtrudeLostFocus")]
        public ICommand ReferenceExtrudeLostFocusCommand
        {
            get
            {
                return m_ReferenceExtrudeLostFocusCommand;
            }
            private set
            {
                // Last command property: its callback, like the others, assigns through the
                // setter, so teardown also raises PropertyChanged for it.
                bool flag = value != null;
                if (flag)
                {
                    RegisterCommandDestroyer(command => ReferenceExtrudeLostFocusCommand = command);
                }
                ICommand current = m_ReferenceExtrudeLostFocusCommand;
                bool flag2 = current != value;
                if (flag2)
                {
                    m_ReferenceExtrudeLostFocusCommand = value;
                    RaisePropertyChanged("ReferenceExtrudeLostFocusCommand");
                    IDisposable disposable = current as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The editable models are replaced and disposed by the same rule as the commands. They
        /// differ in that they always go through IDisposable rather than a conditional as-cast.
        /// </summary>
        public EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
            private set
            {
                // Casting to object forces reference comparison, bypassing any equality operators
                // EditableBoolViewModel may define, for both the null check and the change check.
                bool flag = (object)value != null;
                if (flag)
                {
                    // Uses the bool-specific register method, so the callback's parameter type
                    // matches this property.
                    RegisterBoolDestroyer(item => Preview = item);
                }
                EditableBoolViewModel previous = m_Preview;
                bool flag2 = (object)previous != (object)value;
                if (flag2)
                {
                    m_Preview = value;
                    RaisePropertyChanged("Preview");
                    // The old model is disposed only when one existed. The constructor's first
                    // assignment replaces null and disposes nothing.
                    bool flag3 = (object)previous != null;
                    if (flag3)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableStringViewModel Name
        {
            get
            {
                return m_Name;
            }
            private set
            {
                // Same object-cast null check as Preview, so a custom == on
                // EditableStringViewModel plays no part.
                bool flag = (object)value != null;
                if (flag)
                {
                    // Registers through the string-specific method; the callback reassigns Name.
                    RegisterStringDestroyer(item => Name = item);
                }
                EditableStringViewModel previous = m_Name;
                bool flag2 = (object)previous != (object)value;
                if (flag2)
                {
                    m_Name = value;
                    // Raised before the old model is disposed, so bindings detach from it first.
                    RaisePropertyChanged("Name");
                    bool flag3 = (object)previous != null;
                    if (flag3)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Angle
        {
            get
            {
                return m_Angle;
            }
            private set
            {
                // Same object-cast null check, here for EditableDoubleViewModel.
                bool flag = (object)value != null;
                if (flag)
                {
                    // Registers through the double-specific method; the callback reassigns Angle.
                    RegisterDoubleDestroyer(item => Angle = item);
                }
                EditableDoubleViewModel previous = m_Angle;
                bool flag2 = (object)previous != (object)value;
                if (flag2)
                {
                    m_Angle = value;
                    // Notification comes before the old Angle model is disposed.
                    RaisePropertyChanged("Angle");
                    bool flag3 = (object)previous != null;
                    if (flag3)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Assigned only through this setter. The constructor passes the setter to
        /// ApplyEntityCollection along with a null pointer.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
            private set
            {
                // A non-null collection registers a teardown callback; null clears the property
                // without registering.
                bool flag = value != null;
                if (flag)
                {
                    RegisterEntityCollectionDestroyer(item => SolidEntityReferences = item);
                }
                SolidEntityReferenceViewModelCollection previous = m_SolidEntityReferences;
                // Reference comparison; passing the same collection instance again does nothing.
                bool flag2 = (object)previous != (object)value;
                if (flag2)
                {
                    m_SolidEntityReferences = value;
                    RaisePropertyChanged("SolidEntityReferences");
                    // The replaced collection is disposed only after the new one is stored and
                    // announced.
                    bool flag3 = previous != null;
                    if (flag3)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Set by Dispose(true) in this class. It is private to this class and separate from any
        /// flag a base class keeps.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Command backing fields, written only through their setters in this class, so
        /// registration and disposal accompany every change.
        /// </summary>
        private ICommand m_PreviewCommand;

        private ICommand m_OKNewCommand;

        private ICommand m_OKRegenCommand;

        private ICommand m_RemoveSolidEntityCommand;

        private ICommand m_AddSelectionCommand;

        private ICommand m_ReselectAllCommand;

        private ICommand m_ReverseCommand;

        private ICommand m_ListGotFocusCommand;

        private ICommand m_ListLostFocusCommand;

        private ICommand m_ReferenceExtrudeGotFocusCommand;

        private ICommand m_ReferenceExtrudeLostFocusCommand;

        /// <summary>
        /// Backing fields for the editable models; each is disposed when its setter replaces it.
        /// </summary>
        private EditableBoolViewModel m_Preview;

        private EditableStringViewModel m_Name;

        private EditableDoubleViewModel m_Angle;

        /// <summary>
        /// Backing field for the entity reference collection.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
    }
}
