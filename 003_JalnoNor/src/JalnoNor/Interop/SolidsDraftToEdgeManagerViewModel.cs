/*
 * Extends the OK, Cancel and Help dialog view model with the remaining draft-to-edge commands and
 * the option values the dialog binds to. The base constructor builds its three commands first.
 * This constructor then adds nine DelegateCommands that each call a matching method on the native
 * manager, five editable value view models, and the entity reference collection. Each setter
 * registers a typed destroyer with NativeModelViewModel4 when given a non-null value. On disposal
 * the base invokes every command destroyer with null and then each property destroyer in list
 * order, so all command properties are cleared before any value property.
 */
namespace JalnoNor.Interop
{
    using ManagedUI.Interop;

    /// <summary>
    /// Owns every command and value view model it assigns: replacing one, including the replacement
    /// with null at teardown, disposes the previous instance.
    /// </summary>
    public class SolidsDraftToEdgeManagerViewModel: CommandDialogViewModel3
    {
        #region Fields
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_PreviewCommand;
        private System.Windows.Input.ICommand m_OKNewCommand;
        private System.Windows.Input.ICommand m_OKRegenCommand;
        private System.Windows.Input.ICommand m_RemoveSolidEntityCommand;
        private System.Windows.Input.ICommand m_AddSelectionCommand;
        private System.Windows.Input.ICommand m_ReselectAllCommand;
        private System.Windows.Input.ICommand m_ReverseCommand;
        private System.Windows.Input.ICommand m_ListGotFocusCommand;
        private System.Windows.Input.ICommand m_ListLostFocusCommand;
        /// <summary>
        /// Backing fields for the option values; each instance is created in the constructor and
        /// disposed by the property setter when it is replaced.
        /// </summary>
        private EditableBoolViewModel m_Preview;
        private EditableBoolViewModel m_PropagateAlongTangencies;
        private EditableStringViewModel m_Name;
        private EditableDoubleViewModel m_Angle;
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        /// <summary>
        /// Backing field for the entity wrapper, which is assigned through ApplyEntityCollection
        /// and not directly.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
        #endregion
        #region Constructors and Finalizers
        /// <summary>
        /// The base constructor has already stored pNativeModel and created OK, Cancel and Help
        /// before this body runs. The lambdas below read NativeModel only when a command executes,
        /// not during construction.
        /// </summary>
        public unsafe SolidsDraftToEdgeManagerViewModel(global::ISolidsDraftToEdgeManager* pNativeModel)
            : base(pNativeModel)
        {
            // Assigning through the property instead of the field is what registers each command's
            // destroyer, so teardown can later clear it.
            this.PreviewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPreviewCommand());
            this.OKNewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            this.OKRegenCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKRegenCommand());
            this.RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnRemoveSolidEntityCommand());
            this.AddSelectionCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnAddSelectionCommand());
            this.ReselectAllCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReselectAllCommand());
            this.ReverseCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReverseCommand());
            this.ListGotFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListGotFocusCommand());
            this.ListLostFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListLostFocusCommand());
            // Each value view model starts empty. Going through the setters registers destroyers
            // in this order: Preview, PropagateAlongTangencies, Name, Angle,
            // DoNotCreateModelHistory, then SolidEntityReferences. Teardown clears them in that
            // same order.
            this.Preview = new EditableBoolViewModel();
            this.PropagateAlongTangencies = new EditableBoolViewModel();
            this.Name = new EditableStringViewModel();
            this.Angle = new EditableDoubleViewModel();
            this.DoNotCreateModelHistory = new EditableBoolViewModel();
            // The host fills the selected solid entities.
            this.ApplyEntityCollection(new System.Action<SolidEntityReferenceViewModelCollection>(collection => this.SolidEntityReferences = collection), null);
        }
        private void ReleaseManagedState()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        private void ReleaseNativeState()
        {
        }
        #endregion
        #region Methods and Operators
        /// <summary>
        /// Bound under the display name Preview. The setter is private, so only this class and the
        /// destroyer it registers can replace the command.
        /// </summary>
        [System.ComponentModel.DisplayName("Preview")]
        public System.Windows.Input.ICommand PreviewCommand
        {
            get
            {
                return this.m_PreviewCommand;
            }
            // Trace of the constructor's assignment. Value is a new DelegateCommand, so a
            // destroyer joins the base command chain. The field is null, so the references differ:
            // the field takes the command and PropertyChanged fires for PreviewCommand, and
            // nothing is disposed because there was no old command. At teardown the destroyer
            // calls this setter with null. Nothing is registered, the field becomes null,
            // PropertyChanged fires again, and the command is disposed if it implements
            // IDisposable.
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.PreviewCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_PreviewCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_PreviewCommand = value;
                    this.RaisePropertyChanged("PreviewCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                // Ensures the object is not treated as unreachable before the setter has finished.
                System.GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.DisplayName("OKNew")]
        public System.Windows.Input.ICommand OKNewCommand
        {
            get
            {
                return this.m_OKNewCommand;
            }
            // The destroyer registered here captures this property's own setter, so teardown
            // clears OKNewCommand alone and leaves the other commands to their own destroyers.
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.OKNewCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_OKNewCommand;
                System.IDisposable e;
                // Re-assigning the command already held does nothing here, apart from the extra
                // destroyer registered above.
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_OKNewCommand = value;
                    this.RaisePropertyChanged("OKNewCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.DisplayName("OKRegen")]
        public System.Windows.Input.ICommand OKRegenCommand
        {
            get
            {
                return this.m_OKRegenCommand;
            }
            // The registered lambda calls back into this same setter with null. Because null skips
            // registration, teardown never lengthens the destroyer chain it is invoking.
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.OKRegenCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_OKRegenCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_OKRegenCommand = value;
                    this.RaisePropertyChanged("OKRegenCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Executing this command calls OnRemoveSolidEntityCommand with no argument. This view
        /// model passes nothing about which entry is meant.
        /// </summary>
        [System.ComponentModel.DisplayName("RemoveSolidEntity")]
        public System.Windows.Input.ICommand RemoveSolidEntityCommand
        {
            get
            {
                return this.m_RemoveSolidEntityCommand;
            }
            private set
            {
                // The check runs on every call, so a null value clears the field below without
                // leaving a new destroyer behind.
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.RemoveSolidEntityCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_RemoveSolidEntityCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_RemoveSolidEntityCommand = value;
                    this.RaisePropertyChanged("RemoveSolidEntityCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Executing calls OnAddSelectionCommand on the manager. The managed side holds no
        /// selection state of its own for this command.
        /// </summary>
        [System.ComponentModel.DisplayName("AddSelection")]
        public System.Windows.Input.ICommand AddSelectionCommand
        {
            get
            {
                return this.m_AddSelectionCommand;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.AddSelectionCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_AddSelectionCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_AddSelectionCommand = value;
                    this.RaisePropertyChanged("AddSelectionCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Forwards to OnReselectAllCommand. The property shape and its teardown match every other
        /// command in this class.
        /// </summary>
        [System.ComponentModel.DisplayName("ReselectAll")]
        public System.Windows.Input.ICommand ReselectAllCommand
        {
            get
            {
                return this.m_ReselectAllCommand;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.ReselectAllCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_ReselectAllCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_ReselectAllCommand = value;
                    this.RaisePropertyChanged("ReselectAllCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Forwards to OnReverseCommand with no argument. Any value being reversed lives on the
        /// native side, not in a field here.
        /// </summary>
        [System.ComponentModel.DisplayName("Reverse")]
        public System.Windows.Input.ICommand ReverseCommand
        {
            get
            {
                return this.m_ReverseCommand;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.ReverseCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_ReverseCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_ReverseCommand = value;
                    this.RaisePropertyChanged("ReverseCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The two focus commands are plain forwards like the others; running them changes no
        /// managed state in this class.
        /// </summary>
        [System.ComponentModel.DisplayName("ListGotFocus")]
        public System.Windows.Input.ICommand ListGotFocusCommand
        {
            get
            {
                return this.m_ListGotFocusCommand;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.ListGotFocusCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_ListGotFocusCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_ListGotFocusCommand = value;
                    this.RaisePropertyChanged("ListGotFocusCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Forwards to OnListLostFocusCommand and is cleared at teardown by its own registered
        /// destroyer.
        /// </summary>
        [System.ComponentModel.DisplayName("ListLostFocus")]
        public System.Windows.Input.ICommand ListLostFocusCommand
        {
            get
            {
                return this.m_ListLostFocusCommand;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.ListLostFocusCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_ListLostFocusCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_ListLostFocusCommand = value;
                    this.RaisePropertyChanged("ListLostFocusCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The option value models differ from the commands in one way. The previous instance is
        /// always disposable, so the setter disposes it directly after a null check instead of
        /// testing for IDisposable.
        /// </summary>
        public EditableBoolViewModel Preview
        {
            get
            {
                return this.m_Preview;
            }
            private set
            {
                // RegisterBoolDestroyer appends to the base property list, not to the command
                // delegate chain. That is why value properties are cleared after every command
                // during teardown.
                if (((object) value) != null)
                {
                    this.RegisterBoolDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(model => this.Preview = model));
                }
                EditableBoolViewModel s = this.m_Preview;
                if (((object) s) != ((object) value))
                {
                    EditableBoolViewModel t = s;
                    this.m_Preview = value;
                    this.RaisePropertyChanged("Preview");
                    // The null check covers the constructor's first assignment, when there is no
                    // earlier instance to dispose.
                    if (((object) t) != null)
                    {
                        t.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Same register, swap, notify, dispose sequence as Preview, registered second in the
        /// property list.
        /// </summary>
        public EditableBoolViewModel PropagateAlongTangencies
        {
            get
            {
                return this.m_PropagateAlongTangencies;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterBoolDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(model => this.PropagateAlongTangencies = model));
                }
                EditableBoolViewModel s = this.m_PropagateAlongTangencies;
                if (((object) s) != ((object) value))
                {
                    EditableBoolViewModel t = s;
                    this.m_PropagateAlongTangencies = value;
                    this.RaisePropertyChanged("PropagateAlongTangencies");
                    if (((object) t) != null)
                    {
                        t.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// A string value model that registers through RegisterStringDestroyer, third in the
        /// property list.
        /// </summary>
        public EditableStringViewModel Name
        {
            get
            {
                return this.m_Name;
            }
            private set
            {
                if (((object) value) != null)
                {
                    // The setter is stored as a plain Delegate. Teardown calls it through
                    // DynamicInvoke with a single null argument, which arrives here as value equal
                    // to null.
                    this.RegisterStringDestroyer(new System.Action<ManagedUI.Interop.EditableStringViewModel>(model => this.Name = model));
                }
                EditableStringViewModel s = this.m_Name;
                if (((object) s) != ((object) value))
                {
                    EditableStringViewModel t = s;
                    this.m_Name = value;
                    this.RaisePropertyChanged("Name");
                    if (((object) t) != null)
                    {
                        t.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// A double value model. Its destroyer goes into the same list as the bool and string
        /// destroyers, so one teardown pass clears all option values together.
        /// </summary>
        public EditableDoubleViewModel Angle
        {
            get
            {
                return this.m_Angle;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterDoubleDestroyer(new System.Action<ManagedUI.Interop.EditableDoubleViewModel>(model => this.Angle = model));
                }
                EditableDoubleViewModel s = this.m_Angle;
                if (((object) s) != ((object) value))
                {
                    EditableDoubleViewModel t = s;
                    this.m_Angle = value;
                    this.RaisePropertyChanged("Angle");
                    if (((object) t) != null)
                    {
                        t.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return this.m_DoNotCreateModelHistory;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterBoolDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(model => this.DoNotCreateModelHistory = model));
                }
                EditableBoolViewModel s = this.m_DoNotCreateModelHistory;
                if (((object) s) != ((object) value))
                {
                    EditableBoolViewModel t = s;
                    this.m_DoNotCreateModelHistory = value;
                    this.RaisePropertyChanged("DoNotCreateModelHistory");
                    if (((object) t) != null)
                    {
                        t.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The constructor sets this only through ApplyEntityCollection. That method wraps the
        /// given native collection pointer in a new SolidEntityReferenceViewModelCollection and
        /// passes the wrapper to this setter.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return this.m_SolidEntityReferences;
            }
            private set
            {
                if (((object) value) != null)
                {
                    // This destroyer is registered last, after the five value destroyers, so the
                    // collection is the final property cleared at teardown.
                    this.RegisterEntityCollectionDestroyer(new System.Action<SolidEntityReferenceViewModelCollection>(model => this.SolidEntityReferences = model));
                }
                SolidEntityReferenceViewModelCollection s = this.m_SolidEntityReferences;
                if (((object) s) != ((object) value))
                {
                    SolidEntityReferenceViewModelCollection t = s;
                    this.m_SolidEntityReferences = value;
                    this.RaisePropertyChanged("SolidEntityReferences");
                    if (((object) t) != null)
                    {
                        // Replacing the collection disposes the old wrapper, so code holding the
                        // previous reference must not use it afterwards.
                        t.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// On the disposing path the flag is set inside try and the base teardown runs in finally,
        /// so base cleanup happens even if the try block throws. The finalizer path goes straight
        /// to the base.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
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
        #endregion
    }
}
