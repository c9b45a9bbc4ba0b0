/*
 * Exposes commands, editable bool and string values, a solid reference collection and a selection
 * mode as bindable properties, each raising a change notification by name when it is replaced.
 * Every command and editable property owns what it holds: assigning a different object stores it,
 * raises the event and then disposes the object it replaced. Each non-null assignment also
 * registers a lambda that writes back into the same property, so calling that lambda with null
 * later clears the property and disposes its value along the same path. A string handler sets the
 * selection mode by parsing an enum member name.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using System.Windows.Markup;

namespace JalnoNor.Interop
{
    public partial class SolidsTrimToPlaneManagerViewModel : ViewModelBase5
    {
        /// <summary>
        /// Values are 0 to 3 in declaration order, and Line (0) is what m_DefineSelectMethodAs
        /// holds until something assigns it.
        /// </summary>
        public enum SelectMethod
        {
            Line,
            Entities,
            DynamicPlane,
            NamedPlane
        }

        #region Protected Member Functions

        /// <summary>
        /// Only the managed flag is set here; the rest of teardown is left to base.Dispose, which
        /// runs from the finally block even if the try body throws.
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
                // The finalizer path has nothing of its own to release, so the try is empty and
                // only base.Dispose(false) runs.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion // Protected Member Functions

        #region Private Member Functions

        /// <summary>
        /// Only sets the disposed flag; it releases none of the commands or values this class
        /// holds.
        /// </summary>
        private void CommandDestroyer()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void PropertyDestroyer()
        {
        }

        /// <summary>
        /// Parses value as a case-sensitive enum member name and assigns it through
        /// DefineSelectMethodAs so the change event fires. Example: "NamedPlane" gives NamedPlane
        /// (3); "2" gives DynamicPlane because numeric strings are accepted; "7" stores the
        /// undefined value 7 without error; "Plane" throws ArgumentException and null throws
        /// ArgumentNullException, leaving the mode unchanged.
        /// </summary>
        private void OnEnumDefineSelectMethodAsCommand(string value)
        {
            DefineSelectMethodAs = (SelectMethod)Enum.Parse(typeof(SelectMethod), value);
            // Keeps the view model reachable until the assignment and its notification have
            // completed.
            GC.KeepAlive(this);
        }

        #endregion // Private Member Functions
        #region Public Member Properties
        /// <summary>
        /// The DisplayName text is metadata for tools that read property descriptors; the change
        /// notification below uses the literal property name instead.
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
            private set
            {
                // Registration happens on every non-null assignment, including one that repeats
                // the current reference, so each such call adds one more write-back lambda.
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.PreviewCommand = c
                    );
                }
                // Same reference means no event and no disposal. A different reference swaps the
                // field and raises the event before the old command is disposed, so bound controls
                // move to the new command while the old one is still usable.
                if (!object.ReferenceEquals(m_PreviewCommand, value))
                {
                    var current = m_PreviewCommand;
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    // Commands are disposed only when they implement IDisposable; any other
                    // command is simply dropped.
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                // Keeps the view model reachable until the setter has finished.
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
                // Example: with command A stored, assigning B registers a lambda, stores B, raises
                // OKNewCommand and then disposes A if it is IDisposable; assigning B a second time
                // only registers another lambda.
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.OKNewCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_OKNewCommand, value))
                {
                    var current = m_OKNewCommand;
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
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
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.OKRegenCommand = c
                    );
                }
                // Assigning null skips registration but still clears the field, raises
                // OKRegenCommand and disposes the previous command, which is the path the
                // write-back lambda takes when it is called with null.
                if (!object.ReferenceEquals(m_OKRegenCommand, value))
                {
                    var current = m_OKRegenCommand;
                    m_OKRegenCommand = value;
                    RaisePropertyChanged("OKRegenCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }


        [DisplayName("RemoveTargetBody")]
        public ICommand RemoveTargetBodyCommand
        {
            get
            {
                return m_RemoveTargetBodyCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.RemoveTargetBodyCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_RemoveTargetBodyCommand, value))
                {
                    var current = m_RemoveTargetBodyCommand;
                    m_RemoveTargetBodyCommand = value;
                    // The string passed to RaisePropertyChanged must match the property name for
                    // bindings to refresh, so renaming the property means changing this literal
                    // too.
                    RaisePropertyChanged("RemoveTargetBodyCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }


        [DisplayName("ReverseTargetBody")]
        public ICommand ReverseTargetBodyCommand
        {
            get
            {
                return m_ReverseTargetBodyCommand;
            }
            private set
            {
                if (value != null)
                {
                    // The lambda captures this, so whatever keeps the lambda also keeps the view
                    // model alive.
                    RegisterCommandDestroyer
                    (
                        (c) => this.ReverseTargetBodyCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_ReverseTargetBodyCommand, value))
                {
                    var current = m_ReverseTargetBodyCommand;
                    m_ReverseTargetBodyCommand = value;
                    RaisePropertyChanged("ReverseTargetBodyCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReverseAll")]
        public ICommand ReverseAllCommand
        {
            get
            {
                return m_ReverseAllCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.ReverseAllCommand = c
                    );
                }
                // When both the old and the new value are null the references are equal, so
                // nothing is raised or disposed.
                if (!object.ReferenceEquals(m_ReverseAllCommand, value))
                {
                    var current = m_ReverseAllCommand;
                    m_ReverseAllCommand = value;
                    RaisePropertyChanged("ReverseAllCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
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
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.AddSelectionCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_AddSelectionCommand, value))
                {
                    // current is taken before the field changes so the replaced command can still
                    // be disposed after the event has gone out.
                    var current = m_AddSelectionCommand;
                    m_AddSelectionCommand = value;
                    RaisePropertyChanged("AddSelectionCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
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
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.ReselectAllCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_ReselectAllCommand, value))
                {
                    var current = m_ReselectAllCommand;
                    m_ReselectAllCommand = value;
                    RaisePropertyChanged("ReselectAllCommand");
                    var any = current as IDisposable;
                    // If Dispose throws, the new command is already stored and the event already
                    // raised; only the GC.KeepAlive call is skipped.
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }



        [DisplayName("PlaneByLine")]
        public ICommand PlaneByLineCommand
        {
            get
            {
                return m_PlaneByLineCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.PlaneByLineCommand = c
                    );
                }
                // The comparison is by reference and ignores any Equals override on the command,
                // so two distinct but equal commands still count as a change.
                if (!object.ReferenceEquals(m_PlaneByLineCommand, value))
                {
                    var current = m_PlaneByLineCommand;
                    m_PlaneByLineCommand = value;
                    RaisePropertyChanged("PlaneByLineCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }


        [DisplayName("PlaneByEntities")]
        public ICommand PlaneByEntitiesCommand
        {
            get
            {
                return m_PlaneByEntitiesCommand;
            }
            private set
            {
                if (value != null)
                {
                    // The lambda assigns through the property rather than the field, so a
                    // write-back runs the full swap, notify and dispose sequence.
                    RegisterCommandDestroyer
                    (
                        (c) => this.PlaneByEntitiesCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_PlaneByEntitiesCommand, value))
                {
                    var current = m_PlaneByEntitiesCommand;
                    m_PlaneByEntitiesCommand = value;
                    RaisePropertyChanged("PlaneByEntitiesCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }


        [DisplayName("NamedPlane")]
        public ICommand NamedPlaneCommand
        {
            get
            {
                return m_NamedPlaneCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.NamedPlaneCommand = c
                    );
                }
                // The setter is private, so code outside this class can read NamedPlaneCommand but
                // cannot replace it.
                if (!object.ReferenceEquals(m_NamedPlaneCommand, value))
                {
                    var current = m_NamedPlaneCommand;
                    m_NamedPlaneCommand = value;
                    RaisePropertyChanged("NamedPlaneCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("DynamicPlane")]
        public ICommand DynamicPlaneCommand
        {
            get
            {
                return m_DynamicPlaneCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.DynamicPlaneCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_DynamicPlaneCommand, value))
                {
                    var current = m_DynamicPlaneCommand;
                    m_DynamicPlaneCommand = value;
                    // PropertyChanged subscribers run inside this call, before the previous
                    // command is disposed, so they may still touch it.
                    RaisePropertyChanged("DynamicPlaneCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The focus commands follow the same ownership rules as the others; none of the setters
        /// checks m_IsDisposed, so an assignment after disposal still registers and swaps.
        /// </summary>
        [DisplayName("PlaneNameGotFocus")]
        public ICommand PlaneNameGotFocusCommand
        {
            get
            {
                return m_PlaneNameGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.PlaneNameGotFocusCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_PlaneNameGotFocusCommand, value))
                {
                    var current = m_PlaneNameGotFocusCommand;
                    m_PlaneNameGotFocusCommand = value;
                    RaisePropertyChanged("PlaneNameGotFocusCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("PlaneNameLostFocus")]
        public ICommand PlaneNameLostFocusCommand
        {
            get
            {
                return m_PlaneNameLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.PlaneNameLostFocusCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_PlaneNameLostFocusCommand, value))
                {
                    var current = m_PlaneNameLostFocusCommand;
                    m_PlaneNameLostFocusCommand = value;
                    RaisePropertyChanged("PlaneNameLostFocusCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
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
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.ListGotFocusCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_ListGotFocusCommand, value))
                {
                    var current = m_ListGotFocusCommand;
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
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
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.ListLostFocusCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_ListLostFocusCommand, value))
                {
                    var current = m_ListLostFocusCommand;
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("EnumDefineSelectMethodAs")]
        public ICommand EnumDefineSelectMethodAsCommand
        {
            get
            {
                return m_EnumDefineSelectMethodAsCommand;
            }
            private set
            {
                // This setter only stores the command; it does not read or change
                // DefineSelectMethodAs.
                if (value != null)
                {
                    RegisterCommandDestroyer
                    (
                        (c) => this.EnumDefineSelectMethodAsCommand = c
                    );
                }
                if (!object.ReferenceEquals(m_EnumDefineSelectMethodAsCommand, value))
                {
                    var current = m_EnumDefineSelectMethodAsCommand;
                    m_EnumDefineSelectMethodAsCommand = value;
                    RaisePropertyChanged("EnumDefineSelectMethodAsCommand");
                    var any = current as IDisposable;
                    if (any != null)
                    {
                        any.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
            private set
            {
                // Registers through RegisterPropertyDestroyer with a typed lambda, so the
                // write-back takes an EditableBoolViewModel rather than an ICommand.
                if (value != null)
                {
                    RegisterPropertyDestroyer
                    (
                        (EditableBoolViewModel p) => this.Preview = p
                    );
                }
                if (!object.ReferenceEquals(m_Preview, value))
                {
                    EditableBoolViewModel current = m_Preview;
                    m_Preview = value;
                    RaisePropertyChanged("Preview");
                    // Unlike the command setters, the replaced value is disposed directly without
                    // a cast, since EditableBoolViewModel exposes Dispose itself.
                    if (current != null)
                    {
                        current.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel SplitSolid
        {
            get
            {
                return m_SplitSolid;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer
                    (
                        (EditableBoolViewModel p) => this.SplitSolid = p
                    );
                }
                // Example: replacing X with Y stores Y, raises SplitSolid and then disposes X;
                // assigning Y again only adds another registration.
                if (!object.ReferenceEquals(m_SplitSolid, value))
                {
                    EditableBoolViewModel current = m_SplitSolid;
                    m_SplitSolid = value;
                    RaisePropertyChanged("SplitSolid");
                    if (current != null)
                    {
                        current.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel MakeAssociative
        {
            get
            {
                return m_MakeAssociative;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer
                    (
                        (EditableBoolViewModel p) => this.MakeAssociative = p
                    );
                }
                // A null assignment clears the value and disposes the previous one, matching what
                // the registered lambda does when called with null.
                if (!object.ReferenceEquals(m_MakeAssociative, value))
                {
                    EditableBoolViewModel current = m_MakeAssociative;
                    m_MakeAssociative = value;
                    RaisePropertyChanged("MakeAssociative");
                    if (current != null)
                    {
                        current.Dispose();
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
                if (value != null)
                {
                    RegisterPropertyDestroyer
                    (
                        (EditableStringViewModel p) => this.Name = p
                    );
                }
                // The event carries the text "Name", which is this property's own name and
                // unrelated to PlaneName below.
                if (!object.ReferenceEquals(m_Name, value))
                {
                    EditableStringViewModel current = m_Name;
                    m_Name = value;
                    RaisePropertyChanged("Name");
                    if (current != null)
                    {
                        current.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableStringViewModel PlaneName
        {
            get
            {
                return m_PlaneName;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer
                    (
                        (EditableStringViewModel p) => this.PlaneName = p
                    );
                }
                // Listeners see the new PlaneName object before the old one is disposed, so they
                // can copy from it during the notification.
                if (!object.ReferenceEquals(m_PlaneName, value))
                {
                    EditableStringViewModel current = m_PlaneName;
                    m_PlaneName = value;
                    RaisePropertyChanged("PlaneName");
                    if (current != null)
                    {
                        current.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return m_DoNotCreateModelHistory;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer
                    (
                        (EditableBoolViewModel p) => this.DoNotCreateModelHistory = p
                    );
                }
                // Uses the same swap, notify, dispose order as the other editable values.
                if (!object.ReferenceEquals(m_DoNotCreateModelHistory, value))
                {
                    EditableBoolViewModel current = m_DoNotCreateModelHistory;
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    if (current != null)
                    {
                        current.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer
                    (
                        (SolidEntityReferenceViewModelCollection p) => this.SolidEntityReferences = p
                    );
                }
                // The collection is owned like the other values: a replacement disposes the
                // previous collection after listeners have been told.
                if (!object.ReferenceEquals(m_SolidEntityReferences, value))
                {
                    SolidEntityReferenceViewModelCollection current = m_SolidEntityReferences;
                    m_SolidEntityReferences = value;
                    RaisePropertyChanged("SolidEntityReferences");
                    if (current != null)
                    {
                        current.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }


        #endregion // Public Member Properties

        #region Private Member Declarations

        /// <summary>
        /// Each field below except m_IsDisposed is written only by its property's private setter,
        /// which also disposes the value it replaces.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_PreviewCommand;
        private ICommand m_OKNewCommand;
        private ICommand m_OKRegenCommand;
        private ICommand m_RemoveTargetBodyCommand;
        private ICommand m_ReverseTargetBodyCommand;
        private ICommand m_ReverseAllCommand;
        private ICommand m_AddSelectionCommand;
        private ICommand m_ReselectAllCommand;
        private ICommand m_PlaneByLineCommand;
        private ICommand m_PlaneByEntitiesCommand;
        private ICommand m_NamedPlaneCommand;
        private ICommand m_DynamicPlaneCommand;
        private ICommand m_PlaneNameGotFocusCommand;
        private ICommand m_PlaneNameLostFocusCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;
        private ICommand m_EnumDefineSelectMethodAsCommand;
        private EditableBoolViewModel m_Preview;
        private EditableBoolViewModel m_SplitSolid;
        private EditableBoolViewModel m_MakeAssociative;
        private EditableStringViewModel m_Name;
        private EditableStringViewModel m_PlaneName;
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

        #endregion // Private Member Declarations

        private SelectMethod m_DefineSelectMethodAs;

        public SelectMethod DefineSelectMethodAs
        {
            get { return m_DefineSelectMethodAs; }
            // Unlike the other setters, this one raises DefineSelectMethodAs on every assignment,
            // even when the value is unchanged, and has nothing to dispose.
            set { m_DefineSelectMethodAs = value; RaisePropertyChanged("DefineSelectMethodAs"); }
        }
    }

}
