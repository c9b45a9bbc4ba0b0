/*
 * A dialog view model that wraps a native manager pointer handed to its base class. The
 * constructor creates the commands, the nested edge-method view model and five editable booleans.
 * It registers one destroy method per property, so the base Dispose(true) clears and disposes each
 * of them in registration order. Grow, step and type methods are enum properties. The
 * RaisePropertyChanged override derives the UseGrowMethod and UseStepMethod switches from them,
 * and those switches' setters write back, remembering the last choice so that turning a switch off
 * and on restores it. Three string commands from the view parse member names into these enums.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;

namespace JalnoNor.ViewModels
{
   public partial class SolidsPushPullManagerViewModel : DialogViewModel2
   {
      #region Class EditableEdgeMethodViewModel Declaration

      /// <summary>
      /// Hands a native editable edge-method pointer to AssignableEdgeMethodViewModel and adds only
      /// its own disposal flag.
      /// </summary>
      public class EditableEdgeMethodViewModel : AssignableEdgeMethodViewModel
      {
         private bool m_IsDisposed = false;

         public unsafe EditableEdgeMethodViewModel(ISolidsPushPullManager.IEditableEdgeMethod* pNativeModel)
            : base(pNativeModel)
         {
         }

         /// <summary>
         /// Marks itself, then always forwards to the base class in finally, so base cleanup runs
         /// even if marking throws. The false branch only forwards false.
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

      #endregion

      #region Properties Declarations

      private bool m_IsDisposed = false;
      /// <summary>
      /// Created with a null native pointer in the constructor and disposed by
      /// DestroyEdgeMethodUsingProperty.
      /// </summary>
      private EditableEdgeMethodViewModel m_EdgeMethodUsing = null;
      private ICommand m_OKNewCommand = null;
      private ICommand m_RevertModelCommand = null;
      private ICommand m_SelectCommand = null;
      private ICommand m_SetDefineGrowMethodByCommand = null;
      private ICommand m_SetDefineStepMethodByCommand = null;
      private ICommand m_SetDefineTypeMethodByCommand = null;
      /// <summary>
      /// Five editable booleans, each created in the constructor and released by its own destroyer.
      /// </summary>
      private EditableBoolViewModel m_MaintainFilletRadius = null;
      private EditableBoolViewModel m_DoChamfer = null;
      private EditableBoolViewModel m_SnapToAutoCursorPos = null;
      private EditableBoolViewModel m_RepairFaces = null;
      private EditableBoolViewModel m_MaintainSourceSurfaces = null;
      /// <summary>
      /// Mirror whether DefineGrowMethodBy and DefineStepMethodBy differ from None. The
      /// RaisePropertyChanged override keeps them in step.
      /// </summary>
      private bool m_UseGrowMethod = false;
      private bool m_UseStepMethod = false;
      /// <summary>
      /// Grow method saved when UseGrowMethod is switched off and restored when it is switched on.
      /// It starts as Auto.
      /// </summary>
      private GrowMethod m_PreviousGrowMethod = GrowMethod.Auto;
      /// <summary>
      /// Starts at All, so the first time UseStepMethod is switched on it selects All.
      /// </summary>
      private StepMethod m_PreviousStepMethod = StepMethod.All;

      #endregion

      #region Methods Declarations

      /// <summary>
      /// The native pointer goes to DialogViewModel2. The NativeModel used by the first three
      /// commands is read from that base class.
      /// </summary>
      public unsafe SolidsPushPullManagerViewModel(ISolidsPushPullManager* pNativeModel)
         : base(pNativeModel)
      {
         // OK, revert and select forward straight to the native model and change no managed state.
         m_OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
         m_RevertModelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRevertModelCommand());
         m_SelectCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectCommand());
         // These three take an enum member name as the command parameter and parse it in the
         // On…Command handlers.
         m_SetDefineGrowMethodByCommand = new ManagedUI.DelegateCommand<string>((value) => OnSetDefineGrowMethodByCommand(value));
         m_SetDefineStepMethodByCommand = new ManagedUI.DelegateCommand<string>((value) => OnSetDefineStepMethodByCommand(value));
         m_SetDefineTypeMethodByCommand = new ManagedUI.DelegateCommand<string>((value) => OnSetDefineTypeMethodByCommand(value));
         // The edge method is the host's nested editable value; it starts at its default.
         m_EdgeMethodUsing = new EditableEdgeMethodViewModel(null);
         m_MaintainFilletRadius = new EditableBoolViewModel();
         m_DoChamfer = new EditableBoolViewModel();
         m_SnapToAutoCursorPos = new EditableBoolViewModel();
         m_RepairFaces = new EditableBoolViewModel();
         m_MaintainSourceSurfaces = new EditableBoolViewModel();
         // Destroyers run during Dispose(true) in this registration order, because the base class
         // combines them into one multicast Action. Registering the same method twice adds it only
         // once.
         RegisterPropertyDestroyer(DestroyOKNewCommandProperty);
         RegisterPropertyDestroyer(DestroyRevertModelCommandProperty);
         RegisterPropertyDestroyer(DestroySelectCommandProperty);
         RegisterPropertyDestroyer(DestroySetDefineGrowMethodByCommandProperty);
         RegisterPropertyDestroyer(DestroySetDefineStepMethodByCommandProperty);
         RegisterPropertyDestroyer(DestroySetDefineTypeMethodByCommandProperty);
         RegisterPropertyDestroyer(DestroyEdgeMethodUsingProperty);
         RegisterPropertyDestroyer(DestroyMaintainFilletRadiusProperty);
         RegisterPropertyDestroyer(DestroyDoChamferProperty);
         RegisterPropertyDestroyer(DestroySnapToAutoCursorPosProperty);
         RegisterPropertyDestroyer(DestroyRepairFacesProperty);
         RegisterPropertyDestroyer(DestroyMaintainSourceSurfacesProperty);
      }

      /// <summary>
      /// m_IsDisposed is set only once, but base.Dispose(true) is reached on every call. It sits in
      /// finally so it runs even if marking throws.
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
      /// Runs the base notification first, then keeps the Use switches in sync. Raising
      /// UseGrowMethod or UseStepMethod re-enters this override, but those names match neither
      /// branch, so the recursion stops after one level. Example: setting DefineGrowMethodBy to
      /// Fixed raises DefineGrowMethodBy, sets m_UseGrowMethod to true and raises UseGrowMethod.
      /// </summary>
      public override void RaisePropertyChanged(string propertyName)
      {
         base.RaisePropertyChanged(propertyName);

         // The comparison is an exact string match against the literals the property setters pass.
         if (propertyName == "DefineGrowMethodBy")
         {
            // GrowMethod.None is 3, not 0, so the test uses the named member rather than the
            // default value.
            bool flag = DefineGrowMethodBy != GrowMethod.None;

            m_UseGrowMethod = flag;

            RaisePropertyChanged("UseGrowMethod");
         }
         else
            if (propertyName == "DefineStepMethodBy")
         {
            // StepMethod.None is 0, which is also the default of m_DefineStepMethodBy, so the step
            // switch starts as false and consistent.
            bool flag = (DefineStepMethodBy != StepMethod.None);

            m_UseStepMethod = flag;

            RaisePropertyChanged("UseStepMethod");
         }
      }
      #endregion

      #region Destroy Methods

      [DisplayName("EdgeMethodUsing")]
      public EditableEdgeMethodViewModel EdgeMethodUsing
      {
         get { return m_EdgeMethodUsing; }
      }
      /// <summary>
      /// Clears the field and notifies before disposing the nested view model, so bindings drop it
      /// first. A null field skips the Dispose call.
      /// </summary>
      private void DestroyEdgeMethodUsingProperty()
      {
          m_InPropertyDestroyer = true;
          EditableEdgeMethodViewModel value = m_EdgeMethodUsing;
          m_EdgeMethodUsing = null;
          RaisePropertyChanged("EdgeMethodUsing");
          if ((value != null))
          {
            value.Dispose();
          }
          GC.KeepAlive(this);
      }

      /// <summary>
      /// OKNewCommand Property
      /// </summary>
      [DisplayName("OKNewCommand")]
      public ICommand OKNewCommand
      {
         get { return m_OKNewCommand; }
      }
      private void DestroyOKNewCommandProperty()
      {
          m_InPropertyDestroyer = true;
          ICommand value = m_OKNewCommand;
          m_OKNewCommand = null;
          RaisePropertyChanged("OKNewCommand");
          // Command destroyers dispose the old command only when it implements IDisposable. The
          // edge-method and boolean destroyers call Dispose directly on their concrete types.
          IDisposable disposableValue = value as IDisposable;
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          GC.KeepAlive(this);
      }

      /// <summary>
      /// RevertModelCommand Property
      /// </summary>
      [DisplayName("RevertModelCommand")]
      public ICommand RevertModelCommand
      {
         get { return m_RevertModelCommand; }
      }
      private void DestroyRevertModelCommandProperty()
      {
          m_InPropertyDestroyer = true;
          ICommand value = m_RevertModelCommand;
          m_RevertModelCommand = null;
          RaisePropertyChanged("RevertModelCommand");
          IDisposable disposableValue = value as IDisposable;
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          GC.KeepAlive(this);
      }

      /// <summary>
      /// SelectCommand Property
      /// </summary>
      [DisplayName("SelectCommand")]
      public ICommand SelectCommand
      {
         get { return m_SelectCommand; }
      }
      private void DestroySelectCommandProperty()
      {
          m_InPropertyDestroyer = true;
          ICommand value = m_SelectCommand;
          m_SelectCommand = null;
          RaisePropertyChanged("SelectCommand");
          IDisposable disposableValue = value as IDisposable;
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          GC.KeepAlive(this);
      }

      /// <summary>
      /// SetDefineGrowMethodByCommand Property
      /// </summary>
      [DisplayName("SetDefineGrowMethodByCommand")]
      public ICommand SetDefineGrowMethodByCommand
      {
         get { return m_SetDefineGrowMethodByCommand; }
      }
      private void DestroySetDefineGrowMethodByCommandProperty()
      {
          m_InPropertyDestroyer = true;
          ICommand value = m_SetDefineGrowMethodByCommand;
          m_SetDefineGrowMethodByCommand = null;
          RaisePropertyChanged("SetDefineGrowMethodByCommand");
          IDisposable disposableValue = value as IDisposable;
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          GC.KeepAlive(this);
      }

      /// <summary>
      /// SetDefineStepMethodByCommand Property
      /// </summary>
      [DisplayName("SetDefineStepMethodByCommand")]
      public ICommand SetDefineStepMethodByCommand
      {
         get { return m_SetDefineStepMethodByCommand; }
      }
      private void DestroySetDefineStepMethodByCommandProperty()
      {
          m_InPropertyDestroyer = true;
          ICommand value = m_SetDefineStepMethodByCommand;
          m_SetDefineStepMethodByCommand = null;
          RaisePropertyChanged("SetDefineStepMethodByCommand");
          IDisposable disposableValue = value as IDisposable;
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          GC.KeepAlive(this);
      }

      /// <summary>
      /// SetDefineTypeMethodByCommand Property
      /// </summary>
      [DisplayName("SetDefineTypeMethodByCommand")]
      public ICommand SetDefineTypeMethodByCommand
      {
         get { return m_SetDefineTypeMethodByCommand; }
      }
      private void DestroySetDefineTypeMethodByCommandProperty()
      {
          m_InPropertyDestroyer = true;
          ICommand value = m_SetDefineTypeMethodByCommand;
          m_SetDefineTypeMethodByCommand = null;
          RaisePropertyChanged("SetDefineTypeMethodByCommand");
          IDisposable disposableValue = value as IDisposable;
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          GC.KeepAlive(this);
      }
      [DisplayName("MaintainFilletRadius")]
      public EditableBoolViewModel MaintainFilletRadius
      {
         get { return m_MaintainFilletRadius; }
      }
      /// <summary>
      /// Same order as the other destroyers: take the value, null the field, notify, then dispose
      /// the old value.
      /// </summary>
      private void DestroyMaintainFilletRadiusProperty()
      {
          m_InPropertyDestroyer = true;
          EditableBoolViewModel value = m_MaintainFilletRadius;
          m_MaintainFilletRadius = null;
          RaisePropertyChanged("MaintainFilletRadius");
          if ((value != null))
          {
            value.Dispose();
          }
          GC.KeepAlive(this);
      }
      [DisplayName("DoChamfer")]
      public EditableBoolViewModel DoChamfer
      {
         get { return m_DoChamfer; }
      }
      private void DestroyDoChamferProperty()
      {
          m_InPropertyDestroyer = true;
          EditableBoolViewModel value = m_DoChamfer;
          m_DoChamfer = null;
          RaisePropertyChanged("DoChamfer");
          if ((value != null))
          {
            value.Dispose();
          }
          GC.KeepAlive(this);
      }
      [DisplayName("SnapToAutoCursorPos")]
      public EditableBoolViewModel SnapToAutoCursorPos
      {
         get { return m_SnapToAutoCursorPos; }
      }
      private void DestroySnapToAutoCursorPosProperty()
      {
          m_InPropertyDestroyer = true;
          EditableBoolViewModel value = m_SnapToAutoCursorPos;
          m_SnapToAutoCursorPos = null;
          RaisePropertyChanged("SnapToAutoCursorPos");
          if ((value != null))
          {
            value.Dispose();
          }
          GC.KeepAlive(this);
      }
      [DisplayName("RepairFaces")]
      public EditableBoolViewModel RepairFaces
      {
         get { return m_RepairFaces; }
      }
      private void DestroyRepairFacesProperty()
      {
          m_InPropertyDestroyer = true;
          EditableBoolViewModel value = m_RepairFaces;
          m_RepairFaces = null;
          RaisePropertyChanged("RepairFaces");
          if ((value != null))
          {
            value.Dispose();
          }
          GC.KeepAlive(this);
      }
      [DisplayName("MaintainSourceSurfaces")]
      public EditableBoolViewModel MaintainSourceSurfaces
      {
         get { return m_MaintainSourceSurfaces; }
      }
      private void DestroyMaintainSourceSurfacesProperty()
      {
          m_InPropertyDestroyer = true;
          EditableBoolViewModel value = m_MaintainSourceSurfaces;
          m_MaintainSourceSurfaces = null;
          RaisePropertyChanged("MaintainSourceSurfaces");
          if ((value != null))
          {
            value.Dispose();
          }
          GC.KeepAlive(this);
      }
      /// <summary>
      /// Setting this switch rewrites DefineGrowMethodBy. True restores m_PreviousGrowMethod, and
      /// false saves the current method and sets None. The DefineGrowMethodBy setter re-enters
      /// RaisePropertyChanged, which recomputes m_UseGrowMethod, so UseGrowMethod is raised twice
      /// per change. Example: with Moving selected, false stores Moving and sets None, and a later
      /// true sets Moving back.
      /// </summary>
      public bool UseGrowMethod
      {
         get { return m_UseGrowMethod; }
         set
         {
            // Assigning the current state does nothing, so no method is saved or restored.
            if (value!=m_UseGrowMethod)
            {
               m_UseGrowMethod = value;

               if (value)
               {
                  // If the restored method were None, the override would set m_UseGrowMethod back
                  // to false, so the switch follows the actual method.
                  DefineGrowMethodBy = m_PreviousGrowMethod;
               }
               else
               {
                  m_PreviousGrowMethod = DefineGrowMethodBy;

                  DefineGrowMethodBy = GrowMethod.None;
               }
               RaisePropertyChanged("UseGrowMethod");
            }
         }
      }
      /// <summary>
      /// Same save-and-restore scheme as UseGrowMethod, applied to step methods. The first
      /// switch-on restores All.
      /// </summary>
      public bool UseStepMethod
      {
         get { return m_UseStepMethod; }
         set
         {
            if (value!=m_UseStepMethod)
            {
               m_UseStepMethod = value;

               if (value)
               {
                  DefineStepMethodBy = m_PreviousStepMethod;
               }
               else
               {
                  m_PreviousStepMethod = DefineStepMethodBy;

                  DefineStepMethodBy = StepMethod.None;
               }
               RaisePropertyChanged("UseStepMethod");
            }
         }
      }
      
      //- Local Method Declarations -
      private void OnSetDefineGrowMethodByCommand(string value)
      {
          // Parses against the runtime type of the current value, which is GrowMethod. Enum.Parse
          // is case-sensitive here and also accepts numeric text, so "2" gives Fixed. It throws on
          // null or unknown names, which leaves the property unchanged. On success the setter
          // raises the change, and that updates UseGrowMethod.
          DefineGrowMethodBy = (GrowMethod)Enum.Parse(DefineGrowMethodBy.GetType(), value);
          GC.KeepAlive(this);
      }

      private void OnSetDefineStepMethodByCommand(string value)
      {
          // Parsing "None" also turns the step switch off through the RaisePropertyChanged
          // override.
          DefineStepMethodBy = (StepMethod)Enum.Parse(DefineStepMethodBy.GetType(), value);
          GC.KeepAlive(this);
      }

      private void OnSetDefineTypeMethodByCommand(string value)
      {
          // The type method has no derived switch, so this only sets and raises
          // DefineTypeMethodBy.
          DefineTypeMethodBy = (TypeMethod)Enum.Parse(DefineTypeMethodBy.GetType(), value);
          GC.KeepAlive(this);
      }
      /// <summary>
      /// The numeric values are fixed. None is 3 here but 0 in StepMethod, which decides what the
      /// unset backing fields mean.
      /// </summary>
      public enum GrowMethod {
        Auto = 0,
        Moving = 1,
        Fixed = 2,
        None = 3
      };
      public enum StepMethod {
        None = 0,
        All = 1,
        Site = 2,
        Pierce = 3
      };
      public enum TypeMethod {
        Move = 0,
        Copy = 1
      };
      public enum EdgeMethod {
        Fillet = 0,
        Chamfer = 1
      };

      #endregion

       /// <summary>
       /// An unset value is 0, which is GrowMethod.Auto, while m_UseGrowMethod starts as false.
       /// </summary>
       private GrowMethod m_DefineGrowMethodBy;

       public GrowMethod DefineGrowMethodBy
       {
           get { return m_DefineGrowMethodBy; }
           set
           {
               // Raises even when the value is unchanged, so every assignment re-runs the switch
               // sync in RaisePropertyChanged.
               m_DefineGrowMethodBy = value;
               RaisePropertyChanged("DefineGrowMethodBy");
           }
       }

       private StepMethod m_DefineStepMethodBy;

       public StepMethod DefineStepMethodBy
       {
           get { return m_DefineStepMethodBy; }
           set
           {
               m_DefineStepMethodBy = value;
               RaisePropertyChanged("DefineStepMethodBy");
           }
       }

       /// <summary>
       /// An unset value is 0, which is TypeMethod.Move.
       /// </summary>
       private TypeMethod m_DefineTypeMethodBy;

       public TypeMethod DefineTypeMethodBy
       {
           get { return m_DefineTypeMethodBy; }
           set
           {
               m_DefineTypeMethodBy = value;
               RaisePropertyChanged("DefineTypeMethodBy");
           }
       }
   }
}
