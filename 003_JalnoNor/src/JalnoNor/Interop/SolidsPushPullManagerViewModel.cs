/*
 * Backs a push-pull dialog with bindable commands, editable boolean options and enum choices for
 * grow, step, edge and type methods. Command and option setters follow one pattern: a non-null
 * value registers a destroyer through the base class, a changed reference is stored and announced,
 * and the old value is disposed. The UseGrowMethod and UseStepMethod flags stay in step with
 * DefineGrowMethodBy and DefineStepMethodBy through the RaisePropertyChanged override. Each flag
 * also remembers the last real method, so switching it back on restores that method. Dispose marks
 * this object disposed and then always hands on to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using JalnoNor.Interop;

namespace JalnoNor.Interop
{
    public partial class SolidsPushPullManagerViewModel : ViewModelBase2
    {
        /// <summary>
        /// Adds a disposed flag to AssignableEdgeMethodViewModel. Its Dispose sets the flag on the
        /// disposing path only and always calls the base.
        /// </summary>
        public class EditableEdgeMethodViewModel : AssignableEdgeMethodViewModel
        {
        #region Member Variables
            bool m_IsDisposed;
        #endregion

        #region Member Functions
            private void OnDispose()
            {
                if(!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }

            void OnPreRunBehaviorModel()
            {
            }
        #endregion

        #region IDisposable Overrides
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool A_0)
            {
                // Both branches call base.Dispose inside finally, so the base is released even if
                // the disposing branch throws. Only the disposing path sets the flag.
                if(A_0)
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
                        base.Dispose(A_0);
                    }
                }
                else
                {
                    try
                    {
                    }
                    finally 
                    {
                        base.Dispose(A_0);
                    }
                }
            }
        #endregion
        }
        private EditableEdgeMethodViewModel m_EdgeMethodUsing;
        private ICommand m_OKNewCommand;
        private ICommand m_RevertModelCommand;
        private ICommand m_SelectCommand;
        private ICommand m_SetDefineGrowMethodByCommand;
        private ICommand m_SetDefineStepMethodByCommand;
        private ICommand m_SetDefineTypeMethodByCommand;
        private EditableBoolViewModel m_MaintainFilletRadius;
        private EditableBoolViewModel m_DoChamfer;
        private EditableBoolViewModel m_SnapToAutoCursorPos;
        private EditableBoolViewModel m_RepairFaces;
        private EditableBoolViewModel m_MaintainSourceSurfaces;

        /// <summary>
        /// Set on the disposing path of Dispose.
        /// </summary>
        bool m_IsDisposed;
        #region Member Functions
        void OnDispose()
        {
            if(!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
            }

        void OnPreRunBehaviorModel()
        {
        }
        #endregion
        #region  Function Overrides
        /// <summary>
        /// Every call to RaisePropertyChanged on this object, including those from the setters
        /// below, comes through here, and the base notification always goes out first. A change to
        /// DefineGrowMethodBy recomputes m_UseGrowMethod directly, bypassing the UseGrowMethod
        /// setter and its save-and-restore step, and then announces UseGrowMethod. That nested call
        /// matches neither name and only reaches the base. Example: setting DefineGrowMethodBy to
        /// Fixed makes the flag true, and setting it to None makes it false.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            if (propertyName == "DefineGrowMethodBy")
            {
                m_UseGrowMethod = (DefineGrowMethodBy != GrowMethod.None);
                RaisePropertyChanged("UseGrowMethod");
            }
            else if (propertyName == "DefineStepMethodBy")
            {
                // StepMethod.None is the enum's first value, unlike GrowMethod.None, but the test
                // is the same: any other value counts as in use.
                m_UseStepMethod = (DefineStepMethodBy != StepMethod.None);
                RaisePropertyChanged("UseStepMethod");
            }
        }
        #endregion
        /// <summary>
        /// Replacing the edge-method view model announces the change and then disposes the old one,
        /// so this object owns whatever it is given. Setting the same reference again does nothing.
        /// </summary>
        public EditableEdgeMethodViewModel EdgeMethodUsing
        {
            get { return m_EdgeMethodUsing; }
          private  set
            {
                if(value != null)
                {
                    // If the registered setter is later called with null, it passes this check
                    // without registering again, clears the field and disposes the current value.
                    RegisterPropertyDestroyer(delegate(EditableEdgeMethodViewModel setter) { this.EdgeMethodUsing = setter; });
                }
                EditableEdgeMethodViewModel oldvals = m_EdgeMethodUsing;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_EdgeMethodUsing = value;
                    RaisePropertyChanged("EdgeMethodUsing");
                    if (null != oldvals)
                    {
                        oldvals.Dispose();
                    }
               }
            }
        }
        /// <summary>
        /// Same register, store, announce and dispose sequence as the other command properties. The
        /// old command is disposed only if it implements IDisposable, because ICommand has no
        /// Dispose.
        /// </summary>
        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get { return m_OKNewCommand; }
           private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(delegate(ICommand setter) { this.OKNewCommand = setter; });
                }
                ICommand oldvals = m_OKNewCommand;
                // The comparison is by reference, so assigning an equal but distinct command still
                // replaces and disposes the old one.
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    IDisposable oldDisposable = oldvals as IDisposable;
                    if (null != oldDisposable)
                    {
                        oldDisposable.Dispose();
                    }
               }
            }

        }
        [DisplayName("RevertModel")]
        public ICommand RevertModelCommand
        {
            get { return m_RevertModelCommand; }
           private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(delegate(ICommand setter) { this.RevertModelCommand = setter; });
                }
                ICommand oldvals = m_RevertModelCommand;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_RevertModelCommand = value;
                    RaisePropertyChanged("RevertModelCommand");
                    IDisposable oldDisposable = oldvals as IDisposable;
                    if (null != oldDisposable)
                    {
                        oldDisposable.Dispose();
                    }
               }
            }

        }
        [DisplayName("Select")]
        public ICommand SelectCommand
        {
            get { return m_SelectCommand; }
           private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(delegate(ICommand setter) { this.SelectCommand = setter; });
                }
                ICommand oldvals = m_SelectCommand;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_SelectCommand = value;
                    RaisePropertyChanged("SelectCommand");
                    IDisposable oldDisposable = oldvals as IDisposable;
                    if (null != oldDisposable)
                    {
                        oldDisposable.Dispose();
                    }
               }
            }

        }
        [DisplayName("SetDefineGrowMethodBy")]
        public ICommand SetDefineGrowMethodByCommand
        {
            get { return m_SetDefineGrowMethodByCommand; }
           private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(delegate(ICommand setter) { this.SetDefineGrowMethodByCommand = setter; });
                }
                ICommand oldvals = m_SetDefineGrowMethodByCommand;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_SetDefineGrowMethodByCommand = value;
                    RaisePropertyChanged("SetDefineGrowMethodByCommand");
                    IDisposable oldDisposable = oldvals as IDisposable;
                    if (null != oldDisposable)
                    {
                        oldDisposable.Dispose();
                    }
               }
            }

        }
        [DisplayName("SetDefineStepMethodBy")]
        public ICommand SetDefineStepMethodByCommand
        {
            get { return m_SetDefineStepMethodByCommand; }
           private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(delegate(ICommand setter) { this.SetDefineStepMethodByCommand = setter; });
                }
                ICommand oldvals = m_SetDefineStepMethodByCommand;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_SetDefineStepMethodByCommand = value;
                    RaisePropertyChanged("SetDefineStepMethodByCommand");
                    IDisposable oldDisposable = oldvals as IDisposable;
                    if (null != oldDisposable)
                    {
                        oldDisposable.Dispose();
                    }
               }
            }

        }
        [DisplayName("SetDefineTypeMethodBy")]
        public ICommand SetDefineTypeMethodByCommand
        {
            get { return m_SetDefineTypeMethodByCommand; }
           private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(delegate(ICommand setter) { this.SetDefineTypeMethodByCommand = setter; });
                }
                ICommand oldvals = m_SetDefineTypeMethodByCommand;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_SetDefineTypeMethodByCommand = value;
                    RaisePropertyChanged("SetDefineTypeMethodByCommand");
                    IDisposable oldDisposable = oldvals as IDisposable;
                    if (null != oldDisposable)
                    {
                        oldDisposable.Dispose();
                    }
               }
            }

        }
        /// <summary>
        /// The five EditableBoolViewModel options from here on share this shape. The typed field
        /// lets the old value be disposed directly, and a null assignment clears the option, raises
        /// its change and disposes what was there.
        /// </summary>
        public EditableBoolViewModel MaintainFilletRadius
        {
            get { return m_MaintainFilletRadius; }
           private set
            {
                if(value != null)
                {
                    RegisterPropertyDestroyer(delegate(EditableBoolViewModel setter) { this.MaintainFilletRadius = setter; });
                }
                EditableBoolViewModel oldvals = m_MaintainFilletRadius;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_MaintainFilletRadius = value;
                    RaisePropertyChanged("MaintainFilletRadius");
                    // A null old value, as on the first assignment, skips the dispose.
                    if (null != oldvals)
                    {
                        oldvals.Dispose();
                    }
               }
            }
        }
        public EditableBoolViewModel DoChamfer
        {
            get { return m_DoChamfer; }
         private   set
            {
                if(value != null)
                {
                    RegisterPropertyDestroyer(delegate(EditableBoolViewModel setter) { this.DoChamfer = setter; });
                }
                EditableBoolViewModel oldvals = m_DoChamfer;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_DoChamfer = value;
                    RaisePropertyChanged("DoChamfer");
                    if (null != oldvals)
                    {
                        oldvals.Dispose();
                    }
               }
            }
        }
        public EditableBoolViewModel SnapToAutoCursorPos
        {
            get { return m_SnapToAutoCursorPos; }
         private  set
            {
                if(value != null)
                {
                    RegisterPropertyDestroyer(delegate(EditableBoolViewModel setter) { this.SnapToAutoCursorPos = setter; });
                }
                EditableBoolViewModel oldvals = m_SnapToAutoCursorPos;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_SnapToAutoCursorPos = value;
                    RaisePropertyChanged("SnapToAutoCursorPos");
                    if (null != oldvals)
                    {
                        oldvals.Dispose();
                    }
               }
            }
        }
        public EditableBoolViewModel RepairFaces
        {
            get { return m_RepairFaces; }
          private  set
            {
                if(value != null)
                {
                    RegisterPropertyDestroyer(delegate(EditableBoolViewModel setter) { this.RepairFaces = setter; });
                }
                EditableBoolViewModel oldvals = m_RepairFaces;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_RepairFaces = value;
                    RaisePropertyChanged("RepairFaces");
                    if (null != oldvals)
                    {
                        oldvals.Dispose();
                    }
               }
            }
        }
        public EditableBoolViewModel MaintainSourceSurfaces
        {
            get { return m_MaintainSourceSurfaces; }
           private set
            {
                if(value != null)
                {
                    RegisterPropertyDestroyer(delegate(EditableBoolViewModel setter) { this.MaintainSourceSurfaces = setter; });
                }
                EditableBoolViewModel oldvals = m_MaintainSourceSurfaces;
                if (!object.ReferenceEquals(oldvals, value))
                {
                    m_MaintainSourceSurfaces = value;
                    RaisePropertyChanged("MaintainSourceSurfaces");
                    if (null != oldvals)
                    {
                        oldvals.Dispose();
                    }
               }
            }
        }
        /// <summary>
        /// Last grow method in use before UseGrowMethod was switched off. It starts at Auto, the
        /// enum's first value, so switching on with nothing saved selects Auto.
        /// </summary>
        private GrowMethod m_PreviousGrowMethod;
        /// <summary>
        /// Recomputed from DefineGrowMethodBy by the RaisePropertyChanged override whenever that
        /// property's setter runs. Before any such set it starts false.
        /// </summary>
        private bool m_UseGrowMethod;
        public bool UseGrowMethod
        {
            get { return m_UseGrowMethod; }
            // Trace for switching off with Moving selected: the flag becomes false and Moving is
            // saved. Writing None then makes the override recompute the flag (still false) and
            // raise UseGrowMethod, after which this setter raises it a second time. Switching on
            // writes the saved method back, and the override recomputes the flag as true. Setting
            // the value it already has does nothing.
            set
            {
                if (value != m_UseGrowMethod)
                {
                    m_UseGrowMethod = value;
                    if (value)
                    {
                        // If the saved value were None, the override would flip the flag straight
                        // back to false.
                        DefineGrowMethodBy = m_PreviousGrowMethod;
                    }
                    else
                    {
                        // The current method must be saved before it is overwritten with None, or
                        // switching back on would restore None.
                        m_PreviousGrowMethod = DefineGrowMethodBy;
                        DefineGrowMethodBy = GrowMethod.None;
                    }

                    RaisePropertyChanged("UseGrowMethod");
                }
            }
        }

        /// <summary>
        /// Works like the grow method, but starts at All, since None is what marks the step method
        /// as unused.
        /// </summary>
        private StepMethod m_PreviousStepMethod = StepMethod.All;
        /// <summary>
        /// Starts false, which agrees with DefineStepMethodBy's default of None.
        /// </summary>
        private bool m_UseStepMethod;
        /// <summary>
        /// Mirrors UseGrowMethod: switching off saves the current step method and writes None,
        /// switching on restores the saved one, and the override keeps m_UseStepMethod matching the
        /// result.
        /// </summary>
        public bool UseStepMethod
        {
            get { return m_UseStepMethod; }
            set
            {
                if (value != m_UseStepMethod)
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
        #region Behaviour Function

        /// <summary>
        /// Enum.Parse matches the string to a member name, case-sensitively. The property setter
        /// then raises the change and the override updates UseGrowMethod. For example, "Fixed"
        /// selects Fixed and sets the flag true, while "None" clears it. An unknown name throws
        /// ArgumentException and null throws ArgumentNullException, and in both cases the property
        /// is left unchanged.
        /// </summary>
        private void OnSetDefineGrowMethodByCommand(string value)
        {
            DefineGrowMethodBy = (GrowMethod)Enum.Parse(typeof(GrowMethod), value);
        }

        /// <summary>
        /// Same parsing rules. Here "None" switches the step method off, and "Pierce" turns it on.
        /// </summary>
        private void OnSetDefineStepMethodByCommand(string value)
        {
            DefineStepMethodBy = (StepMethod)Enum.Parse(typeof(StepMethod), value);
        }

        private void OnSetDefineTypeMethodByCommand(string value)
        {
            // TypeMethod has no None member and the override does not watch DefineTypeMethodBy, so
            // no flag changes here.
            DefineTypeMethodBy = (TypeMethod)Enum.Parse(typeof(TypeMethod), value);
        }
        #endregion
        #region Enum "GrowMethod"
        /// <summary>
        /// None is the last member here, so a default GrowMethod value is Auto, not None.
        /// </summary>
        public enum GrowMethod
        {
            Auto,
            Moving,
            Fixed,
            None,
        }
        #endregion
        #region Enum "StepMethod"
        /// <summary>
        /// None comes first, so a fresh DefineStepMethodBy reads None, which means the step method
        /// is off.
        /// </summary>
        public enum StepMethod
        {
            None,
            All,
            Site,
            Pierce,
        }
        #endregion
        #region Enum "EdgeMethod"
        public enum EdgeMethod
        {
            Fillet,
            Chamfer,
        }
        #endregion
        #region Enum "TypeMethod"
        public enum TypeMethod
        {
            Move,
            Copy,
        }
        #endregion
        #region IDisposable Overrides
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool A_0)
        {
            // On the disposing path the flag is set before the base is called. The finally makes
            // base.Dispose run on both paths even if the try block throws.
            if(A_0)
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
                    base.Dispose(A_0);
                }
            }
            else
            {
                try
                {
                }
                finally 
                {
                    base.Dispose(A_0);
                }
            }
        }
        #endregion

        private GrowMethod m_DefineGrowMethodBy;

        /// <summary>
        /// The setter stores and announces even when the value is unchanged, so every set triggers
        /// the override and a fresh UseGrowMethod notification.
        /// </summary>
        public GrowMethod DefineGrowMethodBy
        {
            get { return m_DefineGrowMethodBy; }
            set { m_DefineGrowMethodBy = value; RaisePropertyChanged("DefineGrowMethodBy"); }
        }

        private StepMethod m_DefineStepMethodBy;

        /// <summary>
        /// Same unconditional store-and-announce. Writing None here switches UseStepMethod off
        /// through the override.
        /// </summary>
        public StepMethod DefineStepMethodBy
        {
            get { return m_DefineStepMethodBy; }
            set { m_DefineStepMethodBy = value; RaisePropertyChanged("DefineStepMethodBy"); }
        }

        private TypeMethod m_DefineTypeMethodBy;

        /// <summary>
        /// No other property reacts to this one. Its default is Move, the first member.
        /// </summary>
        public TypeMethod DefineTypeMethodBy
        {
            get { return m_DefineTypeMethodBy; }
            set { m_DefineTypeMethodBy = value; RaisePropertyChanged("DefineTypeMethodBy"); }
        }
    }
}
