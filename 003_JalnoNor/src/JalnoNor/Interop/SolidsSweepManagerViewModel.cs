/*
 * Exposes a native sweep-manager object to a data-bound UI as commands, editable value holders and
 * two chain-reference collections. Most commands call a method on NativeModel when run, while the
 * four parameterized ones change state in this object. The constructor creates every command and
 * holder through a private setter, which registers a destroyer with the base, raises
 * PropertyChanged and then disposes the replaced object. Twist and direction locking each pack an
 * on/off flag and a chosen mode into one integer Value: 0 means off, and any other number is the
 * mode, with a cached field remembering the last mode so that switching back on restores it. Value
 * changes on those two holders raise the derived flag and mode notifications, and some property
 * names also raise "EnableCutBoss".
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.Interop.Chaining;
namespace JalnoNor.Interop
{
  public partial class SolidsSweepManagerViewModel : ViewModelBase2
  {
    /// <summary>
    /// Members start at 1 so that 0 stays free in TwistType.Value to mean "no twist"; any nonzero
    /// Value is cast back to this enum by SectionToTwist, so 3 reads as StartToProfile.
    /// </summary>
    public enum TwistSection
    {
      StartToEnd = 1,
      ProfileToEnd = 2,
      StartToProfile = 3,
    }
    
    /// <summary>
    /// Follows the same numbering rule for DirectionLocking.Value: 0 means unlocked, and a nonzero
    /// Value is cast to this enum by LockDirectionBy, so 2 reads as Rotation.
    /// </summary>
    public enum LockMethod
    {
      PathAndDirection = 1,
      Rotation = 2,
      PathUsingGuideChain = 3,
    }
    
    private bool m_IsDisposed;
    
    /// <summary>
    /// Backing fields for the bound commands. The constructor assigns them through their private
    /// setters, and each setter disposes the command it replaces when that command implements
    /// IDisposable.
    /// </summary>
    private ICommand m_PreviewCommand;
    private ICommand m_OKNewCommand;
    private ICommand m_OKRegenCommand;
    private ICommand m_SetOperationTypeCommand;
    private ICommand m_SelectTargetBodyCommand;
    private ICommand m_RemoveChainCommand;
    private ICommand m_AddChainsCommand;
    private ICommand m_RechainAllCommand;
    private ICommand m_RemoveEndProfileChainCommand;
    private ICommand m_AddEndProfileChainsCommand;
    private ICommand m_RechainAllEndProfileCommand;
    private ICommand m_SelectAlongChainCommand;
    private ICommand m_SelectGuideChainCommand;
    private ICommand m_RemoveGuideChainCommand;
    private ICommand m_TargetBodyNameGotFocusCommand;
    private ICommand m_TargetBodyNameLostFocusCommand;
    private ICommand m_AlongChainNameGotFocusCommand;
    private ICommand m_AlongChainNameLostFocusCommand;
    private ICommand m_GuideChainNameGotFocusCommand;
    private ICommand m_GuideChainNameLostFocusCommand;
    private ICommand m_ListGotFocusCommand;
    private ICommand m_ListLostFocusCommand;
    private ICommand m_EndProfileListGotFocusCommand;
    private ICommand m_EndProfileListLostFocusCommand;
    private ICommand m_SetAlignmentCommand;
    private ICommand m_SetLockDirectionByCommand;
    private ICommand m_SetSectionToTwistCommand;
      
    /// <summary>
    /// Backing fields for the editable value holders and chain collections. Each is replaced only
    /// through its private setter, which disposes the old instance after listeners have been
    /// notified.
    /// </summary>
    private EditableBoolViewModel m_Preview;
    private EditableStringViewModel m_TargetBodyName;
    private EditableBoolViewModel m_CreateASingleOperation;
    private EditableStringViewModel m_Name;
    private EditableIntViewModel m_Alignment;
    private EditableIntViewModel m_DirectionLocking;
    private EditableIntViewModel m_TwistType;
    private EditableDoubleViewModel m_TwistAngle;
    private EditableStringViewModel m_AlongChainName;
    private EditableStringViewModel m_GuideChainName;
    private EditableBoolViewModel m_DoNotCreateModelHistory;
    private ChainReferenceViewModelCollection m_SolidChainReferences;
    private ChainReferenceViewModelCollection m_SolidEndProfileChainReferences;
    /// <summary>
    /// Caches the last twist section that was set, or read while a twist was on. HasTwist = true
    /// writes this value back into TwistType.Value after a 0 has cleared it. Until the first
    /// assignment it holds default(TwistSection), which is 0 and names no member.
    /// </summary>
    private TwistSection m_SectionToTwist;
    /// <summary>
    /// Caches the last lock method in the same way that m_SectionToTwist caches the section.
    /// IsDirectionLocked = true writes it back, and before any assignment it is 0, which names no
    /// LockMethod member.
    /// </summary>
    private LockMethod m_LockDirectionBy;

    /// <summary>
    /// Each assignment below goes through a private setter, so it registers a destroyer and raises
    /// PropertyChanged. The "Alignment", "DirectionLocking" and "TwistType" assignments also raise
    /// "EnableCutBoss" through the RaisePropertyChanged override. The two handlers are attached
    /// last because they need the TwistType and DirectionLocking holders to exist already.
    /// </summary>
    public unsafe SolidsSweepManagerViewModel(ISolidsSweepManager* pNativeModel)
      : base(pNativeModel)
    {
      // NativeModel is read inside each lambda, so the native model is reached only when a command
      // executes, not when the command is built.
      PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
      OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
      OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
      // This command and SetAlignmentCommand, SetLockDirectionByCommand and
      // SetSectionToTwistCommand take a command parameter and change state in this object instead
      // of calling the native model. The last two expect the enum member name, or its number, as a
      // string.
      SetOperationTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetOperationTypeCommand(value));
      SelectTargetBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectTargetBodyCommand());
      RemoveChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveChainCommand());
      AddChainsCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddChainsCommand());
      RechainAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRechainAllCommand());
      RemoveEndProfileChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveEndProfileChainCommand());
      AddEndProfileChainsCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddEndProfileChainsCommand());
      RechainAllEndProfileCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRechainAllEndProfileCommand());
      SelectAlongChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectAlongChainCommand());
      SelectGuideChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectGuideChainCommand());
      RemoveGuideChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveGuideChainCommand());
      TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
      TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
      AlongChainNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAlongChainNameGotFocusCommand());
      AlongChainNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAlongChainNameLostFocusCommand());
      GuideChainNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnGuideChainNameGotFocusCommand());
      GuideChainNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnGuideChainNameLostFocusCommand());
      ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
      ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
      EndProfileListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnEndProfileListGotFocusCommand());
      EndProfileListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnEndProfileListLostFocusCommand());
      SetAlignmentCommand = new ManagedUI.DelegateCommand<int>(value => OnSetAlignmentCommand(value));
      SetLockDirectionByCommand = new ManagedUI.DelegateCommand<string>(value => OnSetLockDirectionByCommand(value));
      SetSectionToTwistCommand = new ManagedUI.DelegateCommand<string>(value => OnSetSectionToTwistCommand(value));
      Preview = new EditableBoolViewModel();
      TargetBodyName = new EditableStringViewModel();
      CreateASingleOperation = new EditableBoolViewModel();
      Name = new EditableStringViewModel();
      Alignment = new EditableIntViewModel();
      DirectionLocking = new EditableIntViewModel();
      TwistType = new EditableIntViewModel();
      TwistAngle = new EditableDoubleViewModel();
      AlongChainName = new EditableStringViewModel();
      GuideChainName = new EditableStringViewModel();
      DoNotCreateModelHistory = new EditableBoolViewModel();
      SolidChainReferences = new ChainReferenceViewModelCollection();
      SolidEndProfileChainReferences = new ChainReferenceViewModelCollection();
      // Only PropertyChanged events from these two holders feed the derived
      // HasTwist/SectionToTwist and IsDirectionLocked/LockDirectionBy notifications. Dispose(true)
      // removes both subscriptions again.
      TwistType.PropertyChanged += OnTwistValuePropertyChanged;
      DirectionLocking.PropertyChanged += OnDirectionLockingValuePropertyChanged;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // On the disposing path the handlers are detached first so that the holders stop calling
      // back into this object. The finally block makes base.Dispose(true) run even if unhooking
      // throws.
      if (disposing)
      {
        try
        {
          UnhookValueChangedHandlers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // When disposing is false, no managed member such as a holder is touched, and only the
        // base cleanup runs.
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
    /// Raise the PropertyChanged event with the supplied property name.
    /// </summary>
    /// <param name="propertyName">Name of the property which was changed</param>
    public override void RaisePropertyChanged(string propertyName)
    {
      // The base notification for the named property goes out first, and the derived
      // "EnableCutBoss" notification follows it.
      base.RaisePropertyChanged(propertyName);

      // A change to one of these properties also raises a change for 
      // the "EnableCutBoss" property.
      var checkProperties = new List<string>
      {
        "ModifyParams", "OperationType", "TargetBody", "Alignment", 
        "DirectionLocking", "TwistType", 
      };
      // List.Contains uses exact, case-sensitive string equality. For example, "Alignment" raises
      // "EnableCutBoss", but "AlignmentCommand" or "alignment" does not.
      if (checkProperties.Contains(propertyName))
      {
        // This nested call re-enters the override with "EnableCutBoss", which is not in the list,
        // so it stops after one extra notification. Setting OperationType = 2 therefore yields
        // "OperationType" followed by "EnableCutBoss".
        RaisePropertyChanged("EnableCutBoss");
      }
    }
    
    #region Implementation
    /// <summary>
    /// Occurs when a [Preview] command is fired.
    /// </summary>
    [DisplayName("Preview")]
    public ICommand PreviewCommand
    {
      get { return  m_PreviewCommand; }
      private set
      {
        if (null != value)
        {
          // Registration runs on each non-null assignment, before the equality check, with a
          // lambda that writes back through this same setter. Assigning null skips registration.
          RegisterCommandDestroyer((ICommand val) => PreviewCommand = val);
        }
        
        // The comparison is by reference, so assigning the command already held does nothing
        // beyond the registration above.
        if (m_PreviewCommand != value)
        {
          // The old command is disposed only after the field holds the new one and listeners have
          // been told. A binding that re-reads PreviewCommand on the notification therefore gets
          // the new command, not a disposed one.
          var disposeValue = m_PreviewCommand;
          m_PreviewCommand = value;
          RaisePropertyChanged("PreviewCommand");
          // The as-check lets commands that do not implement IDisposable, and a null old value,
          // simply be dropped without being disposed.
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// Occurs when a [OKNew] command is fired.
    /// </summary>
    [DisplayName("OKNew")]
    public ICommand OKNewCommand
    {
      get { return  m_OKNewCommand; }
      private set
      {
        if (null != value)
        {
          // Same register, compare, swap, notify and dispose order as PreviewCommand. Only the
          // backing field and the raised name differ.
          RegisterCommandDestroyer((ICommand val) => OKNewCommand = val);
        }
        
        if (m_OKNewCommand != value)
        {
          var disposeValue = m_OKNewCommand;
          m_OKNewCommand = value;
          RaisePropertyChanged("OKNewCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// Occurs when a [OKRegen] command is fired.
    /// </summary>
    [DisplayName("OKRegen")]
    public ICommand OKRegenCommand
    {
      get { return  m_OKRegenCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => OKRegenCommand = val);
        }
        
        if (m_OKRegenCommand != value)
        {
          var disposeValue = m_OKRegenCommand;
          m_OKRegenCommand = value;
          RaisePropertyChanged("OKRegenCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// This command is a DelegateCommand&lt;int&gt; whose parameter goes to
    /// OnSetOperationTypeCommand; its setter keeps the same order as PreviewCommand's.
    /// </summary>
    [DisplayName("SetOperationType")]
    public ICommand SetOperationTypeCommand
    {
      get { return  m_SetOperationTypeCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => SetOperationTypeCommand = val);
        }
        
        if (m_SetOperationTypeCommand != value)
        {
          var disposeValue = m_SetOperationTypeCommand;
          m_SetOperationTypeCommand = value;
          RaisePropertyChanged("SetOperationTypeCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("SelectTargetBody")]
    public ICommand SelectTargetBodyCommand
    {
      get { return  m_SelectTargetBodyCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => SelectTargetBodyCommand = val);
        }
        
        if (m_SelectTargetBodyCommand != value)
        {
          var disposeValue = m_SelectTargetBodyCommand;
          m_SelectTargetBodyCommand = value;
          RaisePropertyChanged("SelectTargetBodyCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// RemoveChainCommand, AddChainsCommand and RechainAllCommand act on the main chain list, and
    /// three matching EndProfile commands below act on the end-profile list. All six only forward
    /// to the native model.
    /// </summary>
    [DisplayName("RemoveChain")]
    public ICommand RemoveChainCommand
    {
      get { return  m_RemoveChainCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => RemoveChainCommand = val);
        }
        
        if (m_RemoveChainCommand != value)
        {
          var disposeValue = m_RemoveChainCommand;
          m_RemoveChainCommand = value;
          RaisePropertyChanged("RemoveChainCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("AddChains")]
    public ICommand AddChainsCommand
    {
      get { return  m_AddChainsCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => AddChainsCommand = val);
        }
        
        if (m_AddChainsCommand != value)
        {
          var disposeValue = m_AddChainsCommand;
          m_AddChainsCommand = value;
          RaisePropertyChanged("AddChainsCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("RechainAll")]
    public ICommand RechainAllCommand
    {
      get { return  m_RechainAllCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => RechainAllCommand = val);
        }
        
        if (m_RechainAllCommand != value)
        {
          var disposeValue = m_RechainAllCommand;
          m_RechainAllCommand = value;
          RaisePropertyChanged("RechainAllCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("RemoveEndProfileChain")]
    public ICommand RemoveEndProfileChainCommand
    {
      get { return  m_RemoveEndProfileChainCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => RemoveEndProfileChainCommand = val);
        }
        
        if (m_RemoveEndProfileChainCommand != value)
        {
          var disposeValue = m_RemoveEndProfileChainCommand;
          m_RemoveEndProfileChainCommand = value;
          RaisePropertyChanged("RemoveEndProfileChainCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("AddEndProfileChains")]
    public ICommand AddEndProfileChainsCommand
    {
      get { return  m_AddEndProfileChainsCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => AddEndProfileChainsCommand = val);
        }
        
        if (m_AddEndProfileChainsCommand != value)
        {
          var disposeValue = m_AddEndProfileChainsCommand;
          m_AddEndProfileChainsCommand = value;
          RaisePropertyChanged("AddEndProfileChainsCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("RechainAllEndProfile")]
    public ICommand RechainAllEndProfileCommand
    {
      get { return  m_RechainAllEndProfileCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => RechainAllEndProfileCommand = val);
        }
        
        if (m_RechainAllEndProfileCommand != value)
        {
          var disposeValue = m_RechainAllEndProfileCommand;
          m_RechainAllEndProfileCommand = value;
          RaisePropertyChanged("RechainAllEndProfileCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("SelectAlongChain")]
    public ICommand SelectAlongChainCommand
    {
      get { return  m_SelectAlongChainCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => SelectAlongChainCommand = val);
        }
        
        if (m_SelectAlongChainCommand != value)
        {
          var disposeValue = m_SelectAlongChainCommand;
          m_SelectAlongChainCommand = value;
          RaisePropertyChanged("SelectAlongChainCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("SelectGuideChain")]
    public ICommand SelectGuideChainCommand
    {
      get { return  m_SelectGuideChainCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => SelectGuideChainCommand = val);
        }
        
        if (m_SelectGuideChainCommand != value)
        {
          var disposeValue = m_SelectGuideChainCommand;
          m_SelectGuideChainCommand = value;
          RaisePropertyChanged("SelectGuideChainCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("RemoveGuideChain")]
    public ICommand RemoveGuideChainCommand
    {
      get { return  m_RemoveGuideChainCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => RemoveGuideChainCommand = val);
        }
        
        if (m_RemoveGuideChainCommand != value)
        {
          var disposeValue = m_RemoveGuideChainCommand;
          m_RemoveGuideChainCommand = value;
          RaisePropertyChanged("RemoveGuideChainCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// The GotFocus/LostFocus commands come in pairs for the target body, along-chain and
    /// guide-chain name fields and for both lists. Each one only forwards the focus event to the
    /// native model.
    /// </summary>
    [DisplayName("TargetBodyNameGotFocus")]
    public ICommand TargetBodyNameGotFocusCommand
    {
      get { return  m_TargetBodyNameGotFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => TargetBodyNameGotFocusCommand = val);
        }
        
        if (m_TargetBodyNameGotFocusCommand != value)
        {
          var disposeValue = m_TargetBodyNameGotFocusCommand;
          m_TargetBodyNameGotFocusCommand = value;
          RaisePropertyChanged("TargetBodyNameGotFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("TargetBodyNameLostFocus")]
    public ICommand TargetBodyNameLostFocusCommand
    {
      get { return  m_TargetBodyNameLostFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => TargetBodyNameLostFocusCommand = val);
        }
        
        if (m_TargetBodyNameLostFocusCommand != value)
        {
          var disposeValue = m_TargetBodyNameLostFocusCommand;
          m_TargetBodyNameLostFocusCommand = value;
          RaisePropertyChanged("TargetBodyNameLostFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("AlongChainNameGotFocus")]
    public ICommand AlongChainNameGotFocusCommand
    {
      get { return  m_AlongChainNameGotFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => AlongChainNameGotFocusCommand = val);
        }
        
        if (m_AlongChainNameGotFocusCommand != value)
        {
          var disposeValue = m_AlongChainNameGotFocusCommand;
          m_AlongChainNameGotFocusCommand = value;
          RaisePropertyChanged("AlongChainNameGotFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("AlongChainNameLostFocus")]
    public ICommand AlongChainNameLostFocusCommand
    {
      get { return  m_AlongChainNameLostFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => AlongChainNameLostFocusCommand = val);
        }
        
        if (m_AlongChainNameLostFocusCommand != value)
        {
          var disposeValue = m_AlongChainNameLostFocusCommand;
          m_AlongChainNameLostFocusCommand = value;
          RaisePropertyChanged("AlongChainNameLostFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("GuideChainNameGotFocus")]
    public ICommand GuideChainNameGotFocusCommand
    {
      get { return  m_GuideChainNameGotFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => GuideChainNameGotFocusCommand = val);
        }
        
        if (m_GuideChainNameGotFocusCommand != value)
        {
          var disposeValue = m_GuideChainNameGotFocusCommand;
          m_GuideChainNameGotFocusCommand = value;
          RaisePropertyChanged("GuideChainNameGotFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("GuideChainNameLostFocus")]
    public ICommand GuideChainNameLostFocusCommand
    {
      get { return  m_GuideChainNameLostFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => GuideChainNameLostFocusCommand = val);
        }
        
        if (m_GuideChainNameLostFocusCommand != value)
        {
          var disposeValue = m_GuideChainNameLostFocusCommand;
          m_GuideChainNameLostFocusCommand = value;
          RaisePropertyChanged("GuideChainNameLostFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("ListGotFocus")]
    public ICommand ListGotFocusCommand
    {
      get { return  m_ListGotFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => ListGotFocusCommand = val);
        }
        
        if (m_ListGotFocusCommand != value)
        {
          var disposeValue = m_ListGotFocusCommand;
          m_ListGotFocusCommand = value;
          RaisePropertyChanged("ListGotFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("ListLostFocus")]
    public ICommand ListLostFocusCommand
    {
      get { return  m_ListLostFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => ListLostFocusCommand = val);
        }
        
        if (m_ListLostFocusCommand != value)
        {
          var disposeValue = m_ListLostFocusCommand;
          m_ListLostFocusCommand = value;
          RaisePropertyChanged("ListLostFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("EndProfileListGotFocus")]
    public ICommand EndProfileListGotFocusCommand
    {
      get { return  m_EndProfileListGotFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => EndProfileListGotFocusCommand = val);
        }
        
        if (m_EndProfileListGotFocusCommand != value)
        {
          var disposeValue = m_EndProfileListGotFocusCommand;
          m_EndProfileListGotFocusCommand = value;
          RaisePropertyChanged("EndProfileListGotFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    [DisplayName("EndProfileListLostFocus")]
    public ICommand EndProfileListLostFocusCommand
    {
      get { return  m_EndProfileListLostFocusCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => EndProfileListLostFocusCommand = val);
        }
        
        if (m_EndProfileListLostFocusCommand != value)
        {
          var disposeValue = m_EndProfileListLostFocusCommand;
          m_EndProfileListLostFocusCommand = value;
          RaisePropertyChanged("EndProfileListLostFocusCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// The int parameter is written into Alignment.Value by OnSetAlignmentCommand.
    /// </summary>
    [DisplayName("SetAlignment")]
    public ICommand SetAlignmentCommand
    {
      get { return  m_SetAlignmentCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => SetAlignmentCommand = val);
        }
        
        if (m_SetAlignmentCommand != value)
        {
          var disposeValue = m_SetAlignmentCommand;
          m_SetAlignmentCommand = value;
          RaisePropertyChanged("SetAlignmentCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// A string parameter is parsed as a LockMethod by OnSetLockDirectionByCommand; a name that
    /// does not parse throws from Enum.Parse before any state changes.
    /// </summary>
    [DisplayName("SetLockDirectionBy")]
    public ICommand SetLockDirectionByCommand
    {
      get { return  m_SetLockDirectionByCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => SetLockDirectionByCommand = val);
        }
        
        if (m_SetLockDirectionByCommand != value)
        {
          var disposeValue = m_SetLockDirectionByCommand;
          m_SetLockDirectionByCommand = value;
          RaisePropertyChanged("SetLockDirectionByCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// A string parameter is parsed as a TwistSection by OnSetSectionToTwistCommand, which goes
    /// through SectionToTwist and so may turn twist on.
    /// </summary>
    [DisplayName("SetSectionToTwist")]
    public ICommand SetSectionToTwistCommand
    {
      get { return  m_SetSectionToTwistCommand; }
      private set
      {
        if (null != value)
        {
          RegisterCommandDestroyer((ICommand val) => SetSectionToTwistCommand = val);
        }
        
        if (m_SetSectionToTwistCommand != value)
        {
          var disposeValue = m_SetSectionToTwistCommand;
          m_SetSectionToTwistCommand = value;
          RaisePropertyChanged("SetSectionToTwistCommand");
          if (null != disposeValue as IDisposable)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
      
    /// <summary>
    /// The holder setters keep the command setters' order but register through RegisterDestroyer.
    /// They dispose the old holder with a direct cast rather than an as-check, which requires the
    /// replaced value to implement IDisposable.
    /// </summary>
    public EditableBoolViewModel Preview
    {
      get { return m_Preview; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableBoolViewModel val) => Preview = val); 
        }
        
        if (m_Preview != value)
        {
          var disposeValue = m_Preview;
          m_Preview = value;
          RaisePropertyChanged("Preview");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    public EditableStringViewModel TargetBodyName
    {
      get { return m_TargetBodyName; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableStringViewModel val) => TargetBodyName = val); 
        }
        
        if (m_TargetBodyName != value)
        {
          var disposeValue = m_TargetBodyName;
          m_TargetBodyName = value;
          RaisePropertyChanged("TargetBodyName");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    public EditableBoolViewModel CreateASingleOperation
    {
      get { return m_CreateASingleOperation; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableBoolViewModel val) => CreateASingleOperation = val); 
        }
        
        if (m_CreateASingleOperation != value)
        {
          var disposeValue = m_CreateASingleOperation;
          m_CreateASingleOperation = value;
          RaisePropertyChanged("CreateASingleOperation");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    public EditableStringViewModel Name
    {
      get { return m_Name; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableStringViewModel val) => Name = val); 
        }
        
        if (m_Name != value)
        {
          var disposeValue = m_Name;
          m_Name = value;
          RaisePropertyChanged("Name");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// Replacing this holder raises "Alignment" and so "EnableCutBoss", but a change to its Value
    /// does not, because no handler here watches this holder.
    /// </summary>
    public EditableIntViewModel Alignment
    {
      get { return m_Alignment; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableIntViewModel val) => Alignment = val); 
        }
        
        if (m_Alignment != value)
        {
          var disposeValue = m_Alignment;
          m_Alignment = value;
          RaisePropertyChanged("Alignment");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// Its Value packs the lock state read by IsDirectionLocked and LockDirectionBy: 0 means
    /// unlocked, and 3 means PathUsingGuideChain.
    /// </summary>
    public EditableIntViewModel DirectionLocking
    {
      get { return m_DirectionLocking; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableIntViewModel val) => DirectionLocking = val); 
        }
        
        if (m_DirectionLocking != value)
        {
          var disposeValue = m_DirectionLocking;
          m_DirectionLocking = value;
          RaisePropertyChanged("DirectionLocking");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// Its Value packs the twist state read by HasTwist and SectionToTwist: 0 means no twist, and 2
    /// means ProfileToEnd.
    /// </summary>
    public EditableIntViewModel TwistType
    {
      get { return m_TwistType; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableIntViewModel val) => TwistType = val); 
        }
        
        if (m_TwistType != value)
        {
          var disposeValue = m_TwistType;
          m_TwistType = value;
          RaisePropertyChanged("TwistType");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    public EditableDoubleViewModel TwistAngle
    {
      get { return m_TwistAngle; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableDoubleViewModel val) => TwistAngle = val); 
        }
        
        if (m_TwistAngle != value)
        {
          var disposeValue = m_TwistAngle;
          m_TwistAngle = value;
          RaisePropertyChanged("TwistAngle");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    public EditableStringViewModel AlongChainName
    {
      get { return m_AlongChainName; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableStringViewModel val) => AlongChainName = val); 
        }
        
        if (m_AlongChainName != value)
        {
          var disposeValue = m_AlongChainName;
          m_AlongChainName = value;
          RaisePropertyChanged("AlongChainName");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    public EditableStringViewModel GuideChainName
    {
      get { return m_GuideChainName; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableStringViewModel val) => GuideChainName = val); 
        }
        
        if (m_GuideChainName != value)
        {
          var disposeValue = m_GuideChainName;
          m_GuideChainName = value;
          RaisePropertyChanged("GuideChainName");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    public EditableBoolViewModel DoNotCreateModelHistory
    {
      get { return m_DoNotCreateModelHistory; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((EditableBoolViewModel val) => DoNotCreateModelHistory = val); 
        }
        
        if (m_DoNotCreateModelHistory != value)
        {
          var disposeValue = m_DoNotCreateModelHistory;
          m_DoNotCreateModelHistory = value;
          RaisePropertyChanged("DoNotCreateModelHistory");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    public ChainReferenceViewModelCollection SolidChainReferences
    {
      get { return m_SolidChainReferences; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((ChainReferenceViewModelCollection val) => SolidChainReferences = val); 
        }
        
        if (m_SolidChainReferences != value)
        {
          var disposeValue = m_SolidChainReferences;
          m_SolidChainReferences = value;
          RaisePropertyChanged("SolidChainReferences");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// This collection is separate from SolidChainReferences and is replaced and disposed on its
    /// own through this setter.
    /// </summary>
    public ChainReferenceViewModelCollection SolidEndProfileChainReferences
    {
      get { return m_SolidEndProfileChainReferences; }
      private set
      {
        if (null != value)
        {
          RegisterDestroyer((ChainReferenceViewModelCollection val) => SolidEndProfileChainReferences = val); 
        }
        
        if (m_SolidEndProfileChainReferences != value)
        {
          var disposeValue = m_SolidEndProfileChainReferences;
          m_SolidEndProfileChainReferences = value;
          RaisePropertyChanged("SolidEndProfileChainReferences");
          if (null != disposeValue)
            ((IDisposable)disposeValue).Dispose();
        }
      }
    }
    
    /// <summary>
    /// The flag is derived from TwistType.Value on each read and is not stored anywhere.
    /// </summary>
    public bool HasTwist
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get 
      { 
        // Any nonzero Value counts as a twist, including numbers that name no TwistSection member.
        bool hasTwist = (TwistType.Value == 0) ? false : true;
        // Keeps this object reachable until this point, so it cannot be collected or finalized
        // while the holder is still in use within the call.
        GC.KeepAlive(this);
        return hasTwist;
      }
      // The bool crosses to native code as a single byte, as the getter's return does.
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        // With m_SectionToTwist = ProfileToEnd (2), true writes 2 and false writes 0. False leaves
        // the cache untouched, so a later true restores 2. If no section was ever cached, the
        // cache is 0, true writes 0 and HasTwist still reads false.
        TwistType.Value = (value == true) ? (int)m_SectionToTwist : 0;
        GC.KeepAlive(this);
      }
    }
    
    public TwistSection SectionToTwist
    {
      get
      {
        // The cache is refreshed only while twist is on, so it keeps the last active section after
        // twist is turned off.
        if (this.HasTwist)
        {
          // The cast checks no range: a Value of 7 yields TwistSection 7, and that number is then
          // cached.
          m_SectionToTwist = (TwistSection)TwistType.Value;
        }
        GC.KeepAlive(this);
        return m_SectionToTwist;
      }
      set
      {
        // The new value is compared with the cache, not with TwistType.Value. Setting the cached
        // section while twist is off (Value 0) writes nothing and keeps twist off. Setting a
        // different section, such as cache 1 and then StartToProfile, makes the cache and Value 3
        // and turns HasTwist true.
        if (value != m_SectionToTwist)
        {
          m_SectionToTwist = value;
          // Any "Value" change the holder reports reaches OnTwistValuePropertyChanged, which
          // raises "HasTwist" and "SectionToTwist".
          TwistType.Value = (int)value;
        }
        GC.KeepAlive(this);
      }
    }
    
    public bool IsDirectionLocked
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get 
      { 
        // Any nonzero DirectionLocking.Value counts as locked, even one that names no LockMethod
        // member.
        bool isDirectionLocked = (DirectionLocking.Value == 0) ? false : true;
        GC.KeepAlive(this);
        return isDirectionLocked;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        // With m_LockDirectionBy = Rotation (2), true writes 2 and false writes 0 while the cache
        // keeps 2. With the cache still at its default 0, true writes 0 and the flag stays false.
        DirectionLocking.Value = (value == true) ? (int)m_LockDirectionBy : 0;
        GC.KeepAlive(this);
      }
    }
    
    public LockMethod LockDirectionBy
    {
      get
      {
        // As with twist, the cache follows DirectionLocking.Value only while locked, so it keeps
        // the last method chosen while locked.
        if (this.IsDirectionLocked)
        {
          m_LockDirectionBy = (LockMethod)DirectionLocking.Value;
        }
        GC.KeepAlive(this);
        return m_LockDirectionBy;
      }
      set
      {
        // The value is compared with the cache, so re-selecting the cached method while unlocked
        // writes nothing. Choosing a different method writes its number and so also turns locking
        // on.
        if (value != m_LockDirectionBy)
        {
          m_LockDirectionBy = value;
          DirectionLocking.Value = (int)value;
        }
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// Occurs when a [SetOperationType] command is fired.
    /// </summary>
    private void OnSetOperationTypeCommand(int value)
    {
      // Set the parameter to the requested value
      this.OperationType = value;
    }
    
    /// <summary>
    /// Occurs when a [SetAlignment] command is fired.
    /// </summary>
    private void OnSetAlignmentCommand(int value)
    {
      // Set the parameter to the requested value
      this.Alignment.Value = value;
      // Only the Value inside the existing Alignment holder changes, so this class raises no
      // "Alignment" or "EnableCutBoss" notification here.
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Occurs when a [SetLockDirectionBy] command is fired.
    /// </summary>
    private void OnSetLockDirectionByCommand(string value)
    {
      // Set the parameter to the requested value
      this.LockDirectionBy = (LockMethod)Enum.Parse(typeof(LockMethod), value);
      // Enum.Parse above is case-sensitive and accepts a member name or a numeric string.
      // "Rotation" and "2" both yield Rotation, "9" yields the unnamed LockMethod 9, and an
      // unknown name throws ArgumentException before LockDirectionBy is set.
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Occurs when a [SetSectionToTwist] command is fired.
    /// </summary>
    private void OnSetSectionToTwistCommand(string value)
    {
      // Set the parameter to the requested value
      this.SectionToTwist = (TwistSection)Enum.Parse(typeof(TwistSection), value);
      // Enum.Parse above follows the same parsing rules. Because the result goes through
      // SectionToTwist, choosing a section other than the cached one also switches twist on.
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Subscribed in the constructor to the TwistType holder.
    /// </summary>
    private void OnTwistValuePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Other property names reported by the holder are ignored, so only Value changes refresh the
      // two derived properties.
      if (e.PropertyName == "Value")
      {
        // Both names are raised because a single Value write can change the flag, the mode or
        // both; for example, 0 to 2 turns twist on and selects ProfileToEnd.
        RaisePropertyChanged("HasTwist");
        RaisePropertyChanged("SectionToTwist");
      }
    }
    
    /// <summary>
    /// Subscribed in the constructor to the DirectionLocking holder.
    /// </summary>
    private void OnDirectionLockingValuePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "Value")
      {
        // A write from 0 to 1 turns locking on and selects PathAndDirection, so both derived names
        // are raised.
        RaisePropertyChanged("IsDirectionLocked");
        RaisePropertyChanged("LockDirectionBy");
      }
    }
    
    /// <summary>
    /// Detaches from whatever holders the two properties hold when it runs.
    /// </summary>
    private void UnhookValueChangedHandlers()
    {
      // The null checks let unhooking proceed when either property has already been set to null.
      if (null != DirectionLocking)
        DirectionLocking.PropertyChanged -= OnDirectionLockingValuePropertyChanged;
      if (null != TwistType)
        TwistType.PropertyChanged -= OnTwistValuePropertyChanged;
      GC.KeepAlive(this);
    }
    #endregion

    /// <summary>
    /// Backing field for OperationType; it starts at 0 until the command or the setter assigns it.
    /// </summary>
    private int m_OperationType;

    public int OperationType
    {
      get { return m_OperationType; }
      // The notification is raised on every assignment, even of an unchanged value, and because
      // "OperationType" is in the override's list it also raises "EnableCutBoss".
      set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
    }

    // Registers setting its property to null in the base's list of destroyers.
    private void RegisterDestroyer<T>(Action<T> setter) => RegisterPropertyDestroyer(setter);
  }
}
