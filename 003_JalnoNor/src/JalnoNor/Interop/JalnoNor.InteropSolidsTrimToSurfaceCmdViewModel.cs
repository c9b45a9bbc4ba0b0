using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using MCCoreBase.Interop;

namespace JalnoNor.Interop
{
    /// <summary>
    /// Base view model of a dialog offering the OK, Cancel and Help commands.
    /// </summary>
    public class DialogViewModelBase4 : NativeViewModelBase6, IDisposable
    {
        #region Constructors, Destructors
        public unsafe DialogViewModelBase4(ISolidsTrimToSurfaceManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        /// <summary>
        /// Frees, releases, or resets unmanaged resources and when overridden in a derived class, releases, or resets unmanaged resources.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> destroy it called from the Dispose() method.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup belongs to the base, so both branches only forward the flag. The
            // empty try with the work in finally keeps a thread abort from cutting the call short.
            if (disposing)//not finalizing
            {
                // The base disposal runs the registered destroyers, which pass null to the OK,
                // Cancel and Help setters and so dispose those commands.
                try { }
                finally { base.Dispose(true); }
            }
            else
            {
                try { }
                finally { base.Dispose(false); }
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// OK command.
        /// </summary>
        [DisplayName(@"OK")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Each non-null assignment adds one more destroyer to the base. Setting the
                    // same command twice leaves two entries, and each of them later passes null to
                    // this setter.
                    RegisterCommandDestroyer((newCommand) => OKCommand = newCommand);
                }
                // Reassigning the same instance must not dispose it, so the old command is
                // disposed only when the reference really changes.
                if (!ReferenceEquals(m_OKCommand, value))
                {
                    var old = m_OKCommand;
                    m_OKCommand = value;
                    // Listeners hear of the change before the old command is disposed, so bindings
                    // move off it while it is still usable.
                    RaisePropertyChanged(@"OKCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // This setter can run from the base disposal through a destroyer delegate, so the
                // object must stay reachable until the old command has been disposed.
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }

        /// <summary>
        /// Cancel command.
        /// </summary>
        [DisplayName(@"Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((newCommand) => CancelCommand = newCommand);
                }
                if (!ReferenceEquals(m_CancelCommand, value))
                {
                    var old = m_CancelCommand;
                    m_CancelCommand = value;
                    RaisePropertyChanged(@"CancelCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }

        /// <summary>
        /// Help command.
        /// </summary>
        [DisplayName(@"Help")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((newCommand) => HelpCommand = newCommand);
                }
                if (!ReferenceEquals(m_HelpCommand, value))
                {
                    var old = m_HelpCommand;
                    m_HelpCommand = value;
                    RaisePropertyChanged(@"HelpCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        #endregion

        #region Data Members
        /// <summary>
        /// The "OK" command.
        /// </summary>
        private ICommand m_OKCommand;

        /// <summary>
        /// The "Cancel" command.
        /// </summary>
        private ICommand m_CancelCommand;

        /// <summary>
        /// The "Help" command.
        /// </summary>
        private ICommand m_HelpCommand;
        #endregion
    }

    /// <summary>
    /// The dialog view model for trimming solids to a surface. It holds the commands and editable
    /// options. Every property setter registers a destroyer so that base disposal clears the value
    /// with null and disposes the previous one.
    /// </summary>
    public class SolidsTrimToSurfaceManagerViewModel : DialogViewModelBase4
    {
        #region Constructors, Destructors
        public unsafe SolidsTrimToSurfaceManagerViewModel(ISolidsTrimToSurfaceManager* pNativeModel)
            : base(pNativeModel)
        {
            PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            SetTrimmedSurfaceOptionCommand = new ManagedUI.DelegateCommand<int>(value => OnSetTrimmedSurfaceOptionCommand(value));
            RemoveTargetBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveTargetBodyCommand());
            ReverseTargetBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseTargetBodyCommand());
            AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
            ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
            ReverseAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseAllCommand());
            SelectSurfaceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectSurfaceCommand());
            SurfaceNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSurfaceNameGotFocusCommand());
            SurfaceNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSurfaceNameLostFocusCommand());
            ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            Preview = new EditableBoolViewModel();
            SplitSolid = new EditableBoolViewModel();
            TrimmedSurfaceOption = new EditableIntViewModel();
            Name = new EditableStringViewModel();
            SurfaceName = new EditableStringViewModel();
            DoNotCreateModelHistory = new EditableBoolViewModel();
            // The host fills the target bodies.
            InitializeSolidEntityReferences(collection => SolidEntityReferences = collection, null);
        }

        /// <summary>
        /// Frees, releases, or resets unmanaged resources and when overridden in a derived class, releases, or resets unmanaged resources.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> destroy it called from the Dispose() method.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The local flag only records that disposal took place. The commands, properties and
            // native handles are released by the base.
            if (disposing)//not finalizing
            {
                try
                {
                    // A second Dispose(true) leaves the flag set and still forwards to the base.
                    if (!m_IsDisposed)
                    {					 
                        m_IsDisposed = true;
                        
                    }
                }
                finally
                {		            
                    // This runs in finally so the base cleanup still happens if anything above
                    // throws.
                    base.Dispose(true);
                    
                }
            }
            else
            {
                // A finalizer pass does no local work and only forwards false.
                try { }
                finally { base.Dispose(false); }
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Preview command.
        /// </summary>
        [DisplayName(@"Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Each setter follows the same pattern as OKCommand: register a destroyer,
                    // swap the command only when the reference changes, notify, and then dispose
                    // the old command.
                    RegisterCommandDestroyer((newCommand) => PreviewCommand = newCommand);
                }
                if (!ReferenceEquals(m_PreviewCommand, value))
                {
                    var old = m_PreviewCommand;
                    m_PreviewCommand = value;
                    RaisePropertyChanged(@"PreviewCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// OKNew command.
        /// </summary>
        [DisplayName(@"OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((newCommand) => OKNewCommand = newCommand);
                }
                if (!ReferenceEquals(m_OKNewCommand, value))
                {
                    var old = m_OKNewCommand;
                    m_OKNewCommand = value;
                    RaisePropertyChanged(@"OKNewCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// OKRegen command.
        /// </summary>
        [DisplayName(@"OKRegen")]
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
                    RegisterCommandDestroyer((newCommand) => OKRegenCommand = newCommand);
                }
                if (!ReferenceEquals(m_OKRegenCommand, value))
                {
                    var old = m_OKRegenCommand;
                    m_OKRegenCommand = value;
                    RaisePropertyChanged(@"OKRegenCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// SetTrimmedSurfaceOption command.
        /// </summary>
        [DisplayName(@"SetTrimmedSurfaceOption")]
        public ICommand SetTrimmedSurfaceOptionCommand
        {
            get
            {
                return m_SetTrimmedSurfaceOptionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((newCommand) => SetTrimmedSurfaceOptionCommand = newCommand);
                }
                if (!ReferenceEquals(m_SetTrimmedSurfaceOptionCommand, value))
                {
                    var old = m_SetTrimmedSurfaceOptionCommand;
                    m_SetTrimmedSurfaceOptionCommand = value;
                    RaisePropertyChanged(@"SetTrimmedSurfaceOptionCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// RemoveTargetBody command.
        /// </summary>
        [DisplayName(@"RemoveTargetBody")]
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
                    RegisterCommandDestroyer((newCommand) => RemoveTargetBodyCommand = newCommand);
                }
                if (!ReferenceEquals(m_RemoveTargetBodyCommand, value))
                {
                    var old = m_RemoveTargetBodyCommand;
                    m_RemoveTargetBodyCommand = value;
                    RaisePropertyChanged(@"RemoveTargetBodyCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// ReverseTargetBody command.
        /// </summary>
        [DisplayName(@"ReverseTargetBody")]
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
                    RegisterCommandDestroyer((newCommand) => ReverseTargetBodyCommand = newCommand);
                }
                if (!ReferenceEquals(m_ReverseTargetBodyCommand, value))
                {
                    var old = m_ReverseTargetBodyCommand;
                    m_ReverseTargetBodyCommand = value;
                    RaisePropertyChanged(@"ReverseTargetBodyCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// AddSelection command.
        /// </summary>
        [DisplayName(@"AddSelection")]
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
                    RegisterCommandDestroyer((newCommand) => AddSelectionCommand = newCommand);
                }
                if (!ReferenceEquals(m_AddSelectionCommand, value))
                {
                    var old = m_AddSelectionCommand;
                    m_AddSelectionCommand = value;
                    RaisePropertyChanged(@"AddSelectionCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// ReselectAll command.
        /// </summary>
        [DisplayName(@"ReselectAll")]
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
                    RegisterCommandDestroyer((newCommand) => ReselectAllCommand = newCommand);
                }
                if (!ReferenceEquals(m_ReselectAllCommand, value))
                {
                    var old = m_ReselectAllCommand;
                    m_ReselectAllCommand = value;
                    RaisePropertyChanged(@"ReselectAllCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// ReverseAll command.
        /// </summary>
        [DisplayName(@"ReverseAll")]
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
                    RegisterCommandDestroyer((newCommand) => ReverseAllCommand = newCommand);
                }
                if (!ReferenceEquals(m_ReverseAllCommand, value))
                {
                    var old = m_ReverseAllCommand;
                    m_ReverseAllCommand = value;
                    RaisePropertyChanged(@"ReverseAllCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// SelectSurface command.
        /// </summary>
        [DisplayName(@"SelectSurface")]
        public ICommand SelectSurfaceCommand
        {
            get
            {
                return m_SelectSurfaceCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((newCommand) => SelectSurfaceCommand = newCommand);
                }
                if (!ReferenceEquals(m_SelectSurfaceCommand, value))
                {
                    var old = m_SelectSurfaceCommand;
                    m_SelectSurfaceCommand = value;
                    RaisePropertyChanged(@"SelectSurfaceCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// SurfaceNameGotFocus command.
        /// </summary>
        [DisplayName(@"SurfaceNameGotFocus")]
        public ICommand SurfaceNameGotFocusCommand
        {
            get
            {
                return m_SurfaceNameGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((newCommand) => SurfaceNameGotFocusCommand = newCommand);
                }
                if (!ReferenceEquals(m_SurfaceNameGotFocusCommand, value))
                {
                    var old = m_SurfaceNameGotFocusCommand;
                    m_SurfaceNameGotFocusCommand = value;
                    RaisePropertyChanged(@"SurfaceNameGotFocusCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// SurfaceNameLostFocus command.
        /// </summary>
        [DisplayName(@"SurfaceNameLostFocus")]
        public ICommand SurfaceNameLostFocusCommand
        {
            get
            {
                return m_SurfaceNameLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((newCommand) => SurfaceNameLostFocusCommand = newCommand);
                }
                if (!ReferenceEquals(m_SurfaceNameLostFocusCommand, value))
                {
                    var old = m_SurfaceNameLostFocusCommand;
                    m_SurfaceNameLostFocusCommand = value;
                    RaisePropertyChanged(@"SurfaceNameLostFocusCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// ListGotFocus command.
        /// </summary>
        [DisplayName(@"ListGotFocus")]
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
                    RegisterCommandDestroyer((newCommand) => ListGotFocusCommand = newCommand);
                }
                if (!ReferenceEquals(m_ListGotFocusCommand, value))
                {
                    var old = m_ListGotFocusCommand;
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged(@"ListGotFocusCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        
        
        /// <summary>
        /// ListLostFocus command.
        /// </summary>
        [DisplayName(@"ListLostFocus")]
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
                    RegisterCommandDestroyer((newCommand) => ListLostFocusCommand = newCommand);
                }
                if (!ReferenceEquals(m_ListLostFocusCommand, value))
                {
                    var old = m_ListLostFocusCommand;
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged(@"ListLostFocusCommand");
                    var disposable = old as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Preview editable bool.
        /// </summary>
        public EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
            private set
            {
			    // Properties register through the typed property destroyers, which go into a list
			    // that the base walks on disposal, passing null to each setter.
			    if(value != null)
				{
					RegisterBoolPropertyDestroyer((newProperty) => Preview=newProperty); 
				}			
                // An old editable value is disposed only when it is actually replaced. Reassigning
                // the same instance keeps it alive.
                if(!ReferenceEquals(m_Preview, value))
                {
                    var old = m_Preview;
                    m_Preview = value;
                    RaisePropertyChanged(@"Preview");
				    if(old != null)
					{
						// Every editable value is owned here, so a replaced value is disposed
						// right after listeners have been told of the change.
						old.Dispose();
					}                    
                }
			    GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
			}
        }
        
        /// <summary>
        /// SplitSolid editable bool.
        /// </summary>
        public EditableBoolViewModel SplitSolid
        {
            get
            {
                return m_SplitSolid;
            }
            private set
            {
			    if(value != null)
				{
					RegisterBoolPropertyDestroyer((newProperty) => SplitSolid=newProperty); 
				}			
                if(!ReferenceEquals(m_SplitSolid, value))
                {
                    var old = m_SplitSolid;
                    m_SplitSolid = value;
                    RaisePropertyChanged(@"SplitSolid");
				    if(old != null)
					{
						old.Dispose();
					}                    
                }
			    GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
			}
        }
        
        /// <summary>
        /// TrimmedSurfaceOption editable int.
        /// </summary>
        public EditableIntViewModel TrimmedSurfaceOption
        {
            get
            {
                return m_TrimmedSurfaceOption;
            }
            private set
            {
			    if(value != null)
				{
					// The int option registers through the int destroyer path. It is later reset
					// with a null argument, just like the bool and string options.
					RegisterIntPropertyDestroyer((newProperty) => TrimmedSurfaceOption=newProperty); 
				}			
                if(!ReferenceEquals(m_TrimmedSurfaceOption, value))
                {
                    var old = m_TrimmedSurfaceOption;
                    m_TrimmedSurfaceOption = value;
                    RaisePropertyChanged(@"TrimmedSurfaceOption");
				    if(old != null)
					{
						old.Dispose();
					}                    
                }
			    GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
			}
        }
        /// <summary>
        /// Name editable string.
        /// </summary>
        public EditableStringViewModel Name
        {
            get
            {
                return m_Name;
            }
            private set
            {
			    if(value != null)
				{
					RegisterStringPropertyDestroyer((newProperty) => Name=newProperty); 
				}			
                if(!ReferenceEquals(m_Name, value))
                {
                    var old = m_Name;
                    m_Name = value;
                    RaisePropertyChanged(@"Name");
				    if(old != null)
					{
						old.Dispose();
					}                    
                }
			    GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
			}
        }
        
        /// <summary>
        /// SurfaceName editable string.
        /// </summary>
        public EditableStringViewModel SurfaceName
        {
            get
            {
                return m_SurfaceName;
            }
            private set
            {
			    if(value != null)
				{
					RegisterStringPropertyDestroyer((newProperty) => SurfaceName=newProperty); 
				}			
                if(!ReferenceEquals(m_SurfaceName, value))
                {
                    var old = m_SurfaceName;
                    m_SurfaceName = value;
                    RaisePropertyChanged(@"SurfaceName");
				    if(old != null)
					{
						old.Dispose();
					}                    
                }
			    GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
			}
        }
        
        /// <summary>
        /// DoNotCreateModelHistory editable bool.
        /// </summary>
        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return m_DoNotCreateModelHistory;
            }
            private set
            {
			    if(value != null)
				{
					RegisterBoolPropertyDestroyer((newProperty) => DoNotCreateModelHistory=newProperty); 
				}			
                if(!ReferenceEquals(m_DoNotCreateModelHistory, value))
                {
                    var old = m_DoNotCreateModelHistory;
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged(@"DoNotCreateModelHistory");
				    if(old != null)
					{
						old.Dispose();
					}                    
                }
			    GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
			}
        }
        /// <summary>
        /// SolidEntityReferences colletion.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
            private set
            {
			    if(value != null)
				{
					// The collection wraps native references and gets its own destroyer, so
					// disposal releases it along with the editable options.
					RegisterSolidEntityReferencesDestroyer((newProperty) => SolidEntityReferences=newProperty); 
				}			
                if(!ReferenceEquals(m_SolidEntityReferences, value))
                {
                    var old = m_SolidEntityReferences;
                    m_SolidEntityReferences = value;
                    RaisePropertyChanged(@"SolidEntityReferences");
				    if(old != null)
					{
						// Replacing the collection disposes the previous wrapper and its native
						// references.
						old.Dispose();
					}                    
                }
			    GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
			}
        }
        	    #endregion
        #region Methods
    /// <summary>
    /// Sets the trimmed surface options.
    /// </summary>
    /// <param name="value">The value.</param>
	private void OnSetTrimmedSurfaceOptionCommand(int value)
	{
		    // The cast assumes that the current TrimmedSurfaceOption converts to EditableIntViewModel.
		    // If the option is null or does not convert, the assignment fails.
		    var NativeEditableInt = (EditableIntViewModel)m_TrimmedSurfaceOption;
            // Writing through the accessor sets the underlying value directly. No PropertyChanged
            // is raised here for TrimmedSurfaceOption itself.
            NativeEditableInt.Value = value;
	    GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
	}
        
        #endregion

        #region Data Members
        /// <summary>
		/// Determines whether this instance is disposed.
		/// </summary>
		private bool m_IsDisposed = false;
        /// <summary>
        /// The "Preview" command.
        /// </summary>
        private ICommand m_PreviewCommand;
        
        /// <summary>
        /// The "OKNew" command.
        /// </summary>
        private ICommand m_OKNewCommand;
        
        /// <summary>
        /// The "OKRegen" command.
        /// </summary>
        private ICommand m_OKRegenCommand;
        
        /// <summary>
        /// The "SetTrimmedSurfaceOption" command.
        /// </summary>
        private ICommand m_SetTrimmedSurfaceOptionCommand;
        
        /// <summary>
        /// The "RemoveTargetBody" command.
        /// </summary>
        private ICommand m_RemoveTargetBodyCommand;
        
        /// <summary>
        /// The "ReverseTargetBody" command.
        /// </summary>
        private ICommand m_ReverseTargetBodyCommand;
        
        /// <summary>
        /// The "AddSelection" command.
        /// </summary>
        private ICommand m_AddSelectionCommand;
        
        /// <summary>
        /// The "ReselectAll" command.
        /// </summary>
        private ICommand m_ReselectAllCommand;
        
        /// <summary>
        /// The "ReverseAll" command.
        /// </summary>
        private ICommand m_ReverseAllCommand;
        
        /// <summary>
        /// The "SelectSurface" command.
        /// </summary>
        private ICommand m_SelectSurfaceCommand;
        
        /// <summary>
        /// The "SurfaceNameGotFocus" command.
        /// </summary>
        private ICommand m_SurfaceNameGotFocusCommand;
        
        /// <summary>
        /// The "SurfaceNameLostFocus" command.
        /// </summary>
        private ICommand m_SurfaceNameLostFocusCommand;
        
        /// <summary>
        /// The "ListGotFocus" command.
        /// </summary>
        private ICommand m_ListGotFocusCommand;
        
        /// <summary>
        /// The "ListLostFocus" command.
        /// </summary>
        private ICommand m_ListLostFocusCommand;
        /// <summary>
        /// Holds value of the Preview editable bool.
        /// </summary>
        private EditableBoolViewModel m_Preview;
        
        /// <summary>
        /// Holds value of the SplitSolid editable bool.
        /// </summary>
        private EditableBoolViewModel m_SplitSolid;
        
        /// <summary>
        /// Holds value of the TrimmedSurfaceOption editable int.
        /// </summary>
        private EditableIntViewModel m_TrimmedSurfaceOption;
        /// <summary>
        /// Holds value of the Name editable string.
        /// </summary>
        private EditableStringViewModel m_Name;
        
        /// <summary>
        /// Holds value of the SurfaceName editable string.
        /// </summary>
        private EditableStringViewModel m_SurfaceName;
        
        /// <summary>
        /// Holds value of the DoNotCreateModelHistory editable bool.
        /// </summary>
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        
        
        /// <summary>
        /// Holds values in the SolidEntityReferences colletion.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences = null;
        

        #endregion
    }
}
