/*
 * Wraps a native manager pointer in a bindable view model built in three layers.
 * NativeModelViewModelBase4 keeps the pointer inside a NativeModelPointer, raises PropertyChanged
 * and ErrorsChanged, and collects setter delegates for teardown. CommandDialogViewModelBase adds
 * three commands, and SolidsChamferOneDistanceManagerViewModel adds eight more commands, six
 * editable values and an entity collection. Every command forwards to a method of the native
 * manager, reached through NativeModel only when the command executes. Each property setter
 * registers itself for teardown on a non-null assignment. Dispose(true) runs from the most derived
 * class down: the derived flag is set, every registered setter is called with null, the pointer
 * holder is reset, and both holders are disposed.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.ExceptionServices;
  using System.Windows.Input;

  using Windows = System.Windows;



  /// <summary>
  /// View model object corresponding to native object of type <c>SolidsChamferOneDistanceManager</c>.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class NativeModelViewModelBase4 :
    INotifyPropertyChanged,
    INotifyDataErrorInfo,
    IDisposable
  {
    /// <summary>
    /// Backing multicast delegate for PropertyChanged, null while no handler is attached; only the
    /// accessors below write it.
    /// </summary>
    private PropertyChangedEventHandler spPropertyChanged;

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized takes the lock on this instance for the whole accessor, so concurrent add and
      // remove calls cannot overwrite each other's read-modify-write of the field.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        // Combine returns a new delegate with value appended; with a null field the result is
        // value alone, and a null value leaves the field unchanged.
        spPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(spPropertyChanged, value);
        // Keeps this instance reachable until the new delegate is stored.
        GC.KeepAlive(this);
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        // Remove takes out the last matching occurrence of value; a handler that was never added
        // leaves the field as it was, and removing the only handler sets the field back to null.
        spPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(spPropertyChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(
      object value0,
      PropertyChangedEventArgs value1)
    {
      // Reading the field once into a local means a handler removed on another thread after the
      // null check cannot make the invoke fail on a null delegate.
      PropertyChangedEventHandler lh_event = this.spPropertyChanged;
      lh_event?.Invoke(value0, value1);
    }

    /// <summary>
    /// Raises property changed event for property <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    public virtual void RaisePropertyChanged(string propertyName)
    {
      // Every property setter in this document reports its change through here, with the view
      // model itself as sender.
      this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }


    /// <summary>
    /// Backing delegate for ErrorsChanged, managed exactly like the PropertyChanged field above.
    /// </summary>
    private EventHandler<DataErrorsChangedEventArgs> spErrorsChanged;

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        // Same Combine rule as for PropertyChanged: a null field plus value gives value alone.
        spErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(spErrorsChanged, value);
        GC.KeepAlive(this);
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        spErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(spErrorsChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(
      object value0,
      DataErrorsChangedEventArgs value1)
    {
      EventHandler<DataErrorsChangedEventArgs> lh_event = this.spErrorsChanged;
      // Same snapshot-then-invoke step as raise_PropertyChanged.
      lh_event?.Invoke(value0, value1);
    }

    /// <summary>
    /// Raises errors changed event for property <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    public void RaiseErrorsChanged(string propertyName)
    {
      // Raises ErrorsChanged for one property name; because HasErrors stays false and GetErrors
      // returns nothing, listeners that query back find no errors.
      this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Gets the raw native interface pointer.
    /// </summary>
    /// <returns>The raw interface pointer.</returns>
    public unsafe global::ISolidsChamferOneDistanceManager* RawNativeModel
    {
      get
      {
        // The pointer is fetched from the holder on every access rather than cached here, so
        // callers always see what the holder currently holds.
        var l_return = this.m_spNativeModel.GetModelPointer();
        GC.KeepAlive(this);
        return l_return;
      }
    }

    /// <summary>
    /// Owns the native manager pointer; it is reset near the end of
    /// UnregisterEventHandlers_Generated and disposed last in Dispose(true).
    /// </summary>
    protected readonly global::NativeModelPointer m_spNativeModel;
    /// <summary>
    /// Holder built over null in the constructor; disposed after the properties are cleared and
    /// before m_spNativeModel.
    /// </summary>
    private readonly global::NativeTargetHolder m_spModelObserverImpl;

    public unsafe NativeModelViewModelBase4(global::ISolidsChamferOneDistanceManager* pNativeModel)
    {
      // The raw pointer lives only inside the holder; RawNativeModel and NativeModel both read it
      // back from there.
      this.m_spNativeModel = new global::NativeModelPointer(pNativeModel);
      // Constructed with a null target, which this class never replaces.
      this.m_spModelObserverImpl = new global::NativeTargetHolder(null);
    }

    /// <summary>
    /// The native manager, for calls such as NativeModel.OnOKCommand().
    /// </summary>
    protected unsafe ref global::ISolidsChamferOneDistanceManager NativeModel => ref *this.RawNativeModel;
    /// <summary>
    /// Set to true when UnregisterEventHandlers_Generated finishes; because it is private, it is
    /// separate from the flag of the same name in SolidsChamferOneDistanceManagerViewModel.
    /// </summary>
    private bool m_IsDisposed;
    /// <summary>
    /// Multicast of the command setters; invoking it once with null runs each setter in the order
    /// it was registered.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// The setters take different Action&lt;T&gt; parameter types, so the list is typed as Delegate
    /// and its entries are called late-bound during teardown.
    /// </summary>
    private readonly System.Collections.Generic.List<Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<Delegate>();

    /// <summary>
    /// Releases the unmanaged referenced objects.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) // NOTE: DO NOT change accessibility of this method! If changed Dispose pattern will be broken.
    {
      // Only the disposing path releases anything; with false, this level does nothing.
      if (disposing)
      {
        // Each step sits in the finally of the one before, so a throw while clearing properties
        // still lets both holders be disposed, and a throw from the observer holder still lets the
        // manager holder be disposed.
        try
        {
          // Managed properties are set to null first, while the native pointer is still held by
          // m_spNativeModel.
          UnregisterEventHandlers_Generated();
        }
        finally
        {
          try
          {
            this.m_spModelObserverImpl.Dispose();
          }
          finally
          {
            try
            {
              this.m_spNativeModel.Dispose();
            }
            finally
            {
            }

          }

        }

      }

    }

    public void Dispose()
    {
      this.Dispose(true);
      // Suppresses any finalizer for this instance once explicit disposal has run.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      // Appends without checking for duplicates, so a setter registered twice is called twice at
      // teardown.
      this.m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCollectionPropertyDestroyer(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
    {
      // Collection setters share one list with the editable-value setters, so teardown clears them
      // all in a single pass.
      this.m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Combine appends, so teardown order equals registration order: with the constructors shown,
      // that is OK, Cancel and Help, then the eight commands of
      // SolidsChamferOneDistanceManagerViewModel.
      this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    protected unsafe void SetCollectionProperty(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection* collection)
    {
      // A new managed collection is always created, even for a null pointer, so the setter always
      // receives a non-null value and registers itself for teardown.
      setter.Invoke(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
      GC.KeepAlive(this);
    }

    private void UnregisterEventHandlers_Generated()
    {
      // Each command setter gets null: a null value skips re-registration, and if the stored
      // command is not already null, the field is cleared, PropertyChanged is raised and the old
      // command is disposed when it implements IDisposable.
      this.m_CommandDestroyer?.Invoke(null);
      // Dropping the multicast means a later call finds no command setters to run.
      this.m_CommandDestroyer = null;
      foreach (var lh_handler in this.m_PropertyDestroyers)
      {
        // DynamicInvoke binds null to each delegate's single parameter whatever its type; for the
        // chamfer view model that is seven calls, Preview through DoNotCreateModelHistory and then
        // SolidEntityReferences, each raising PropertyChanged and releasing its old value through
        // its own setter.
        lh_handler.DynamicInvoke(new object[] { null });
      }
      // The pointer is reset last in this method, after every command and property setter has run.
      this.m_spNativeModel.reset();
      if (false == this.m_IsDisposed)
      {
        // The guard only avoids rewriting the flag on a repeated call.
        this.m_IsDisposed = true;
      }
    }

      /// <summary>
      /// No validation is done: HasErrors is always false for this class unless an override changes
      /// it.
      /// </summary>
      public virtual bool HasErrors => false;
      /// <summary>
      /// Returns an empty array for any property name, null included.
      /// </summary>
      public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
  }
}



namespace JalnoNor.Interop
{
  using System;
  using System.ComponentModel;
  using System.Runtime.ExceptionServices;
  using System.Windows.Input;

    /// <summary>
    /// View model object corresponding to native object of type <c>SolidsChamferOneDistanceManager</c>.
    /// </summary>
    public class CommandDialogViewModelBase : global::ManagedUI.Interop.NativeModelViewModelBase4, IDisposable
    {
    /// <summary>
    /// Backing fields for the dialog buttons; each is assigned once by the constructor and set back
    /// to null at teardown.
    /// </summary>
    private System.Windows.Input.ICommand m_OKCommand;
    private System.Windows.Input.ICommand m_CancelCommand;
    private System.Windows.Input.ICommand m_HelpCommand;

    /// <summary>
    /// Each lambda captures this and goes through NativeModel only when the command executes, so
    /// the native pointer is read at that time, not here.
    /// </summary>
    public unsafe CommandDialogViewModelBase(global::ISolidsChamferOneDistanceManager* pNativeModel) : base(pNativeModel)
    {
      // OK, Cancel and Help each forward straight to the native manager.
      this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
      this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
      this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the dialog window OK button is pressed.
    /// </summary>
    [DisplayName("OK")]
    public System.Windows.Input.ICommand OKCommand
    {
      get
      {
        return this.m_OKCommand;
      }

      private set
      {
        // Registration comes before the equality check, so every non-null assignment adds a
        // destroyer even when the value is unchanged; the constructor assigns once, which gives
        // one entry.
        if (value != null)
        {
          RegisterCommandDestroyer(v => this.OKCommand = v);
        }

        // Reference comparison: reassigning the current command raises no event and disposes
        // nothing.
        if (this.m_OKCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        // The old command is held until after PropertyChanged, so listeners are notified before it
        // is disposed.
        System.Windows.Input.ICommand l_oldValue = this.m_OKCommand;
        this.m_OKCommand = value;
        this.RaisePropertyChanged("OKCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the dialog window Cancel button is pressed.
    /// </summary>
    [DisplayName("Cancel")]
    public System.Windows.Input.ICommand CancelCommand
    {
      get
      {
        return this.m_CancelCommand;
      }

      private set
      {
        // Same rule as OKCommand: a non-null value registers a setter that teardown later calls
        // with null.
        if (value != null)
        {
          RegisterCommandDestroyer(v => this.CancelCommand = v);
        }

        // Teardown's null assignment stops here only if the field is already null.
        if (this.m_CancelCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        System.Windows.Input.ICommand l_oldValue = this.m_CancelCommand;
        this.m_CancelCommand = value;
        // Raised before the old command is disposed, as in OKCommand.
        this.RaisePropertyChanged("CancelCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the dialog window Help button is pressed.
    /// </summary>
    [DisplayName("Help")]
    public System.Windows.Input.ICommand HelpCommand
    {
      get
      {
        return this.m_HelpCommand;
      }

      private set
      {
        if (value != null)
        {
          // Third and last base registration; the subclass's commands are appended after it.
          RegisterCommandDestroyer(v => this.HelpCommand = v);
        }

        if (this.m_HelpCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        System.Windows.Input.ICommand l_oldValue = this.m_HelpCommand;
        this.m_HelpCommand = value;
        this.RaisePropertyChanged("HelpCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Releases the unmanaged referenced objects.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing) // NOTE: DO NOT change accessibility of this method! If changed Dispose pattern will be broken.
    {
      // With an empty try, the finally always runs, so both branches reduce to calling the base
      // with the same flag.
      if (disposing)
      {
        try
        {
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
    }

    /// <summary>
    /// Adds the dialog's own commands, editable values and entity collection on top of the OK,
    /// Cancel and Help base, all bound to the same native manager.
    /// </summary>
    public class SolidsChamferOneDistanceManagerViewModel : global::JalnoNor.Interop.CommandDialogViewModelBase
    {
    /// <summary>
    /// Separate from the base class's private flag of the same name; written only by
    /// Dispose_Generated.
    /// </summary>
    private bool m_IsDisposed;
    private global::System.Windows.Input.ICommand m_PreviewCommand;
    private global::System.Windows.Input.ICommand m_OKNewCommand;
    private global::System.Windows.Input.ICommand m_OKRegenCommand;
    private global::System.Windows.Input.ICommand m_RemoveSolidEntityCommand;
    private global::System.Windows.Input.ICommand m_AddSelectionCommand;
    private global::System.Windows.Input.ICommand m_ReselectAllCommand;
    private global::System.Windows.Input.ICommand m_ListGotFocusCommand;
    private global::System.Windows.Input.ICommand m_ListLostFocusCommand;
    /// <summary>
    /// Editable values, each created empty by the constructor and set to null during teardown.
    /// </summary>
    private global::ManagedUI.Interop.EditableBoolViewModel m_Preview;
    private global::ManagedUI.Interop.EditableBoolViewModel m_PropagateAlongTangencies;
    private global::ManagedUI.Interop.EditableBoolViewModel m_MiteredCorners;
    private global::ManagedUI.Interop.EditableStringViewModel m_Name;
    private global::ManagedUI.Interop.EditableDoubleViewModel m_Distance;
    private global::ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
    /// <summary>
    /// Holds the collection built by SetCollectionProperty; it is released along with the editable
    /// values at teardown.
    /// </summary>
    private JalnoNor.Interop.SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

    /// <summary>
    /// Base constructors run first, so by the end of this one there are 11 command setters (3 from
    /// the base plus 8 here) and 7 property setters (6 editable values plus the collection).
    /// </summary>
    public unsafe SolidsChamferOneDistanceManagerViewModel(global::ISolidsChamferOneDistanceManager* pNativeModel) : base(pNativeModel)
    {
      this.PreviewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPreviewCommand());
      // OKNewCommand forwards to the same native OnOKCommand as the base OKCommand.
      this.OKNewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
      this.OKRegenCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKRegenCommand());
      this.RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnRemoveSolidEntityCommand());
      this.AddSelectionCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnAddSelectionCommand());
      this.ReselectAllCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReselectAllCommand());
      this.ListGotFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListGotFocusCommand());
      this.ListLostFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListLostFocusCommand());
      // The editable values are assigned in the order their setters will later be called with
      // null.
      this.Preview = new global::ManagedUI.Interop.EditableBoolViewModel();
      this.PropagateAlongTangencies = new global::ManagedUI.Interop.EditableBoolViewModel();
      this.MiteredCorners = new global::ManagedUI.Interop.EditableBoolViewModel();
      this.Name = new global::ManagedUI.Interop.EditableStringViewModel();
      this.Distance = new global::ManagedUI.Interop.EditableDoubleViewModel();
      this.DoNotCreateModelHistory = new global::ManagedUI.Interop.EditableBoolViewModel();
      // The host hands over no collection of its own: it starts empty, over a null native pointer.
      this.SetCollectionProperty(v => this.SolidEntityReferences = v, null);
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the Preview button is pressed.
    /// </summary>
    [DisplayName("Preview")]
    public global::System.Windows.Input.ICommand PreviewCommand
    {
      get
      {
        return this.m_PreviewCommand;
      }

      private set
      {
        if (value != null)
        {
          // Registers the fourth command setter, right after the base's three.
          RegisterCommandDestroyer(v => this.PreviewCommand = v);
        }

        // As with every command setter, assigning the same command again still registers once more
        // before returning here.
        if (this.m_PreviewCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        global::System.Windows.Input.ICommand l_oldValue = this.m_PreviewCommand;
        this.m_PreviewCommand = value;
        // PropertyChanged goes out before the old command, if any, is disposed.
        this.RaisePropertyChanged("PreviewCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the OKNew button is pressed.
    /// </summary>
    [DisplayName("OKNew")]
    public global::System.Windows.Input.ICommand OKNewCommand
    {
      get
      {
        return this.m_OKNewCommand;
      }

      private set
      {
        if (value != null)
        {
          // Adds the fifth command setter to the multicast.
          RegisterCommandDestroyer(v => this.OKNewCommand = v);
        }

        if (this.m_OKNewCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        global::System.Windows.Input.ICommand l_oldValue = this.m_OKNewCommand;
        this.m_OKNewCommand = value;
        this.RaisePropertyChanged("OKNewCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the OKRegen button is pressed.
    /// </summary>
    [DisplayName("OKRegen")]
    public global::System.Windows.Input.ICommand OKRegenCommand
    {
      get
      {
        return this.m_OKRegenCommand;
      }

      private set
      {
        if (value != null)
        {
          RegisterCommandDestroyer(v => this.OKRegenCommand = v);
        }

        // Only a change of reference raises PropertyChanged.
        if (this.m_OKRegenCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        global::System.Windows.Input.ICommand l_oldValue = this.m_OKRegenCommand;
        this.m_OKRegenCommand = value;
        this.RaisePropertyChanged("OKRegenCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the RemoveSolidEntity button is pressed.
    /// </summary>
    [DisplayName("RemoveSolidEntity")]
    public global::System.Windows.Input.ICommand RemoveSolidEntityCommand
    {
      get
      {
        return this.m_RemoveSolidEntityCommand;
      }

      private set
      {
        if (value != null)
        {
          // Registered with a lambda that assigns through this same private setter, which is what
          // teardown calls with null.
          RegisterCommandDestroyer(v => this.RemoveSolidEntityCommand = v);
        }

        if (this.m_RemoveSolidEntityCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        global::System.Windows.Input.ICommand l_oldValue = this.m_RemoveSolidEntityCommand;
        this.m_RemoveSolidEntityCommand = value;
        this.RaisePropertyChanged("RemoveSolidEntityCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the AddSelection button is pressed.
    /// </summary>
    [DisplayName("AddSelection")]
    public global::System.Windows.Input.ICommand AddSelectionCommand
    {
      get
      {
        return this.m_AddSelectionCommand;
      }

      private set
      {
        if (value != null)
        {
          // Eighth command setter in registration order.
          RegisterCommandDestroyer(v => this.AddSelectionCommand = v);
        }

        if (this.m_AddSelectionCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        global::System.Windows.Input.ICommand l_oldValue = this.m_AddSelectionCommand;
        this.m_AddSelectionCommand = value;
        this.RaisePropertyChanged("AddSelectionCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the ReselectAll button is pressed.
    /// </summary>
    [DisplayName("ReselectAll")]
    public global::System.Windows.Input.ICommand ReselectAllCommand
    {
      get
      {
        return this.m_ReselectAllCommand;
      }

      private set
      {
        if (value != null)
        {
          // Ninth entry in the command multicast, after AddSelectionCommand.
          RegisterCommandDestroyer(v => this.ReselectAllCommand = v);
        }

        if (this.m_ReselectAllCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        global::System.Windows.Input.ICommand l_oldValue = this.m_ReselectAllCommand;
        this.m_ReselectAllCommand = value;
        this.RaisePropertyChanged("ReselectAllCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the list gets focus.
    /// </summary>
    [DisplayName("ListGotFocus")]
    public global::System.Windows.Input.ICommand ListGotFocusCommand
    {
      get
      {
        return this.m_ListGotFocusCommand;
      }

      private set
      {
        if (value != null)
        {
          // Tenth entry in the command multicast.
          RegisterCommandDestroyer(v => this.ListGotFocusCommand = v);
        }

        if (this.m_ListGotFocusCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        global::System.Windows.Input.ICommand l_oldValue = this.m_ListGotFocusCommand;
        this.m_ListGotFocusCommand = value;
        this.RaisePropertyChanged("ListGotFocusCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Gets or sets the <see cref="ICommand"/> invoked when the list loses focus.
    /// </summary>
    [DisplayName("ListLostFocus")]
    public global::System.Windows.Input.ICommand ListLostFocusCommand
    {
      get
      {
        return this.m_ListLostFocusCommand;
      }

      private set
      {
        if (value != null)
        {
          // Eleventh and last command setter registered by the constructors.
          RegisterCommandDestroyer(v => this.ListLostFocusCommand = v);
        }

        if (this.m_ListLostFocusCommand == value)
        {
          GC.KeepAlive(this);
          return;
        }
        global::System.Windows.Input.ICommand l_oldValue = this.m_ListLostFocusCommand;
        this.m_ListLostFocusCommand = value;
        // Listeners see the change before the old command is disposed.
        this.RaisePropertyChanged("ListLostFocusCommand");
        (l_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }
    
          /// <summary>
    /// Gets the value of Preview property.
    /// </summary>
          public global::ManagedUI.Interop.EditableBoolViewModel Preview
    {
      get
      {
        return this.m_Preview;
      }
      private set
      {
        if (value != null)
        {
          // Registers the first entry of m_PropertyDestroyers; later assignments add more entries,
          // one per non-null assignment.
          RegisterBoolPropertyDestroyer(v => this.Preview = v);
        }
        // The operands are swapped relative to the command setters, but this is still a reference
        // comparison.
        if (value == this.m_Preview)
        {
          GC.KeepAlive(this);
          return;
        }
        var lh_oldValue = this.m_Preview;
        this.m_Preview = value;
        this.RaisePropertyChanged("Preview");
        (lh_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets the value of PropagateAlongTangencies property.
    /// </summary>
    public global::ManagedUI.Interop.EditableBoolViewModel PropagateAlongTangencies
    {
      get
      {
        return this.m_PropagateAlongTangencies;
      }
      private set
      {
        if (value != null)
        {
          // Second entry in m_PropertyDestroyers.
          RegisterBoolPropertyDestroyer(v => this.PropagateAlongTangencies = v);
        }
        if (value == this.m_PropagateAlongTangencies)
        {
          GC.KeepAlive(this);
          return;
        }
        var lh_oldValue = this.m_PropagateAlongTangencies;
        this.m_PropagateAlongTangencies = value;
        this.RaisePropertyChanged("PropagateAlongTangencies");
        (lh_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets the value of MiteredCorners property.
    /// </summary>
    public global::ManagedUI.Interop.EditableBoolViewModel MiteredCorners
    {
      get
      {
        return this.m_MiteredCorners;
      }
      private set
      {
        if (value != null)
        {
          // Third entry in m_PropertyDestroyers.
          RegisterBoolPropertyDestroyer(v => this.MiteredCorners = v);
        }
        if (value == this.m_MiteredCorners)
        {
          GC.KeepAlive(this);
          return;
        }
        var lh_oldValue = this.m_MiteredCorners;
        this.m_MiteredCorners = value;
        this.RaisePropertyChanged("MiteredCorners");
        (lh_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets the value of Name property.
    /// </summary>
    public global::ManagedUI.Interop.EditableStringViewModel Name
    {
      get
      {
        return this.m_Name;
      }
      private set
      {
        if (value != null)
        {
          // Registered through the string overload; the list stores it alongside the bool setters
          // as a plain Delegate.
          RegisterStringPropertyDestroyer(v => this.Name = v);
        }
        if (value == this.m_Name)
        {
          GC.KeepAlive(this);
          return;
        }
        var lh_oldValue = this.m_Name;
        this.m_Name = value;
        this.RaisePropertyChanged("Name");
        (lh_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets the value of Distance property.
    /// </summary>
    public global::ManagedUI.Interop.EditableDoubleViewModel Distance
    {
      get
      {
        return this.m_Distance;
      }
      private set
      {
        if (value != null)
        {
          // Double overload; same list, fifth entry.
          RegisterDoublePropertyDestroyer(v => this.Distance = v);
        }
        if (value == this.m_Distance)
        {
          GC.KeepAlive(this);
          return;
        }
        var lh_oldValue = this.m_Distance;
        this.m_Distance = value;
        this.RaisePropertyChanged("Distance");
        (lh_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets the value of DoNotCreateModelHistory property.
    /// </summary>
    public global::ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory
    {
      get
      {
        return this.m_DoNotCreateModelHistory;
      }
      private set
      {
        if (value != null)
        {
          // Sixth entry; the collection setter follows it.
          RegisterBoolPropertyDestroyer(v => this.DoNotCreateModelHistory = v);
        }
        if (value == this.m_DoNotCreateModelHistory)
        {
          GC.KeepAlive(this);
          return;
        }
        var lh_oldValue = this.m_DoNotCreateModelHistory;
        this.m_DoNotCreateModelHistory = value;
        this.RaisePropertyChanged("DoNotCreateModelHistory");
        (lh_oldValue as IDisposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets the value of SolidEntityReferences property.
    /// </summary>
    public JalnoNor.Interop.SolidEntityReferenceViewModelCollection SolidEntityReferences
    {
      get
      {
        return this.m_SolidEntityReferences;
      }
      private set
      {
        if (value != null)
        {
          // Seventh and last entry, added when SetCollectionProperty assigns the new collection.
          RegisterCollectionPropertyDestroyer(v => this.SolidEntityReferences = v);
        }
        if (value == this.m_SolidEntityReferences)
        {
          GC.KeepAlive(this);
          return;
        }
        // The old value is disposed below with a direct cast rather than as: a null old value, as
        // on the constructor's first assignment, casts to null, and the ?. skips Dispose.
        var lh_oldValue = this.m_SolidEntityReferences;
        this.m_SolidEntityReferences = value;
        this.RaisePropertyChanged("SolidEntityReferences");
        ((IDisposable)lh_oldValue)?.Dispose();
        GC.KeepAlive(this);
      }
    }
          /// <summary>
    /// Releases the unmanaged referenced objects.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing) // NOTE: DO NOT change accessibility of this method! If changed Dispose pattern will be broken.
    {
      // Derived state is marked first, then the base chain clears commands and properties and
      // releases both holders.
      if (disposing)
      {
        try
        {
          this.Dispose_Generated();
        }
        finally
        {
          // In a finally, so the base teardown runs even if Dispose_Generated throws.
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
          // The false path only forwards down the chain, where nothing is released.
          base.Dispose(false);
        }

      }

    }
    
    /// <summary>
    /// Marks the view model as disposed.
    /// </summary>
    private void Dispose_Generated()
    {
      // Repeated disposal leaves the flag true; the check only skips a redundant write.
      if (false == this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }
    }
    
    
}
