/*
 * Extends DialogViewModelBase5 with the state of a dialog that works on a source and a target
 * body: commands that forward geometry selection, removal and focus events to the native manager,
 * two string-parameter commands that set the CreateResultBy and AlignBodiesBy enums, and child
 * view models for both bodies plus a collection of extra geometry references. The constructor
 * creates each command and child through its setter, which registers it with the base, commands in
 * the combined command destroyer and children in the property destroyer list. When the base
 * releases, those setters receive null, raise PropertyChanged and dispose the old values, so each
 * child's own Dispose runs before the manager handle is freed.
 */
namespace JalnoNor.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using MCCoreBase.Interop;
    using ManagedUI.Interop;
    using MCCoreBase.ViewModels.Entity;

    public partial class SolidsAlignToFaceManagerViewModel:DialogViewModelBase5
    {
        private bool m_IsDisposed = false;

        public unsafe SolidsAlignToFaceManagerViewModel(global::ISolidsAlignToFaceManager* pNativeModel) : base(pNativeModel)
        {
            // OKNewCommand makes the same native OnOKCommand call as the inherited OKCommand; only
            // the property name differs.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            // Both enum commands take their parameter as a string and parse it by member name, so
            // a binding must pass text such as "Copy" or "Parallel".
            EnumCreateResultByCommand = new ManagedUI.DelegateCommand<string>(value => OnEnumCreateResultByCommand(value));
            EnumAlignBodiesByCommand = new ManagedUI.DelegateCommand<string>(value => OnEnumAlignBodiesByCommand(value));
            // These take no parameter; each forwards to its own native manager call and sets no
            // property here.
            SelectGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectGeometryCommand());
            ReselectGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectGeometryCommand());
            RemoveGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveGeometryCommand());
            GeometryGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnGeometryGotFocusCommand());
            GeometryLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnGeometryLostFocusCommand());
            // The host hands over the two bodies' parameters and the geometry through members the
            // code never names: each starts empty, the bodies over a null native pointer.
            SourceBody = new SolidsAlignToFaceSolidParametersViewModel(null);
            TargetBody = new SolidsAlignToFaceSolidParametersViewModel(null);
            // Created empty; like the two bodies, its setter adds it to the base's property
            // destroyer list, so it is disposed on release.
            AdditionalGeometryReferences = new EntityReferenceViewModelCollection();
        }

        /// <summary>
        /// Values are matched by name in OnEnumAlignBodiesByCommand; Enum.Parse also accepts digit
        /// strings, so "1" gives Perpendicular and an out-of-range digit such as "7" yields an
        /// undefined value rather than an exception.
        /// </summary>
        public enum AlignmentMode
        {
            Coincident = 0,

            Perpendicular = 1,

            Parallel = 2
        }
        /// <summary>
        /// Move is 0, so CreateResultBy starts as Move until a command or the setter changes it;
        /// "Copy" or "1" parses to Copy.
        /// </summary>
        public enum ResultMethod
        {
            Move = 0,

            Copy = 1
        }

        /// <summary>
        /// DisplayName supplies the shortened name that descriptor-based UI such as a property grid
        /// shows; binding still uses the property name.
        /// </summary>
        [DisplayName("OKNew")]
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
                    // The command setters in this type follow the inherited pattern: registration
                    // on non-null values, then a reference check, notification, and disposal of
                    // the replaced command.
                    RegisterCommandDestroyer(p => this.OKNewCommand = p);
                }
                var oldValue = m_OKNewCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_OKNewCommand = null;

        [DisplayName("EnumCreateResultBy")]
        public ICommand EnumCreateResultByCommand
        {
            get
            {
                return m_EnumCreateResultByCommand;
            }
            private set
            {

                if (value != null)
                {
                    // DelegateCommand<string> is stored as a plain ICommand, so the same
                    // Action<ICommand> destroyer can null it.
                    RegisterCommandDestroyer(p => this.EnumCreateResultByCommand = p);
                }
                var oldValue = m_EnumCreateResultByCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_EnumCreateResultByCommand = value;
                    RaisePropertyChanged("EnumCreateResultByCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_EnumCreateResultByCommand = null;

        [DisplayName("EnumAlignBodiesBy")]
        public ICommand EnumAlignBodiesByCommand
        {
            get
            {
                return m_EnumAlignBodiesByCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.EnumAlignBodiesByCommand = p);
                }
                var oldValue = m_EnumAlignBodiesByCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_EnumAlignBodiesByCommand = value;
                    RaisePropertyChanged("EnumAlignBodiesByCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_EnumAlignBodiesByCommand = null;

        [DisplayName("SelectGeometry")]
        public ICommand SelectGeometryCommand
        {
            get
            {
                return m_SelectGeometryCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.SelectGeometryCommand = p);
                }
                var oldValue = m_SelectGeometryCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SelectGeometryCommand = value;
                    RaisePropertyChanged("SelectGeometryCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_SelectGeometryCommand = null;

        [DisplayName("ReselectGeometry")]
        public ICommand ReselectGeometryCommand
        {
            get
            {
                return m_ReselectGeometryCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.ReselectGeometryCommand = p);
                }
                var oldValue = m_ReselectGeometryCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_ReselectGeometryCommand = value;
                    RaisePropertyChanged("ReselectGeometryCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_ReselectGeometryCommand = null;

        [DisplayName("RemoveGeometry")]
        public ICommand RemoveGeometryCommand
        {
            get
            {
                return m_RemoveGeometryCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.RemoveGeometryCommand = p);
                }
                var oldValue = m_RemoveGeometryCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_RemoveGeometryCommand = value;
                    RaisePropertyChanged("RemoveGeometryCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_RemoveGeometryCommand = null;

        [DisplayName("GeometryGotFocus")]
        public ICommand GeometryGotFocusCommand
        {
            get
            {
                return m_GeometryGotFocusCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.GeometryGotFocusCommand = p);
                }
                var oldValue = m_GeometryGotFocusCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_GeometryGotFocusCommand = value;
                    RaisePropertyChanged("GeometryGotFocusCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_GeometryGotFocusCommand = null;

        [DisplayName("GeometryLostFocus")]
        public ICommand GeometryLostFocusCommand
        {
            get
            {
                return m_GeometryLostFocusCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.GeometryLostFocusCommand = p);
                }
                var oldValue = m_GeometryLostFocusCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_GeometryLostFocusCommand = value;
                    RaisePropertyChanged("GeometryLostFocusCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_GeometryLostFocusCommand = null;

        public SolidsAlignToFaceSolidParametersViewModel SourceBody
        {
            get
            {
                return m_SourceBody;
            }
            private set
            {

                if (value != null)
                {
                    // Children go into the base's List<Delegate> instead of the command delegate
                    // because their setters take a different parameter type; the base calls them
                    // through DynamicInvoke with one null argument.
                    RegisterSolidParametersDestroyer(p => this.SourceBody = p);
                }
                var oldValue = m_SourceBody;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_SourceBody = value;
                    RaisePropertyChanged("SourceBody");
                    // Disposing the replaced child runs its Dispose(true), which nulls and
                    // disposes its name fields and disposes its native handles; on release the old
                    // value here is the child created in the constructor.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private SolidsAlignToFaceSolidParametersViewModel m_SourceBody = default;

        public SolidsAlignToFaceSolidParametersViewModel TargetBody
        {
            get
            {
                return m_TargetBody;
            }
            private set
            {

                if (value != null)
                {
                    // TargetBody registers a separate entry after SourceBody, so release nulls the
                    // two bodies independently and in that order.
                    RegisterSolidParametersDestroyer(p => this.TargetBody = p);
                }
                var oldValue = m_TargetBody;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_TargetBody = value;
                    RaisePropertyChanged("TargetBody");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private SolidsAlignToFaceSolidParametersViewModel m_TargetBody = default;

        public EntityReferenceViewModelCollection AdditionalGeometryReferences
        {
            get
            {
                return m_AdditionalGeometryReferences;
            }
            private set
            {

                if (value != null)
                {
                    RegisterEntityReferencesDestroyer(p => this.AdditionalGeometryReferences = p);
                }
                var oldValue = m_AdditionalGeometryReferences;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_AdditionalGeometryReferences = value;
                    RaisePropertyChanged("AdditionalGeometryReferences");
                    // On the constructor's first assignment there is no old collection, so nothing
                    // is disposed.
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private EntityReferenceViewModelCollection m_AdditionalGeometryReferences = default;

        private void OnEnumCreateResultByCommand(string value)
        {
            // Enum.Parse here is case-sensitive: "copy" throws ArgumentException and a null value
            // throws ArgumentNullException, and nothing here catches either. A match goes through
            // the CreateResultBy setter, so "Copy" sets 1 and raises PropertyChanged.
            CreateResultBy = (ResultMethod)System.Enum.Parse(typeof(ResultMethod), value);
            GC.KeepAlive(this);
        }

        private void OnEnumAlignBodiesByCommand(string value)
        {
            // Same parsing for AlignBodiesBy: "Parallel" and "2" both give value 2.
            AlignBodiesBy = (AlignmentMode)System.Enum.Parse(typeof(AlignmentMode), value);
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
        {
            // Release work is in the base; calling it from finally means it still runs if the
            // local step throws.
            if (bDisposing)
            {
                try
                {
                    // The flag only records that disposal began; base.Dispose(true) runs again on
                    // every call.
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
                // The false path does no work here, and the base ignores false as well, so no
                // native state is touched.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void InternalRelease()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void InternalFinalize()
        {
        }

        private ResultMethod m_CreateResultBy;

        public ResultMethod CreateResultBy
        {
            get { return m_CreateResultBy; }
            // Unlike the command and child setters, this one compares nothing and raises
            // PropertyChanged on every assignment, including an unchanged value.
            set { m_CreateResultBy = value; RaisePropertyChanged("CreateResultBy"); }
        }

        /// <summary>
        /// Starts as Coincident (0) until EnumAlignBodiesByCommand or the setter assigns it.
        /// </summary>
        private AlignmentMode m_AlignBodiesBy;

        public AlignmentMode AlignBodiesBy
        {
            get { return m_AlignBodiesBy; }
            // Same unconditional notification as CreateResultBy.
            set { m_AlignBodiesBy = value; RaisePropertyChanged("AlignBodiesBy"); }
        }
    }
}
