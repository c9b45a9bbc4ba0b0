/*
 * Extends DialogViewModelBase5 with an OKNew command, a feature-option command and an integer
 * FeatureOption. OnSetFeatureOptionCommand copies its argument into FeatureOption, whose setter
 * notifies bindings on every write. Dispose sets a local flag and then, from a finally block,
 * passes the same flag to DialogViewModelBase5, which in turn reaches ModelViewModelBase.
 */
namespace JalnoNor.ViewModels {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using System.ComponentModel;
    
    using ManagedUI.Interop;
    using JalnoNor.ViewModels;
    
    
    public partial class SolidsModifySolidFeatureManagerViewModel : global::JalnoNor.ViewModels.DialogViewModelBase5 {
        
        /// <summary>
        /// This flag is separate from the base classes' fields of the same name and is set on the
        /// first Dispose(true).
        /// </summary>
        bool m_IsDisposed = false;
        
        ICommand m_OKNewCommand;
        
        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand {
            get {
                return m_OKNewCommand;
            }
        }
        /// <summary>
        /// Nulls the field and notifies before disposing, so bindings never re-read a disposed
        /// command.
        /// </summary>
        private void DestroyOKNewCommandProperty() {
            m_InPropertyDestroyer = true;
            // Inside this method the local variable shadows the OKNewCommand property.
            ICommand OKNewCommand = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            IDisposable disposableOKNewCommand = OKNewCommand as IDisposable;
            if ((disposableOKNewCommand != null)) {
                disposableOKNewCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_SetFeatureOptionCommand;
        
        [DisplayName("SetFeatureOptionCommand")]
        public ICommand SetFeatureOptionCommand {
            get {
                return m_SetFeatureOptionCommand;
            }
        }
        /// <summary>
        /// Clearing this command leaves FeatureOption at its last value.
        /// </summary>
        private void DestroySetFeatureOptionCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand setFeatureOptionCommand = m_SetFeatureOptionCommand;
            m_SetFeatureOptionCommand = null;
            RaisePropertyChanged("SetFeatureOptionCommand");
            IDisposable disposableSetFeatureOptionCommand = setFeatureOptionCommand as IDisposable;
            if ((disposableSetFeatureOptionCommand != null)) {
                disposableSetFeatureOptionCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Performs no validation: an argument of 3 becomes FeatureOption 3 and raises one
        /// notification.
        /// </summary>
        void OnSetFeatureOptionCommand(int value) {
            FeatureOption = value;
        }
        
        /// <summary>
        /// Dispose
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    if (!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                }
                finally {
                    // Runs in a finally block, so the DialogViewModelBase5 cleanup happens even if
                    // the local step throws.
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }

        private int m_FeatureOption;

        public int FeatureOption
        {
            get { return m_FeatureOption; }
            set
            {
                // Writes and notifies with no equality check, so setting the same value twice
                // raises two notifications.
                m_FeatureOption = value;
                RaisePropertyChanged("FeatureOption");
            }
        }
    }
}
