using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public partial class SolidsShellManagerViewModel : OkCancelHelpViewModel3
    {
        bool m_IsDisposed; // To track whether we have been disposed.
        ICommand m_PreviewCommand;
        ICommand m_OKNewCommand;
        ICommand m_OKRegenCommand;
        ICommand m_SetDirectionCommand;
        ICommand m_RemoveSolidEntityCommand;
        ICommand m_AddSelectionCommand;
        ICommand m_ReselectAllCommand;
        ICommand m_ReverseCommand;
        ICommand m_ListGotFocusCommand;
        ICommand m_ListLostFocusCommand;
        EditableBoolViewModel m_Preview;
        EditableStringViewModel m_Name;
        EditableIntViewModel m_Direction;
        EditableDoubleViewModel m_Direction1Thickness;
        EditableDoubleViewModel m_Direction2Thickness;
        EditableBoolViewModel m_DoNotCreateModelHistory;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposed flag is set only on the disposing path. Both branches call the base
            // Dispose from a finally block, so the base clean up runs even if the work in the try
            // block throws.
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
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    // Dispose unmanaged resources.
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #region Non-Editable property regions for this view model.

        /// <summary>
        /// Gets the value of the PreviewCommand command property.
        /// </summary>
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                Debug.Assert(null != m_PreviewCommand);

                return m_PreviewCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the PreviewCommand property.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            // The flag is set before PropertyChanged is raised, so handlers reached during the
            // destroyer run can tell that the property is being torn down. The field is cleared
            // first, so a handler that reads PreviewCommand sees null instead of a command that is
            // about to be disposed.
            m_InPropertyDestroyer = true;

            ICommand previewCommand = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");

            // The command is disposed only if it implements IDisposable. Disposal comes after the
            // change notification, so bound controls have let go of the command by the time it is
            // released.
            IDisposable disposable = previewCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            // Keeps this instance reachable until the destroyer has finished, so it cannot be
            // finalized while its fields are still being used.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the OKNewCommand command property.
        /// </summary>
        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get
            {
                Debug.Assert(null != m_OKNewCommand);

                return m_OKNewCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the OKNewCommand property.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oKNewCommand = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");

            IDisposable disposable = oKNewCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the OKRegenCommand command property.
        /// </summary>
        [DisplayName("OKRegenCommand")]
        public ICommand OKRegenCommand
        {
            get
            {
                Debug.Assert(null != m_OKRegenCommand);

                return m_OKRegenCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the OKRegenCommand property.
        /// </summary>
        private void DestroyOKRegenCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand oKRegenCommand = m_OKRegenCommand;
            m_OKRegenCommand = null;
            RaisePropertyChanged("OKRegenCommand");

            IDisposable disposable = oKRegenCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the SetDirectionCommand command property.
        /// </summary>
        [DisplayName("SetDirectionCommand")]
        public ICommand SetDirectionCommand
        {
            get
            {
                Debug.Assert(null != m_SetDirectionCommand);

                return m_SetDirectionCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the SetDirectionCommand property.
        /// </summary>
        private void DestroySetDirectionCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand setDirectionCommand = m_SetDirectionCommand;
            m_SetDirectionCommand = null;
            RaisePropertyChanged("SetDirectionCommand");

            IDisposable disposable = setDirectionCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the RemoveSolidEntityCommand command property.
        /// </summary>
        [DisplayName("RemoveSolidEntityCommand")]
        public ICommand RemoveSolidEntityCommand
        {
            get
            {
                Debug.Assert(null != m_RemoveSolidEntityCommand);

                return m_RemoveSolidEntityCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the RemoveSolidEntityCommand property.
        /// </summary>
        private void DestroyRemoveSolidEntityCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand removeSolidEntityCommand = m_RemoveSolidEntityCommand;
            m_RemoveSolidEntityCommand = null;
            RaisePropertyChanged("RemoveSolidEntityCommand");

            IDisposable disposable = removeSolidEntityCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the AddSelectionCommand command property.
        /// </summary>
        [DisplayName("AddSelectionCommand")]
        public ICommand AddSelectionCommand
        {
            get
            {
                Debug.Assert(null != m_AddSelectionCommand);

                return m_AddSelectionCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the AddSelectionCommand property.
        /// </summary>
        private void DestroyAddSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand addSelectionCommand = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");

            IDisposable disposable = addSelectionCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the ReselectAllCommand command property.
        /// </summary>
        [DisplayName("ReselectAllCommand")]
        public ICommand ReselectAllCommand
        {
            get
            {
                Debug.Assert(null != m_ReselectAllCommand);

                return m_ReselectAllCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the ReselectAllCommand property.
        /// </summary>
        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand reselectAllCommand = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");

            IDisposable disposable = reselectAllCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the ReverseCommand command property.
        /// </summary>
        [DisplayName("ReverseCommand")]
        public ICommand ReverseCommand
        {
            get
            {
                Debug.Assert(null != m_ReverseCommand);

                return m_ReverseCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the ReverseCommand property.
        /// </summary>
        private void DestroyReverseCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand reverseCommand = m_ReverseCommand;
            m_ReverseCommand = null;
            RaisePropertyChanged("ReverseCommand");

            IDisposable disposable = reverseCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the ListGotFocusCommand command property.
        /// </summary>
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                Debug.Assert(null != m_ListGotFocusCommand);

                return m_ListGotFocusCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the ListGotFocusCommand property.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand listGotFocusCommand = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");

            IDisposable disposable = listGotFocusCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the ListLostFocusCommand command property.
        /// </summary>
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                Debug.Assert(null != m_ListLostFocusCommand);

                return m_ListLostFocusCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the ListLostFocusCommand property.
        /// </summary>
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand listLostFocusCommand = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");

            IDisposable disposable = listLostFocusCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Performs clean up operations for the Preview property.
        /// </summary>
        private void DestroyPreviewProperty()
        {
            m_InPropertyDestroyer = true;

            // The same order is kept as for the commands: take the field, clear it, notify, then
            // dispose. A null field is skipped, so running the destroyer a second time only raises
            // the notification again.
            EditableBoolViewModel preview = m_Preview;
            m_Preview = null;
            RaisePropertyChanged("Preview");

            if (null != preview)
            {
                ((IDisposable)preview).Dispose();
                preview = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Performs clean up operations for the Name property.
        /// </summary>
        private void DestroyNameProperty()
        {
            m_InPropertyDestroyer = true;

            EditableStringViewModel name = m_Name;
            m_Name = null;
            RaisePropertyChanged("Name");

            if (null != name)
            {
                ((IDisposable)name).Dispose();
                name = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Performs clean up operations for the Direction property.
        /// </summary>
        private void DestroyDirectionProperty()
        {
            m_InPropertyDestroyer = true;

            EditableIntViewModel direction = m_Direction;
            m_Direction = null;
            RaisePropertyChanged("Direction");


            if (null != direction)
            {
                ((IDisposable)direction).Dispose();
                direction = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Performs clean up operations for the Direction1Thickness property.
        /// </summary>
        private void DestroyDirection1ThicknessProperty()
        {
            m_InPropertyDestroyer = true;

            EditableDoubleViewModel direction1Thickness = m_Direction1Thickness;
            m_Direction1Thickness = null;
            RaisePropertyChanged("Direction1Thickness");

            if (null != direction1Thickness)
            {
                ((IDisposable)direction1Thickness).Dispose();
                direction1Thickness = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Performs clean up operations for the Direction2Thickness property.
        /// </summary>
        private void DestroyDirection2ThicknessProperty()
        {
            m_InPropertyDestroyer = true;

            EditableDoubleViewModel direction2Thickness = m_Direction2Thickness;
            m_Direction2Thickness = null;
            RaisePropertyChanged("Direction2Thickness");

            if (null != direction2Thickness)
            {
                ((IDisposable)direction2Thickness).Dispose();
                direction2Thickness = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Performs clean up operations for the DoNotCreateModelHistory property.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty()
        {
            m_InPropertyDestroyer = true;

            EditableBoolViewModel doNotCreateModelHistory = m_DoNotCreateModelHistory;
            m_DoNotCreateModelHistory = null;
            RaisePropertyChanged("DoNotCreateModelHistory");

            if (null != doNotCreateModelHistory)
            {
                ((IDisposable)doNotCreateModelHistory).Dispose();
                doNotCreateModelHistory = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Performs clean up operations for the SolidEntityReferenceViewModelCollection property.
        /// </summary>
        private void DestroySolidEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;

            // The collection is detached and the change is announced before it is disposed, so
            // bindings stop using the list before its items are released.
            SolidEntityReferenceViewModelCollection solidEntityReferences = m_SolidEntityReferences;
            m_SolidEntityReferences = null;
            RaisePropertyChanged("SolidEntityReferences");

            if (null != solidEntityReferences)
            {
                ((IDisposable)solidEntityReferences).Dispose();
                solidEntityReferences = null;
            }

            GC.KeepAlive(this);
        }

        SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

        /// <summary>
        /// Gets the value of the SolidEntityReferenceViewModelCollection property for the SolidEntityReferences model property.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                Debug.Assert(null != m_SolidEntityReferences);

                return m_SolidEntityReferences;
            }
            // This collection property has no setter.
        }

        /// <summary>
        /// Gets the value of the IsDirection1 property.
        /// </summary>
        public bool IsDirection1
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The value is read from the backing field only. The setter is private, so only
                // this view model changes it, and it raises IsDirection1 only when the value
                // actually differs.
                bool isDirection1 = m_IsDirection1;

                return isDirection1;
            }
            [param : MarshalAs(UnmanagedType.U1)]
            private set
            {
                if (m_IsDirection1 != value)
                {
                    m_IsDirection1 = value;
                    RaisePropertyChanged("IsDirection1");
                }
            }
        }
        bool m_IsDirection1;

        /// <summary>
        /// Executes the handler for the SetDirection command property.
        /// </summary>
        private void OnSetDirectionCommand(Int32 value)
        {
            ((EditableIntViewModel)Direction).Value = value;

            // The value is written through the EditableIntViewModel cast of Direction. KeepAlive holds
            // this view model until the write has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Executes the handler for the Reverse command property.
        /// </summary>
        private void OnReverseCommand()
        {
            // Reverse only toggles Direction when it is not 2; a value of 0 becomes 1 and 1
            // becomes 0, while 2 is left as it is. The thickness swap below runs in every case,
            // including when Direction is 2.
            if (((EditableIntViewModel)Direction).Value != 2)
                ((EditableIntViewModel)Direction).Value = (((EditableIntViewModel)Direction).Value + 1) % 2; // Swap value between 0 and 1

            // The Direction2 value is saved first because the next line overwrites
            // Direction2Thickness with the Direction1 value. Without the temporary, both fields
            // would end up holding the Direction1 thickness. For example 1.5 and 0.25 become 0.25
            // and 1.5.
            double val = ((EditableDoubleViewModel)Direction2Thickness).Value;
            ((EditableDoubleViewModel)Direction2Thickness).Value = ((EditableDoubleViewModel)Direction1Thickness).Value; ((EditableDoubleViewModel)Direction1Thickness).Value = val;

            // This flips IsDirection1: true gives 0 and so false, false gives 1 and so true. Going
            // through the private setter raises "IsDirection1" only because the value always
            // changes here.
            byte val1 = (byte)((IsDirection1) ? 0 : 1); IsDirection1 = val1 != 0;
        }

        #endregion

        public EditableIntViewModel Direction
        {
            get { return m_Direction; }
        }

        public EditableDoubleViewModel Direction1Thickness
        {
            get { return m_Direction1Thickness; }
        }

        public EditableDoubleViewModel Direction2Thickness
        {
            get { return m_Direction2Thickness; }
        }
    }
}
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableOperationViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName = "IsInvalid";
        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";

        PropertyChangedEventHandler m_PropertyChanged;
        EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly NativeEditableOperationHandle m_spNativeModel;
        unsafe protected IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        readonly NativeEditableObserverHandle m_spModelObserver;
        bool m_IsDisposed;

        unsafe public EditableOperationViewModelBase(ISolidsSplitManager.IEditableOperationMethod* pNativeModel)
        {
            m_spNativeModel = new NativeEditableOperationHandle(pNativeModel);
            m_spModelObserver = new NativeEditableObserverHandle(null);
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // The accessor is synchronized, so concurrent subscriptions cannot lose a handler
                // while the multicast delegate is being rebuilt.
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the <c>PropertyChanged</c> event.
        /// </summary>
        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is copied to a local first, so a subscriber that unsubscribes on another
            // thread between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (null != handler)
                handler(sender, e);
        }

        /// <summary>
        /// Raises the <c>PropertyChanged</c> event for the given property.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Occurs when the validation errors have changed.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the <c>ErrorsChanged</c> event.
        /// </summary>
        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            // The handler is copied to a local first, so a concurrent remove cannot null it out
            // between the check and the call.
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (null != handler)
                handler(sender, e);
        }

        /// <summary>
        /// Raises the <c>ErrorsChanged</c> event for the given property.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the native ISolidsSplitManager.IEditableOperationMethod object referenced by this instance.
        /// </summary>
        [Browsable(false)]
        unsafe public ISolidsSplitManager.IEditableOperationMethod* RawNativeModel
        {
            get
            {
                // The pointer is read through the handle and is valid only while that handle has
                // not been disposed. KeepAlive stops this instance from being finalized, and
                // releasing the handle, before the pointer is read.
                ISolidsSplitManager.IEditableOperationMethod* editableOperationMethod = m_spNativeModel.GetNativeOperation();

                GC.KeepAlive(this);

                return editableOperationMethod;
            }
        }

        Action m_PropertyDestroyer;

        /// <summary>
        /// Registers a property destroyer.
        /// </summary>
        /// <param name="destroyer">The action that performs clean up operations for a property.</param>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer is added only if the invocation list does not already hold an equal
            // delegate, so registering the same clean up action twice runs it once. A null list
            // means nothing has been registered yet, and Combine with a null first operand returns
            // the destroyer itself.
            if (null == m_PropertyDestroyer || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action) Delegate.Combine(m_PropertyDestroyer, destroyer);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) 
            {
                try
                {
                    // Managed resources are released first, and the nested finally blocks make
                    // sure the observer handle and then the native model handle are disposed even
                    // when an earlier step throws. The observer is released before the model it
                    // watches.
                    ReleaseManagedResources();
                }
                finally
                {
                    // Dispose managed resources.
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // The call passes true so managed handles are released as well. SuppressFinalize then
            // stops the finalizer from running clean up a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void ReleaseManagedResources()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
namespace JalnoNor.ViewModels
{
    public class SolidsConfirmViewModel : NativeViewModelBase11, IDisposable
    {
        bool m_IsDisposed; // To track whether we have been disposed.
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;

        unsafe public SolidsConfirmViewModel(ISolidsSplitManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            m_OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            m_CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            m_HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposed flag is set only on the disposing path. Both branches call the base
            // Dispose from a finally block, so the base clean up runs even if the work in the try
            // block throws.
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
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    // Dispose unmanaged resources.
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #region Non-Editable property regions for this view model.

        /// <summary>
        /// Gets the value of the OKCommand command property.
        /// </summary>
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                Debug.Assert(null != m_OKCommand);

                return m_OKCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the OKCommand property.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;

            System.Windows.Input.ICommand okCommand = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");

            IDisposable disposable = okCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the CancelCommand command property.
        /// </summary>
        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                Debug.Assert(null != m_CancelCommand);

                return m_CancelCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the CancelCommand property.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;

            System.Windows.Input.ICommand cancelCommand = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");

            IDisposable disposable = cancelCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the value of the HelpCommand command property.
        /// </summary>
        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                Debug.Assert(null != m_HelpCommand);

                return m_HelpCommand;
            }
        }

        /// <summary>
        /// Performs clean up operations for the HelpCommand property.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;

            System.Windows.Input.ICommand helpCommand = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");

            IDisposable disposable = helpCommand as IDisposable;
            if (null != disposable)
            {
                disposable.Dispose();
                disposable = null;
            }

            GC.KeepAlive(this);
        }


        #endregion
    }
}
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase11 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName = "IsInvalid";
        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";

        PropertyChangedEventHandler m_PropertyChanged;
        EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly NativeSolidsSplitManagerHandle m_spNativeModel;
        unsafe protected IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        readonly NativeModelObserverHandle5 m_spModelObserver;
        bool m_IsDisposed;

        /// <summary>For the later generation's split view model, which derives from this.</summary>
        protected unsafe NativeViewModelBase11() : this(null) { }

        unsafe public NativeViewModelBase11(ISolidsSplitManager* pNativeModel)
        {
            m_spNativeModel = new NativeSolidsSplitManagerHandle(pNativeModel);
            m_spModelObserver = new NativeModelObserverHandle5(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        unsafe protected ref ISolidsSplitManager NativeModel => ref *RawNativeModel;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the <c>PropertyChanged</c> event.
        /// </summary>
        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (null != handler)
                handler(sender, e);
        }

        /// <summary>
        /// Raises the <c>PropertyChanged</c> event for the given property.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Occurs when the validation errors have changed.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the <c>ErrorsChanged</c> event.
        /// </summary>
        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (null != handler)
                handler(sender, e);
        }

        /// <summary>
        /// Raises the <c>ErrorsChanged</c> event for the given property.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets the native ISolidsSplitManager object referenced by this instance.
        /// </summary>
        [Browsable(false)]
        unsafe public ISolidsSplitManager* RawNativeModel
        {
            get
            {
                ISolidsSplitManager* solidsShellManager = m_spNativeModel.GetNativeModel();

                GC.KeepAlive(this);

                return solidsShellManager;
            }
        }

        Action m_PropertyDestroyer;

        /// <summary>
        /// Registers a property destroyer.
        /// </summary>
        /// <param name="destroyer">The action that performs clean up operations for a property.</param>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer is added only if the invocation list does not already hold an equal
            // delegate, so registering the same clean up action twice runs it once. A null list
            // means nothing has been registered yet.
            if (null == m_PropertyDestroyer || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action) Delegate.Combine(m_PropertyDestroyer, destroyer);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) 
            {
                try
                {
                    // Managed resources are released first, and the nested finally blocks make
                    // sure the observer handle and then the native model handle are disposed even
                    // when an earlier step throws. The observer is released before the model it
                    // watches.
                    ReleaseManagedResources();
                }
                finally
                {
                    // Dispose managed resources.
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void ReleaseManagedResources()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

public sealed partial class NativeSolidsSplitManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeSolidsSplitManagerHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeNimbus*)Module1.NewHolder(p);
    }

    unsafe NativeLayouts.NativeNimbus* pPtr;

    public unsafe ISolidsSplitManager* GetNativeModel()
    {
        // pPtr is read as a pointer to the stored interface pointer, so one dereference yields the
        // model. The handle must not be disposed or reset while the returned pointer is in use.
        ISolidsSplitManager* model = *(ISolidsSplitManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe ISolidsSplitManager* op_MemberSelection()
    {
        ISolidsSplitManager* model = *(ISolidsSplitManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetSolidsSplitManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either path frees the native holder, once.
        if (disposing)
            ReleaseManagedResources();
        else
            ReleaseNativeResources();
    }

    public void Dispose()
    {
        // The handle is cleaned up once through Dispose(true), and SuppressFinalize keeps the
        // finalizer path from releasing it again.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeModelObserverHandle5 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelObserverHandle5(void* p)
    {
        this.pPtr = (NativeLayouts.NativeBlock16_29*)Module1.NewHolder(p);
    }

    unsafe NativeLayouts.NativeBlock16_29* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            ReleaseManagedResources();
        else
            ReleaseNativeResources();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeEditableOperationHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeEditableOperationHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeMarrow*)Module1.NewHolder(p);
    }

    unsafe NativeLayouts.NativeMarrow* pPtr;

    public unsafe ISolidsSplitManager.IEditableOperationMethod* GetNativeOperation()
    {
        // One dereference of pPtr yields the stored operation pointer. That pointer is valid only
        // while this handle is alive and has not been reset.
        ISolidsSplitManager.IEditableOperationMethod* operation = *(ISolidsSplitManager.IEditableOperationMethod**)pPtr;
        GC.KeepAlive(this);
        return operation;
    }

    public unsafe ISolidsSplitManager.IEditableOperationMethod* op_MemberSelection()
    {
        ISolidsSplitManager.IEditableOperationMethod* operation = *(ISolidsSplitManager.IEditableOperationMethod**)pPtr;
        GC.KeepAlive(this);
        return operation;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetEditableOperation(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            ReleaseManagedResources();
        else
            ReleaseNativeResources();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeEditableObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeEditableObserverHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeBlock16_28*)Module1.NewHolder(p);
    }

    unsafe NativeLayouts.NativeBlock16_28* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetEditableObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            ReleaseManagedResources();
        else
            ReleaseNativeResources();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class SolidsSplitSessionHandle : IDisposable
{
    unsafe NativeLayouts.NativeHatch* pPtr;

    public unsafe NativeSolidsSplitOperation* op_MemberSelection()
    {
        // pPtr is dereferenced once to get the stored operation pointer. The result must not
        // outlive this handle.
        NativeSolidsSplitOperation* operation = *(NativeSolidsSplitOperation**)pPtr;
        GC.KeepAlive(this);
        return operation;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetSolidsSplitSession(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            ReleaseManagedResources();
        else
            ReleaseNativeResources();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
