/*
 * Adds eight commands, two editable boolean options, a collection of solid entity references and
 * an integer OriginalSolid to the OK, Cancel and Help commands inherited from
 * DialogCommandViewModel. Seven of the commands forward to methods of the native remove-faces
 * manager through NativeModel. SetOriginalSolidCommand instead takes an Int32 parameter and stores
 * it in OriginalSolid. Every property setter registers a destroyer with NativeModelViewModel on
 * each non-null value, and the base's Dispose(true) later runs those destroyers with null,
 * clearing the properties and disposing what they held. Disposal runs this class's own step first,
 * then continues up through DialogCommandViewModel to the base.
 */
namespace JalnoNor.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Windows.Input;

    public partial class SolidsRemoveFacesManagerViewModel : DialogCommandViewModel
    {
        /// <summary>
        /// Set by Dispose_ReleaseManagedResources. It is a separate field from the private flag of
        /// the same name in NativeModelViewModel.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// The base constructors have already registered destroyers for OK, Cancel and Help. The
        /// destroyers registered here are appended after those and run in this same order when the
        /// object is disposed.
        /// </summary>
        public unsafe SolidsRemoveFacesManagerViewModel(ISolidsRemoveFacesManager* pNativeModel)
            : base(pNativeModel)
        {
            // Calls the same native OnOKCommand as the inherited OKCommand, but it is a separate
            // command object with its own destroyer.
            this.OKNewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            // A typed command: the binding's parameter arrives as an Int32 and goes to
            // OnSetOriginalSolidCommand rather than to the native manager.
            this.SetOriginalSolidCommand = new ManagedUI.DelegateCommand<Int32>(value => this.OnSetOriginalSolidCommand(value));
            this.RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnRemoveSolidEntityCommand());
            this.AddSelectionCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnAddSelectionCommand());
            this.ReselectAllCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReselectAllCommand());
            // The focus commands, like RemoveSolidEntity, AddSelection, ReselectAll and Preview,
            // take no parameter and call the matching native manager method each time they run.
            this.ListGotFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListGotFocusCommand());
            this.ListLostFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListLostFocusCommand());
            this.PreviewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPreviewCommand());
            // The Preview option is distinct from PreviewCommand. Both options start as fresh
            // instances, and their setters register them through RegisterPropertyDestroyer.
            this.Preview = new ManagedUI.Interop.EditableBoolViewModel();
            // InitializeCollection, called next, wraps a null native collection pointer in a new
            // collection and passes it to the SolidEntityReferences setter. That setter registers
            // the collection's destroyer after the two option destroyers.
            this.CreateCurvesOnOpenEdges = new ManagedUI.Interop.EditableBoolViewModel();
            // The host fills the selected solid entities.
            this.InitializeCollection(collection => this.SolidEntityReferences = collection, null);
        }

        /// <summary>
        /// Only marks this layer as disposed; a second call finds the flag already true and does
        /// nothing. Commands, options and the collection are released by the base class, not here.
        /// </summary>
        private void Dispose_ReleaseManagedResources()
        {
            if(!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        #region m_OKNewCommand
        private ICommand m_OKNewCommand;
        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return this.m_OKNewCommand;
            }
            private set
            {
                // Same pattern as the inherited command setters. A null value, as passed by the
                // destroyer during disposal, registers nothing, and any non-null value adds
                // another destroyer to the chain.
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.OKNewCommand = command);
                }
                ICommand oldValue = this.m_OKNewCommand;
                // Replacing the command with the same reference changes nothing and raises no
                // event.
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_OKNewCommand = value;
                    this.RaisePropertyChanged("OKNewCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_SetOriginalSolidCommand
        private ICommand m_SetOriginalSolidCommand;
        [DisplayName("SetOriginalSolid")]
        public ICommand SetOriginalSolidCommand
        {
            get
            {
                return this.m_SetOriginalSolidCommand;
            }
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.SetOriginalSolidCommand = command);
                }
                ICommand oldValue = this.m_SetOriginalSolidCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_SetOriginalSolidCommand = value;
                    this.RaisePropertyChanged("SetOriginalSolidCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_RemoveSolidEntityCommand
        private ICommand m_RemoveSolidEntityCommand;
        [DisplayName("RemoveSolidEntity")]
        public ICommand RemoveSolidEntityCommand
        {
            get
            {
                return this.m_RemoveSolidEntityCommand;
            }
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.RemoveSolidEntityCommand = command);
                }
                ICommand oldValue = this.m_RemoveSolidEntityCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_RemoveSolidEntityCommand = value;
                    this.RaisePropertyChanged("RemoveSolidEntityCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_AddSelectionCommand
        private ICommand m_AddSelectionCommand;
        [DisplayName("AddSelection")]
        public ICommand AddSelectionCommand
        {
            get
            {
                return this.m_AddSelectionCommand;
            }
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.AddSelectionCommand = command);
                }
                ICommand oldValue = this.m_AddSelectionCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_AddSelectionCommand = value;
                    this.RaisePropertyChanged("AddSelectionCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_ReselectAllCommand
        private ICommand m_ReselectAllCommand;
        [DisplayName("ReselectAll")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return this.m_ReselectAllCommand;
            }
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.ReselectAllCommand = command);
                }
                ICommand oldValue = this.m_ReselectAllCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_ReselectAllCommand = value;
                    this.RaisePropertyChanged("ReselectAllCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_ListGotFocusCommand
        private ICommand m_ListGotFocusCommand;
        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return this.m_ListGotFocusCommand;
            }
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.ListGotFocusCommand = command);
                }
                ICommand oldValue = this.m_ListGotFocusCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_ListGotFocusCommand = value;
                    this.RaisePropertyChanged("ListGotFocusCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_ListLostFocusCommand
        private ICommand m_ListLostFocusCommand;
        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return this.m_ListLostFocusCommand;
            }
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.ListLostFocusCommand = command);
                }
                ICommand oldValue = this.m_ListLostFocusCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_ListLostFocusCommand = value;
                    this.RaisePropertyChanged("ListLostFocusCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_PreviewCommand
        private ICommand m_PreviewCommand;
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return this.m_PreviewCommand;
            }
            private set
            {
                if(value != null)
                {
                    // PreviewCommand is the last command registered in the constructor, so its
                    // destroyer is the last one in the chain and it is cleared last at disposal.
                    RegisterCommandDestroyer(command => this.PreviewCommand = command);
                }
                ICommand oldValue = this.m_PreviewCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_PreviewCommand = value;
                    this.RaisePropertyChanged("PreviewCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_Preview
        private ManagedUI.Interop.EditableBoolViewModel m_Preview;
        public ManagedUI.Interop.EditableBoolViewModel Preview
        {
            get
            {
                return this.m_Preview;
            }
            private set
            {
                // Registers on the base's property list rather than on the command chain. The base
                // invokes the entries of that list through DynamicInvoke with a single null
                // argument.
                if(value != null)
                {
                    RegisterPropertyDestroyer(property => this.Preview = property);
                }
                ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_Preview;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_Preview = value;
                    this.RaisePropertyChanged("Preview");
                    // EditableBoolViewModel is disposed directly, without an IDisposable check,
                    // once it has been replaced and the event raised. A null old value, as on the
                    // first assignment from the constructor, is skipped.
                    if(oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_CreateCurvesOnOpenEdges
        private ManagedUI.Interop.EditableBoolViewModel m_CreateCurvesOnOpenEdges;
        public ManagedUI.Interop.EditableBoolViewModel CreateCurvesOnOpenEdges
        {
            get
            {
                return this.m_CreateCurvesOnOpenEdges;
            }
            private set
            {
                if(value != null)
                {
                    RegisterPropertyDestroyer(property => this.CreateCurvesOnOpenEdges = property);
                }
                ManagedUI.Interop.EditableBoolViewModel oldValue = this.m_CreateCurvesOnOpenEdges;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_CreateCurvesOnOpenEdges = value;
                    this.RaisePropertyChanged("CreateCurvesOnOpenEdges");
                    if(oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_SolidEntityReferences
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return this.m_SolidEntityReferences;
            }
            private set
            {
                // RegisterCollectionDestroyer puts this setter on the same list as the option
                // setters. At disposal the collection is therefore cleared after Preview and
                // CreateCurvesOnOpenEdges, following registration order.
                if(value != null)
                {
                    RegisterCollectionDestroyer(collection => this.SolidEntityReferences = collection);
                }
                SolidEntityReferenceViewModelCollection oldValue = this.m_SolidEntityReferences;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_SolidEntityReferences = value;
                    this.RaisePropertyChanged("SolidEntityReferences");
                    // The replaced collection is disposed only after SolidEntityReferences already
                    // points at the new value.
                    if(oldValue != null)
                    {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        /// <summary>
        /// Stores the parameter unchanged. Any Int32 is accepted, including zero or negative
        /// values, and the OriginalSolid setter raises PropertyChanged.
        /// </summary>
        private void OnSetOriginalSolidCommand(Int32 value)
        {
            this.OriginalSolid = value;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if(bDisposing)
            {
                // Order matters: this layer's flag is set before base.Dispose(true) runs the
                // destroyers and releases the native handles. The finally makes sure the base call
                // still happens if the local step throws.
                try
                {
                    Dispose_ReleaseManagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the false path this class has nothing to release and goes straight to the
                // base, where NativeModelViewModel does nothing for false.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Backing value for OriginalSolid. It starts at 0 and changes through
        /// SetOriginalSolidCommand or the public setter.
        /// </summary>
        private int m_OriginalSolid;

        public int OriginalSolid
        {
            get { return m_OriginalSolid; }
            // There is no equality check, so every assignment raises PropertyChanged, even when
            // the value is unchanged.
            set { m_OriginalSolid = value; RaisePropertyChanged("OriginalSolid"); }
        }
    }
}
