/*
 * Adds a command that assigns a DirectionMethod from its name to the editable direction-method
 * value. It also defines how native value items map into the DirectionMethod collections. The
 * command parses its string argument into the enum and stores the result in Value. The collection
 * hooks read an int from the start of each native item and add or remove the matching enum value.
 * Disposal sets a local flag and then defers to the base chain, whose destroyers include the one
 * registered here for the command.
 */
using JalnoNor.ViewModels;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public partial class DirectionMethodAssignableValue : global::ManagedUI.Interop.DirectionMethodEditableValue
    {
        #region bool m_IsDisposed

        private bool m_IsDisposed;

        #endregion

        #region DirectionMethodAssignableValue(ISolidsHoleManager.IEditableDirectionMethod* pNativeModel)

        public unsafe DirectionMethodAssignableValue(global::ISolidsHoleManager.IEditableDirectionMethod* pNativeModel)
            : base(pNativeModel)
        {
            // The generic command passes its string argument unchanged to OnAssignValueCommand.
            m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }
        #endregion

        #region [DisplayName("AssignValueCommand")][Browsable(false)]ICommand m_AssignValueCommand

        private System.Windows.Input.ICommand m_AssignValueCommand;

        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand existing = m_AssignValueCommand;
            // The field is cleared before the change is raised so that bound listeners see null.
            // The old command is disposed afterwards if it implements IDisposable.
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            IDisposable d = existing as IDisposable;
            if (d != null)
            {
                d.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region SolidsHoleManagerViewModel.DirectionMethod Value

        /// <summary>
        /// Overriding an auto-property with another auto-property gives this class its own backing
        /// field. The base DebuggerDisplay reads Value through virtual dispatch, so it shows this
        /// value.
        /// </summary>
        public override SolidsHoleManagerViewModel.DirectionMethod Value
        {
            get;
            set;
        }

        #endregion

        #region void OnAssignValueCommand(string value)

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and accepts either a member name or a numeric string.
            // "Top" gives DirectionMethod.Top, "0" gives value 0, and "42" gives
            // (DirectionMethod)42 even though no member has that value. An unknown name throws
            // ArgumentException and null throws ArgumentNullException; in both cases Value is left
            // unchanged.
            this.Value = ((SolidsHoleManagerViewModel.DirectionMethod)(System.Enum.Parse(SolidsHoleManagerViewModel.DirectionMethod.Top.GetType(), value)));
            GC.KeepAlive(this);
        }
        #endregion

        #region void Dispose(bool disposing)
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The flag is set first, and the base call sits in a finally so its cleanup still runs
            // if the local step throws.
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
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
        #endregion
        
        #region void ReleaseManagedResources()
        
        private void ReleaseManagedResources()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion
        /// <summary>
        /// Reads the first four bytes of the native item as an int and casts it to the enum.
        /// ObservableCollection.Add keeps duplicates, so adding the same value twice leaves two
        /// entries.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> collection, global::NativeLayouts.NativeValueItem* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((SolidsHoleManagerViewModel.DirectionMethod)(*(int*)spValue));
        }

        /// <summary>
        /// Remove takes out only the first equal entry and leaves the collection unchanged when the
        /// value is absent.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> collection, global::NativeLayouts.NativeValueItem* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((SolidsHoleManagerViewModel.DirectionMethod)(*(int*)spValue));
        }
    }
}
