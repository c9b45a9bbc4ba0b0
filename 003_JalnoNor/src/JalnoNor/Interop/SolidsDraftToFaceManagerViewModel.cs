/*
 * Binds the solids draft-to-face tool to a native manager: twelve commands forward straight to
 * manager handlers, six editable values hold form state, and a collection view model holds the
 * selected solid entities. The constructor creates every command and value through private
 * setters, and each non-null assignment registers a destroyer lambda with the base class that
 * later assigns null. Assigning a different instance raises PropertyChanged for that name and only
 * then disposes the instance it replaced, so teardown runs through the same setters. Dispose marks
 * this object disposed and passes on to the base in both branches.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using JalnoNor.Interop;

namespace JalnoNor.Interop
{
    public class SolidsDraftToFaceManagerViewModel
        : NativeDialogCommandsViewModel
    {
        #region Private fields
        /// <summary>
        /// Records that the managed dispose has run; set on the first Dispose(true) and stays true.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Command backing fields; each is changed only through its private setter, so a replaced
        /// command gets disposed.
        /// </summary>
        private ICommand m_PreviewCommand;
        private ICommand m_OKNewCommand;
        private ICommand m_OKRegenCommand;
        private ICommand m_RemoveSolidEntityCommand;
        private ICommand m_AddSelectionCommand;
        private ICommand m_ReselectAllCommand;
        private ICommand m_ReverseCommand;
        private ICommand m_SelectFaceCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;
        private ICommand m_ReferenceFaceGotFocusCommand;
        private ICommand m_ReferenceFaceLostFocusCommand;

        /// <summary>
        /// Editable value backing fields; their setters dispose the previous instance whenever it
        /// is replaced, including when a destroyer assigns null.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_Preview;
        private ManagedUI.Interop.EditableBoolViewModel m_PropagateAlongTangencies;
        private ManagedUI.Interop.EditableStringViewModel m_Name;
        private ManagedUI.Interop.EditableStringViewModel m_ReferenceFaceName;
        private ManagedUI.Interop.EditableDoubleViewModel m_Angle;
        private ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
        /// <summary>
        /// Filled through the setter lambda passed to InitializeSolidEntityReferences in the
        /// constructor.
        /// </summary>
        private JalnoNor.Interop.SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
        #endregion

        #region Constructor/Destructor

        public unsafe SolidsDraftToFaceManagerViewModel(ISolidsDraftToFaceManager* pNativeModel)
            : base(pNativeModel)
        {
            // Each lambda reads NativeModel when the command executes, not when it is created.
            // OKNew forwards to OnOKCommand; the other commands forward to the handler of the same
            // name.
            PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveSolidEntityCommand());
            AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
            ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
            ReverseCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseCommand());
            SelectFaceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectFaceCommand());
            // The focus commands report got/lost focus for the list and for the reference-face
            // field to four separate manager handlers.
            ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            ReferenceFaceGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReferenceFaceGotFocusCommand());
            ReferenceFaceLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReferenceFaceLostFocusCommand());
            // The editable values are created with default constructors; this constructor sets
            // none of their contents.
            Preview = new ManagedUI.Interop.EditableBoolViewModel();
            PropagateAlongTangencies = new ManagedUI.Interop.EditableBoolViewModel();
            Name = new ManagedUI.Interop.EditableStringViewModel();
            ReferenceFaceName = new ManagedUI.Interop.EditableStringViewModel();
            Angle = new ManagedUI.Interop.EditableDoubleViewModel();
            DoNotCreateModelHistory = new ManagedUI.Interop.EditableBoolViewModel();
            // The host fills the selected solid entities.
            InitializeSolidEntityReferences((o) => SolidEntityReferences = o, null);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The first managed dispose flips m_IsDisposed. The finally makes base.Dispose run
            // even if that step throws, so the base teardown is not skipped.
            if (disposing)
            {
                // releases managed resources
                try
                {
                    if (!m_IsDisposed)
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
            {       // releases unmanaged resources
                // The unmanaged branch has no work of its own and only forwards to the base.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        } 
        #endregion

        #region Commands
        [DisplayName("Preview")]
		public ICommand PreviewCommand
		{
			get { return m_PreviewCommand; }
			private set
			{
				// Registers a lambda that assigns null back through this setter; when the base
				// invokes it, the current command is disposed below. A registration happens on
				// every non-null assignment, even of the same instance.
				if (value != null)
					RegisterCommandDestroyer((o) => PreviewCommand = null);

				// Reference comparison: assigning the current instance again neither raises the
				// event nor disposes anything.
				if (m_PreviewCommand != value)
				{
					ICommand old = m_PreviewCommand;
					m_PreviewCommand = value;
					// Worked case: the destroyer assigns null, m_PreviewCommand becomes null,
					// PropertyChanged("PreviewCommand") fires, and then the old DelegateCommand is
					// disposed if it implements IDisposable.
					RaisePropertyChanged("PreviewCommand");

					// The field is typed ICommand, so disposal happens only when the concrete
					// instance also implements IDisposable.
					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				// Keeps this object reachable until the setter returns.
				GC.KeepAlive(this);
			}
		}
		[DisplayName("OKNew")]
		public ICommand OKNewCommand
		{
			get { return m_OKNewCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => OKNewCommand = null);

				// Same replace-then-dispose order as PreviewCommand: field, then event, then
				// dispose of the old command.
				if (m_OKNewCommand != value)
				{
					ICommand old = m_OKNewCommand;
					m_OKNewCommand = value;
					RaisePropertyChanged("OKNewCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("OKRegen")]
		public ICommand OKRegenCommand
		{
			get { return m_OKRegenCommand; }
			private set
			{
				// Teardown sets OKRegenCommand to null through this lambda, which disposes the
				// DelegateCommand created in the constructor.
				if (value != null)
					RegisterCommandDestroyer((o) => OKRegenCommand = null);

				if (m_OKRegenCommand != value)
				{
					ICommand old = m_OKRegenCommand;
					m_OKRegenCommand = value;
					RaisePropertyChanged("OKRegenCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("RemoveSolidEntity")]
		public ICommand RemoveSolidEntityCommand
		{
			get { return m_RemoveSolidEntityCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => RemoveSolidEntityCommand = null);

				if (m_RemoveSolidEntityCommand != value)
				{
					ICommand old = m_RemoveSolidEntityCommand;
					m_RemoveSolidEntityCommand = value;
					RaisePropertyChanged("RemoveSolidEntityCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("AddSelection")]
		public ICommand AddSelectionCommand
		{
			get { return m_AddSelectionCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => AddSelectionCommand = null);

				if (m_AddSelectionCommand != value)
				{
					ICommand old = m_AddSelectionCommand;
					m_AddSelectionCommand = value;
					RaisePropertyChanged("AddSelectionCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("ReselectAll")]
		public ICommand ReselectAllCommand
		{
			get { return m_ReselectAllCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => ReselectAllCommand = null);

				if (m_ReselectAllCommand != value)
				{
					ICommand old = m_ReselectAllCommand;
					m_ReselectAllCommand = value;
					RaisePropertyChanged("ReselectAllCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("Reverse")]
		public ICommand ReverseCommand
		{
			get { return m_ReverseCommand; }
			private set
			{
				// Registered like the other commands, so the base's single destroyer call nulls
				// this one together with the rest.
				if (value != null)
					RegisterCommandDestroyer((o) => ReverseCommand = null);

				if (m_ReverseCommand != value)
				{
					ICommand old = m_ReverseCommand;
					m_ReverseCommand = value;
					RaisePropertyChanged("ReverseCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("SelectFace")]
		public ICommand SelectFaceCommand
		{
			get { return m_SelectFaceCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => SelectFaceCommand = null);

				if (m_SelectFaceCommand != value)
				{
					ICommand old = m_SelectFaceCommand;
					m_SelectFaceCommand = value;
					RaisePropertyChanged("SelectFaceCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("ListGotFocus")]
		public ICommand ListGotFocusCommand
		{
			get { return m_ListGotFocusCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => ListGotFocusCommand = null);

				// Each focus command is replaced independently; changing one never touches its
				// got/lost partner.
				if (m_ListGotFocusCommand != value)
				{
					ICommand old = m_ListGotFocusCommand;
					m_ListGotFocusCommand = value;
					RaisePropertyChanged("ListGotFocusCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("ListLostFocus")]
		public ICommand ListLostFocusCommand
		{
			get { return m_ListLostFocusCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => ListLostFocusCommand = null);

				if (m_ListLostFocusCommand != value)
				{
					ICommand old = m_ListLostFocusCommand;
					m_ListLostFocusCommand = value;
					RaisePropertyChanged("ListLostFocusCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("ReferenceFaceGotFocus")]
		public ICommand ReferenceFaceGotFocusCommand
		{
			get { return m_ReferenceFaceGotFocusCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => ReferenceFaceGotFocusCommand = null);

				if (m_ReferenceFaceGotFocusCommand != value)
				{
					ICommand old = m_ReferenceFaceGotFocusCommand;
					m_ReferenceFaceGotFocusCommand = value;
					RaisePropertyChanged("ReferenceFaceGotFocusCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		[DisplayName("ReferenceFaceLostFocus")]
		public ICommand ReferenceFaceLostFocusCommand
		{
			get { return m_ReferenceFaceLostFocusCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((o) => ReferenceFaceLostFocusCommand = null);

				if (m_ReferenceFaceLostFocusCommand != value)
				{
					ICommand old = m_ReferenceFaceLostFocusCommand;
					m_ReferenceFaceLostFocusCommand = value;
					RaisePropertyChanged("ReferenceFaceLostFocusCommand");

					IDisposable d = old as IDisposable;
					if (d != null)
						d.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region Properties
        /// <summary>
        /// Unlike the commands, old is typed as the editable view model, so it is disposed directly
        /// without an IDisposable check.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel Preview
        {
            get { return m_Preview; }
            private set
            {
				// Preview, PropagateAlongTangencies and DoNotCreateModelHistory all register
				// through RegisterPreviewDestroyer; the lambda assigns null, which disposes the
				// current instance below.
				if (value != null)
					RegisterPreviewDestroyer((o) => Preview = null);
                // Reference comparison; reassigning the same instance skips both the event and the
                // dispose.
                if (m_Preview != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel old = m_Preview;
                    m_Preview = value;
                    // Raised before the old instance is disposed, so bindings move to the new
                    // object first.
                    RaisePropertyChanged("Preview");
                    if (old != null)
                            old.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel PropagateAlongTangencies
        {
            get { return m_PropagateAlongTangencies; }
            private set
            {
				if (value != null)
					RegisterPreviewDestroyer((o) => PropagateAlongTangencies = null);
                if (m_PropagateAlongTangencies != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel old = m_PropagateAlongTangencies;
                    m_PropagateAlongTangencies = value;
                    RaisePropertyChanged("PropagateAlongTangencies");
                    if (old != null)
                            old.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableStringViewModel Name
        {
            get { return m_Name; }
            private set
            {
				// Name and ReferenceFaceName both register through RegisterNameDestroyer.
				if (value != null)
					RegisterNameDestroyer((o) => Name = null);
                if (m_Name != value)
                {
                    ManagedUI.Interop.EditableStringViewModel old = m_Name;
                    m_Name = value;
                    RaisePropertyChanged("Name");
                    if (old != null)
                            old.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableStringViewModel ReferenceFaceName
        {
            get { return m_ReferenceFaceName; }
            private set
            {
				if (value != null)
					RegisterNameDestroyer((o) => ReferenceFaceName = null);
                if (m_ReferenceFaceName != value)
                {
                    ManagedUI.Interop.EditableStringViewModel old = m_ReferenceFaceName;
                    m_ReferenceFaceName = value;
                    RaisePropertyChanged("ReferenceFaceName");
                    if (old != null)
                            old.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableDoubleViewModel Angle
        {
            get { return m_Angle; }
            private set
            {
				// Angle registers through RegisterAngleDestroyer; a null assignment disposes the
				// EditableDoubleViewModel it held.
				if (value != null)
					RegisterAngleDestroyer((o) => Angle = null);
                if (m_Angle != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel old = m_Angle;
                    m_Angle = value;
                    RaisePropertyChanged("Angle");
                    if (old != null)
                            old.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory
        {
            get { return m_DoNotCreateModelHistory; }
            private set
            {
				if (value != null)
					RegisterPreviewDestroyer((o) => DoNotCreateModelHistory = null);
                if (m_DoNotCreateModelHistory != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel old = m_DoNotCreateModelHistory;
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    if (old != null)
                            old.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Holds the collection built in the constructor; replacing it disposes the previous
        /// collection, and a destroyer's null assignment does the same.
        /// </summary>
        public JalnoNor.Interop.SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get { return m_SolidEntityReferences; }
            private set
            {
				// Registered through RegisterSolidEntityReferencesDestroyer, so a later null
				// assignment disposes the collection.
				if (value != null)
					RegisterSolidEntityReferencesDestroyer((o) => SolidEntityReferences = null);
                if (m_SolidEntityReferences != value)
                {
                    JalnoNor.Interop.SolidEntityReferenceViewModelCollection old = m_SolidEntityReferences;
                    m_SolidEntityReferences = value;
                    RaisePropertyChanged("SolidEntityReferences");
                    if (old != null)
                            old.Dispose();
                }
                // Keeps this object reachable until the setter returns, as in every setter above.
                GC.KeepAlive(this);
            }
        }
        #endregion
    }
}
