/*
 * Extends the OK/Cancel/Help view model with the chamfer dialog's other commands, its editable
 * bool, string and double fields, and a list of solid entity references; the constructor fills all
 * of them once. Commands forward to handlers on the native manager, read through NativeModel at
 * execution time. Every setter that receives a non-null value registers itself with
 * ViewModelBase6, whose teardown later calls each one with null. That swap raises PropertyChanged
 * and disposes the outgoing object, so this class owns every command, field and collection it
 * holds. Dispose records its own flag and then always runs the base teardown.
 */
#pragma warning disable
#nullable disable
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
  public class SolidsChamferDistanceAndAngleManagerViewModel : CommandViewModelBase2
  {
    /// <summary>
    /// Separate from the private flag of the same name in ViewModelBase6; only Dispose below reads
    /// or writes it.
    /// </summary>
    private bool m_IsDisposed;
    private ICommand m_PreviewCommand;
    private ICommand m_OKNewCommand;
    private ICommand m_OKRegenCommand;
    private ICommand m_RemoveSolidEntityCommand;
    private ICommand m_AddSelectionCommand;
    private ICommand m_ReselectAllCommand;
    private ICommand m_SwitchReferenceFaceCommand;
    private ICommand m_SwitchAllReferenceFacesCommand;
    private ICommand m_ListGotFocusCommand;
    private ICommand m_ListLostFocusCommand;
    private ManagedUI.Interop.EditableBoolViewModel m_Preview;
    private ManagedUI.Interop.EditableBoolViewModel m_PropagateAlongTangencies;
    private ManagedUI.Interop.EditableBoolViewModel m_MiteredCorners;
    private ManagedUI.Interop.EditableStringViewModel m_Name;
    private ManagedUI.Interop.EditableDoubleViewModel m_Distance;
    private ManagedUI.Interop.EditableDoubleViewModel m_Angle;
    private ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
    private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

    /// <summary>
    /// Runs after CommandViewModelBase2's constructor, so OK, Cancel and Help already exist and are
    /// registered before these ten commands join the same command destroyer.
    /// </summary>
    public unsafe SolidsChamferDistanceAndAngleManagerViewModel(ISolidsChamferDistanceAndAngleManager* pNativeModel) : base(pNativeModel)
    {
      this.PreviewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPreviewCommand());
      // OKNewCommand calls the same native OnOKCommand as the inherited OKCommand, but it is a
      // separate command object with its own registration.
      this.OKNewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
      this.OKRegenCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKRegenCommand());
      this.RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnRemoveSolidEntityCommand());
      this.AddSelectionCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnAddSelectionCommand());
      this.ReselectAllCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReselectAllCommand());
      this.SwitchReferenceFaceCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnSwitchReferenceFaceCommand());
      this.SwitchAllReferenceFacesCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnSwitchAllReferenceFacesCommand());
      this.ListGotFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListGotFocusCommand());
      this.ListLostFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListLostFocusCommand());
      // Each editable field starts as a fresh, empty view model. Assigning it through the property
      // rather than the field is what registers the destroyer that disposes it at teardown.
      this.Preview = new ManagedUI.Interop.EditableBoolViewModel();
      this.PropagateAlongTangencies = new ManagedUI.Interop.EditableBoolViewModel();
      this.MiteredCorners = new ManagedUI.Interop.EditableBoolViewModel();
      this.Name = new ManagedUI.Interop.EditableStringViewModel();
      // Distance and Angle are both EditableDoubleViewModel and go through
      // RegisterDoublePropertyDestroyer, which adds to the same list as the bool, string and
      // collection destroyers.
      this.Distance = new ManagedUI.Interop.EditableDoubleViewModel();
      this.Angle = new ManagedUI.Interop.EditableDoubleViewModel();
      this.DoNotCreateModelHistory = new ManagedUI.Interop.EditableBoolViewModel();
      // The host hands over no collection of its own: it starts empty, over a null native pointer.
      this.SetEntityCollection(v => this.SolidEntityReferences = v, null);
    }

    [DisplayName("Preview")]
    public ICommand PreviewCommand
    {
      get
      {
        return this.m_PreviewCommand;
      }
      private set
      {
        // Registration happens before the equality check, so it occurs even when the same command
        // is set again. Teardown calls the setter with null, which skips this branch and so never
        // adds to the destroyer while it is being invoked.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.PreviewCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        // Trace at teardown: the field holds command C and value is null, so C != null. The field
        // becomes null, PreviewCommand is announced, and C is disposed if it implements
        // IDisposable.
        ICommand previewCommand = this.m_PreviewCommand;
        if (previewCommand != value)
        {
          ICommand icommand = previewCommand;
          this.m_PreviewCommand = value;
          this.RaisePropertyChanged("PreviewCommand");
          disposable1 = icommand as IDisposable;
        }
        // Disposal sits outside the if, but disposable1 is only non-null after a real change, so
        // re-setting the current command disposes nothing.
        if (disposable1 != null)
          disposable1.Dispose();
        // Keeps the instance reachable until the setter has finished touching its fields.
        GC.KeepAlive(this);
      }
    }

    [DisplayName("OKNew")]
    public ICommand OKNewCommand
    {
      get
      {
        return this.m_OKNewCommand;
      }
      private set
      {
        // Same pattern as PreviewCommand; each command property needs its own destroyer lambda
        // because the lambda names the property it clears.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.OKNewCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand okNewCommand = this.m_OKNewCommand;
        if (okNewCommand != value)
        {
          ICommand icommand = okNewCommand;
          this.m_OKNewCommand = value;
          this.RaisePropertyChanged("OKNewCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("OKRegen")]
    public ICommand OKRegenCommand
    {
      get
      {
        return this.m_OKRegenCommand;
      }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.OKRegenCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand okRegenCommand = this.m_OKRegenCommand;
        if (okRegenCommand != value)
        {
          ICommand icommand = okRegenCommand;
          this.m_OKRegenCommand = value;
          this.RaisePropertyChanged("OKRegenCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("RemoveSolidEntity")]
    public ICommand RemoveSolidEntityCommand
    {
      get
      {
        return this.m_RemoveSolidEntityCommand;
      }
      private set
      {
        // If this is set to C1 and later to C2, two destroyers exist. C1 is disposed when C2
        // replaces it, the first teardown call disposes C2, and the second finds null and does
        // nothing.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.RemoveSolidEntityCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand entityCommand = this.m_RemoveSolidEntityCommand;
        if (entityCommand != value)
        {
          ICommand icommand = entityCommand;
          this.m_RemoveSolidEntityCommand = value;
          this.RaisePropertyChanged("RemoveSolidEntityCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("AddSelection")]
    public ICommand AddSelectionCommand
    {
      get
      {
        return this.m_AddSelectionCommand;
      }
      private set
      {
        // Each of these command setters differs only in the field it swaps and the property name
        // it announces.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.AddSelectionCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand addSelectionCommand = this.m_AddSelectionCommand;
        if (addSelectionCommand != value)
        {
          ICommand icommand = addSelectionCommand;
          this.m_AddSelectionCommand = value;
          this.RaisePropertyChanged("AddSelectionCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("ReselectAll")]
    public ICommand ReselectAllCommand
    {
      get
      {
        return this.m_ReselectAllCommand;
      }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ReselectAllCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand reselectAllCommand = this.m_ReselectAllCommand;
        if (reselectAllCommand != value)
        {
          ICommand icommand = reselectAllCommand;
          this.m_ReselectAllCommand = value;
          this.RaisePropertyChanged("ReselectAllCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("SwitchReferenceFace")]
    public ICommand SwitchReferenceFaceCommand
    {
      get
      {
        return this.m_SwitchReferenceFaceCommand;
      }
      private set
      {
        // A null value skips registration but still clears the field and disposes the old command,
        // which is exactly the path teardown takes.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.SwitchReferenceFaceCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand switchReferenceFaceCommand = this.m_SwitchReferenceFaceCommand;
        if (switchReferenceFaceCommand != value)
        {
          ICommand icommand = switchReferenceFaceCommand;
          this.m_SwitchReferenceFaceCommand = value;
          this.RaisePropertyChanged("SwitchReferenceFaceCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("SwitchAllReferenceFaces")]
    public ICommand SwitchAllReferenceFacesCommand
    {
      get
      {
        return this.m_SwitchAllReferenceFacesCommand;
      }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.SwitchAllReferenceFacesCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand allReferenceFacesCommand = this.m_SwitchAllReferenceFacesCommand;
        if (allReferenceFacesCommand != value)
        {
          ICommand icommand = allReferenceFacesCommand;
          this.m_SwitchAllReferenceFacesCommand = value;
          this.RaisePropertyChanged("SwitchAllReferenceFacesCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("ListGotFocus")]
    public ICommand ListGotFocusCommand
    {
      get
      {
        return this.m_ListGotFocusCommand;
      }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ListGotFocusCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand listGotFocusCommand = this.m_ListGotFocusCommand;
        if (listGotFocusCommand != value)
        {
          ICommand icommand = listGotFocusCommand;
          this.m_ListGotFocusCommand = value;
          this.RaisePropertyChanged("ListGotFocusCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("ListLostFocus")]
    public ICommand ListLostFocusCommand
    {
      get
      {
        return this.m_ListLostFocusCommand;
      }
      private set
      {
        // This is the last command the constructor assigns, so its destroyer is the last one
        // combined into the multicast command destroyer and the last one run.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ListLostFocusCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand listLostFocusCommand = this.m_ListLostFocusCommand;
        if (listLostFocusCommand != value)
        {
          ICommand icommand = listLostFocusCommand;
          this.m_ListLostFocusCommand = value;
          this.RaisePropertyChanged("ListLostFocusCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Editable fields do not use the command delegate; ViewModelBase6 keeps their setters in
    /// m_PropertyDestroyers and calls each through DynamicInvoke.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel Preview
    {
      get
      {
        return this.m_Preview;
      }
      private set
      {
        // Registering only non-null values matters here too: teardown enumerates the destroyer
        // list with foreach, and an Add during that loop would make the enumeration throw.
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.Preview = viewModel));
        ManagedUI.Interop.EditableBoolViewModel preview = this.m_Preview;
        // Unlike the command setters, the old editable view model is disposed directly inside the
        // if. Setting the same value again disposes nothing.
        if (preview != value)
        {
          ManagedUI.Interop.EditableBoolViewModel boolViewModel = preview;
          this.m_Preview = value;
          this.RaisePropertyChanged("Preview");
          if (boolViewModel != null)
            boolViewModel.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableBoolViewModel PropagateAlongTangencies
    {
      get
      {
        return this.m_PropagateAlongTangencies;
      }
      private set
      {
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.PropagateAlongTangencies = viewModel));
        // Trace: the constructor sets V and adds destroyer D. Teardown calls D(null): V != null,
        // so the field becomes null, PropagateAlongTangencies is announced and V is disposed.
        ManagedUI.Interop.EditableBoolViewModel tangencies = this.m_PropagateAlongTangencies;
        if (tangencies != value)
        {
          ManagedUI.Interop.EditableBoolViewModel boolViewModel = tangencies;
          this.m_PropagateAlongTangencies = value;
          this.RaisePropertyChanged("PropagateAlongTangencies");
          if (boolViewModel != null)
            boolViewModel.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableBoolViewModel MiteredCorners
    {
      get
      {
        return this.m_MiteredCorners;
      }
      private set
      {
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.MiteredCorners = viewModel));
        ManagedUI.Interop.EditableBoolViewModel miteredCorners = this.m_MiteredCorners;
        if (miteredCorners != value)
        {
          ManagedUI.Interop.EditableBoolViewModel boolViewModel = miteredCorners;
          this.m_MiteredCorners = value;
          this.RaisePropertyChanged("MiteredCorners");
          if (boolViewModel != null)
            boolViewModel.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableStringViewModel Name
    {
      get
      {
        return this.m_Name;
      }
      private set
      {
        // Name uses RegisterStringPropertyDestroyer; the Action type differs per property kind,
        // but all the setters end up in one list invoked with a null argument.
        if (value != null)
          this.RegisterStringPropertyDestroyer(new Action<ManagedUI.Interop.EditableStringViewModel>(viewModel => this.Name = viewModel));
        ManagedUI.Interop.EditableStringViewModel name = this.m_Name;
        if (name != value)
        {
          ManagedUI.Interop.EditableStringViewModel stringViewModel = name;
          this.m_Name = value;
          this.RaisePropertyChanged("Name");
          if (stringViewModel != null)
            stringViewModel.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableDoubleViewModel Distance
    {
      get
      {
        return this.m_Distance;
      }
      private set
      {
        // DynamicInvoke passes the null argument through to this typed setter, so value arrives as
        // null and registration is skipped.
        if (value != null)
          this.RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(viewModel => this.Distance = viewModel));
        ManagedUI.Interop.EditableDoubleViewModel distance = this.m_Distance;
        if (distance != value)
        {
          ManagedUI.Interop.EditableDoubleViewModel editableDoubleViewModel = distance;
          this.m_Distance = value;
          this.RaisePropertyChanged("Distance");
          if (editableDoubleViewModel != null)
            editableDoubleViewModel.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Angle and Distance are separate objects, each with its own destroyer, so clearing one leaves
    /// the other untouched.
    /// </summary>
    public ManagedUI.Interop.EditableDoubleViewModel Angle
    {
      get
      {
        return this.m_Angle;
      }
      private set
      {
        if (value != null)
          this.RegisterDoublePropertyDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(viewModel => this.Angle = viewModel));
        ManagedUI.Interop.EditableDoubleViewModel angle = this.m_Angle;
        if (angle != value)
        {
          ManagedUI.Interop.EditableDoubleViewModel editableDoubleViewModel = angle;
          this.m_Angle = value;
          this.RaisePropertyChanged("Angle");
          if (editableDoubleViewModel != null)
            editableDoubleViewModel.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory
    {
      get
      {
        return this.m_DoNotCreateModelHistory;
      }
      private set
      {
        // This is the last editable field the constructor sets, so in the destroyer list it comes
        // just before the entity collection.
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<ManagedUI.Interop.EditableBoolViewModel>(viewModel => this.DoNotCreateModelHistory = viewModel));
        ManagedUI.Interop.EditableBoolViewModel createModelHistory = this.m_DoNotCreateModelHistory;
        if (createModelHistory != value)
        {
          ManagedUI.Interop.EditableBoolViewModel boolViewModel = createModelHistory;
          this.m_DoNotCreateModelHistory = value;
          this.RaisePropertyChanged("DoNotCreateModelHistory");
          if (boolViewModel != null)
            boolViewModel.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public SolidEntityReferenceViewModelCollection SolidEntityReferences
    {
      get
      {
        return this.m_SolidEntityReferences;
      }
      private set
      {
        // Collection destroyers share m_PropertyDestroyers with the editable fields, so teardown
        // clears this property in the same loop.
        if (value != null)
          this.RegisterCollectionPropertyDestroyer(new Action<SolidEntityReferenceViewModelCollection>(collectionViewModel => this.SolidEntityReferences = collectionViewModel));
        SolidEntityReferenceViewModelCollection entityReferences = this.m_SolidEntityReferences;
        if (entityReferences != value)
        {
          SolidEntityReferenceViewModelCollection collection = entityReferences;
          this.m_SolidEntityReferences = value;
          this.RaisePropertyChanged("SolidEntityReferences");
          // Replacing or clearing the collection disposes the previous one through ?.Dispose,
          // which also accepts a null old value.
          collection?.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Only the disposing path touches state here. A false flag goes straight to the base, whose
    /// Dispose(false) does nothing.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The return leaves the try, so the finally still runs and base.Dispose(true) executes
          // on every call. The flag only records that this class's disposal has begun.
          if (this.m_IsDisposed)
            return;
          this.m_IsDisposed = true;
        }
        finally
        {
          // Base teardown calls each registered setter with null, disposing the commands, editable
          // fields and entity collection held here, then resets and releases the native handles.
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
  }
}
