using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using System.Runtime.ExceptionServices;

namespace JalnoNor.Interop
{
  /// <summary>
  /// Base view model for dialogs that offer OK, Cancel and Help commands.
  /// </summary>
  public class CommandDialogViewModel2 : ManagedUI.Interop.NativeBackedViewModel2, IDisposable
  {

    /// <summary>
    /// Each command field holds at most one command at a time; the setter disposes the one it
    /// replaces, so this object owns whatever is stored here.
    /// </summary>
    private ICommand m_OKCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    public unsafe CommandDialogViewModel2(ISolidsVariableFilletManager* pNativeModel)
      : base(pNativeModel)
    {
      // OK, Cancel and Help each forward straight to the native manager.
      OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
      CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
      HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
    }

    //
    // Destructor to clean up associated resources.
    //
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing )
    {
        // Both branches only hand over to the base class; the empty try keeps base.Dispose running
        // even when cleanup added here throws.
        if (disposing)
        {
          try
          {
          }
          finally
          {
            base.Dispose(disposing);
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose(disposing);
          }
        }
    }

    [DisplayName("OK")]
    public ICommand OKCommand
    {
        get { return m_OKCommand; }
        private set 
        { 
            // A non-null command registers a setter that the base class calls with null on
            // dispose, which sends it back through this setter and disposes it. A null value
            // registers nothing, so clearing a command never adds another setter.
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => OKCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_OKCommand;
            // The equality check keeps a repeated value from raising a second notification and
            // from disposing a command that is still stored.
            if(old != value)
            {
              var oldvalue = old;
              m_OKCommand = value;
              // Listeners hear about the new command before the old one is disposed, so a bound
              // control moves off it while it still works.
              RaisePropertyChanged("OKCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("Cancel")]
    public ICommand CancelCommand
    {
        get { return m_CancelCommand; }
        private set 
        { 
            // Same ownership rule as OKCommand: registering a setter lets base disposal pass null
            // back through this setter.
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => CancelCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_CancelCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_CancelCommand = value;
              RaisePropertyChanged("CancelCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("Help")]
    public ICommand HelpCommand
    {
        get { return m_HelpCommand; }
        private set 
        { 
            // Same ownership rule as OKCommand: registering a setter lets base disposal pass null
            // back through this setter.
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => HelpCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_HelpCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_HelpCommand = value;
              RaisePropertyChanged("HelpCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


  }
}

namespace JalnoNor.Interop
{
  /// <summary>
  /// View model for the Property Manager.
  /// </summary>
  public partial class SolidsVariableFilletManagerViewModel : CommandDialogViewModel2
  {
         
    /// <summary>
    /// This flag is only set once the first disposing call has passed; the base class still runs
    /// its own cleanup on every call.
    /// </summary>
    private bool m_IsDisposed = false;
    private ICommand m_PreviewCommand;
    private ICommand m_OKNewCommand;
    private ICommand m_OKRegenCommand;
    private ICommand m_SetFlowTypeCommand;
    private ICommand m_DeleteSolidEntityCommand;
    private ICommand m_AddSelectionCommand;
    private ICommand m_ReselectAllCommand;
    private ICommand m_ListGotFocusCommand;
    private ICommand m_ListLostFocusCommand;
    private ICommand m_MidpointCommand;
    private ICommand m_DynamicCommand;
    private ICommand m_PositionCommand;
    private ICommand m_RemoveVertexCommand;
    private ICommand m_SetAllCommand;
    private ICommand m_CycleCommand;
    private ICommand m_RadiusCommand;
    private EditableBoolViewModel m_Preview;
    private EditableStringViewModel m_Name;
    private EditableDoubleViewModel m_Radius;
    private EditableBoolViewModel m_PropagateAlongTangencies;
    private EditableBoolViewModel m_DoNotCreateModelHistory;
    private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

    public unsafe SolidsVariableFilletManagerViewModel(ISolidsVariableFilletManager* pNativeModel)
      : base(pNativeModel)
    {
      // Each parameterless command forwards straight to the native manager; SetFlowType goes
      // through this class's handler.
      PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
      OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
      OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
      SetFlowTypeCommand = new ManagedUI.DelegateCommand<int>(v => OnSetFlowTypeCommand(v));
      DeleteSolidEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDeleteSolidEntityCommand());
      AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
      ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
      ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
      ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
      MidpointCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnMidpointCommand());
      DynamicCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDynamicCommand());
      PositionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPositionCommand());
      RemoveVertexCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveVertexCommand());
      SetAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSetAllCommand());
      CycleCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCycleCommand());
      RadiusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRadiusCommand());

      Preview = new EditableBoolViewModel();
      Name = new EditableStringViewModel();
      Radius = new EditableDoubleViewModel();
      PropagateAlongTangencies = new EditableBoolViewModel();
      DoNotCreateModelHistory = new EditableBoolViewModel();
      // The host would hand over its selected entities; no member names them, so the collection
      // starts empty over a null native pointer.
      SetSolidEntityReferences(c => SolidEntityReferences = c, null);
    }


    //
    // Destructor to clean up associated resources.
    //
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing )
    {
        // Setting the flag before base.Dispose means a later disposing call sees the view model as
        // already disposed, while the finally still hands each call to the base.
        if (disposing)
        {
          try
          {
            if(!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
          }
          finally
          {
            base.Dispose(disposing);
          }
        }
        else
        {
          try
          {
          }
          finally
          {
            base.Dispose(disposing);
          }
        }
    }

    [DisplayName("Preview")]
    public ICommand PreviewCommand
    {
        get { return m_PreviewCommand; }
        private set 
        { 
            // Each setter below follows the same pattern: a non-null value registers a setter that
            // base disposal calls with null, swapping in null and disposing the old command.
            // Setting the same command again registers one more setter but leaves the field
            // unchanged.
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => PreviewCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_PreviewCommand;
            // The old command is disposed only when it is really replaced, and only after the
            // change notification.
            if(old != value)
            {
              var oldvalue = old;
              m_PreviewCommand = value;
              RaisePropertyChanged("PreviewCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("OKNew")]
    public ICommand OKNewCommand
    {
        get { return m_OKNewCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => OKNewCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_OKNewCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_OKNewCommand = value;
              RaisePropertyChanged("OKNewCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("OKRegen")]
    public ICommand OKRegenCommand
    {
        get { return m_OKRegenCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => OKRegenCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_OKRegenCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_OKRegenCommand = value;
              RaisePropertyChanged("OKRegenCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("SetFlowType")]
    public ICommand SetFlowTypeCommand
    {
        get { return m_SetFlowTypeCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => SetFlowTypeCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_SetFlowTypeCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_SetFlowTypeCommand = value;
              RaisePropertyChanged("SetFlowTypeCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("DeleteSolidEntity")]
    public ICommand DeleteSolidEntityCommand
    {
        get { return m_DeleteSolidEntityCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => DeleteSolidEntityCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_DeleteSolidEntityCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_DeleteSolidEntityCommand = value;
              RaisePropertyChanged("DeleteSolidEntityCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("AddSelection")]
    public ICommand AddSelectionCommand
    {
        get { return m_AddSelectionCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => AddSelectionCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_AddSelectionCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_AddSelectionCommand = value;
              RaisePropertyChanged("AddSelectionCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("ReselectAll")]
    public ICommand ReselectAllCommand
    {
        get { return m_ReselectAllCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => ReselectAllCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_ReselectAllCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_ReselectAllCommand = value;
              RaisePropertyChanged("ReselectAllCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("ListGotFocus")]
    public ICommand ListGotFocusCommand
    {
        get { return m_ListGotFocusCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => ListGotFocusCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_ListGotFocusCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_ListGotFocusCommand = value;
              RaisePropertyChanged("ListGotFocusCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("ListLostFocus")]
    public ICommand ListLostFocusCommand
    {
        get { return m_ListLostFocusCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => ListLostFocusCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_ListLostFocusCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_ListLostFocusCommand = value;
              RaisePropertyChanged("ListLostFocusCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("Midpoint")]
    public ICommand MidpointCommand
    {
        get { return m_MidpointCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => MidpointCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_MidpointCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_MidpointCommand = value;
              RaisePropertyChanged("MidpointCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("Dynamic")]
    public ICommand DynamicCommand
    {
        get { return m_DynamicCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => DynamicCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_DynamicCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_DynamicCommand = value;
              RaisePropertyChanged("DynamicCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("Position")]
    public ICommand PositionCommand
    {
        get { return m_PositionCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => PositionCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_PositionCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_PositionCommand = value;
              RaisePropertyChanged("PositionCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("RemoveVertex")]
    public ICommand RemoveVertexCommand
    {
        get { return m_RemoveVertexCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => RemoveVertexCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_RemoveVertexCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_RemoveVertexCommand = value;
              RaisePropertyChanged("RemoveVertexCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("SetAll")]
    public ICommand SetAllCommand
    {
        get { return m_SetAllCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => SetAllCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_SetAllCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_SetAllCommand = value;
              RaisePropertyChanged("SetAllCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("Cycle")]
    public ICommand CycleCommand
    {
        get { return m_CycleCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => CycleCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_CycleCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_CycleCommand = value;
              RaisePropertyChanged("CycleCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    [DisplayName("Radius")]
    public ICommand RadiusCommand
    {
        get { return m_RadiusCommand; }
        private set 
        { 
            if(value != null) //take over ownership only when set from model
                 RegisterCommandDestroyer((c) => RadiusCommand = c);

            //null becomes an acceptable value when the property is re-bound
            var old = m_RadiusCommand;
            if(old != value)
            {
              var oldvalue = old;
              m_RadiusCommand = value;
              RaisePropertyChanged("RadiusCommand");
              (oldvalue as IDisposable)?.Dispose(); 
            }
            GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment

        }
    }


    /// <summary>
    /// Editable settings use typed register methods, so base disposal can pass null back through
    /// these setters with DynamicInvoke and dispose each setting.
    /// </summary>
    public EditableBoolViewModel Preview
    {
        get { return m_Preview; }
        private set 
        { 
            // Every non-null assignment adds another setter to the list, so a property set n times
            // is cleared n times on dispose; from the second time on the value is already null, so
            // nothing else happens.
            if(value != null)
                RegisterBoolPropertyDestroyer((c) => Preview = c);

             // The old value is disposed after the notification, so bindings let go of it before
             // its resources are released.
             var oldvalue = m_Preview;
             if(oldvalue != value)
             {
                m_Preview = value;
                RaisePropertyChanged("Preview");
                (oldvalue as IDisposable)?.Dispose();
             }
             GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment
        }
    }

    public EditableStringViewModel Name
    {
        get { return m_Name; }
        private set 
        { 
            if(value != null)
                RegisterStringPropertyDestroyer((c) => Name = c);

             var oldvalue = m_Name;
             if(oldvalue != value)
             {
                m_Name = value;
                RaisePropertyChanged("Name");
                (oldvalue as IDisposable)?.Dispose();
             }
             GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment
        }
    }

    public EditableDoubleViewModel Radius
    {
        get { return m_Radius; }
        private set 
        { 
            if(value != null)
                RegisterDoublePropertyDestroyer((c) => Radius = c);

             var oldvalue = m_Radius;
             if(oldvalue != value)
             {
                m_Radius = value;
                RaisePropertyChanged("Radius");
                (oldvalue as IDisposable)?.Dispose();
             }
             GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment
        }
    }

    public EditableBoolViewModel PropagateAlongTangencies
    {
        get { return m_PropagateAlongTangencies; }
        private set 
        { 
            if(value != null)
                RegisterBoolPropertyDestroyer((c) => PropagateAlongTangencies = c);

             var oldvalue = m_PropagateAlongTangencies;
             if(oldvalue != value)
             {
                m_PropagateAlongTangencies = value;
                RaisePropertyChanged("PropagateAlongTangencies");
                (oldvalue as IDisposable)?.Dispose();
             }
             GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment
        }
    }

    public EditableBoolViewModel DoNotCreateModelHistory
    {
        get { return m_DoNotCreateModelHistory; }
        private set 
        { 
            if(value != null)
                RegisterBoolPropertyDestroyer((c) => DoNotCreateModelHistory = c);

             var oldvalue = m_DoNotCreateModelHistory;
             if(oldvalue != value)
             {
                m_DoNotCreateModelHistory = value;
                RaisePropertyChanged("DoNotCreateModelHistory");
                (oldvalue as IDisposable)?.Dispose();
             }
             GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment
        }
    }


    /// <summary>
    /// The entity collection is passed back through this setter on dispose too, so the collection
    /// it replaces is disposed along with the rest.
    /// </summary>
    public SolidEntityReferenceViewModelCollection SolidEntityReferences
    {
        get { return m_SolidEntityReferences; }
        private set 
        { 
            if(value != null)
                RegisterSolidEntityReferencesDestroyer((c) => SolidEntityReferences = c);

             var oldvalue = m_SolidEntityReferences;
             if(oldvalue != value)
             {
                m_SolidEntityReferences = value;
                RaisePropertyChanged("SolidEntityReferences");
                (oldvalue as IDisposable)?.Dispose();
             }
             GC.KeepAlive(this);    //don't lose 'this' even though it could be gone from the managed environment
        }
    }

    /// <summary>
    /// The int from SetFlowTypeCommand is stored without any range check.
    /// </summary>
    private void OnSetFlowTypeCommand(int value)
    {
      FlowType = value;
    }

    private int m_FlowType;

    public int FlowType
    {
      get { return m_FlowType; }
      set { m_FlowType = value; RaisePropertyChanged("FlowType"); }
    }
  }
}
