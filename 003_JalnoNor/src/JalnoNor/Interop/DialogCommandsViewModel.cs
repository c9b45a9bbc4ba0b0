using ManagedUI.Interop;

namespace JalnoNor.Interop
{
    public partial class DialogCommandsViewModel : NativeModelViewModelBase
    {
        #region Public Member Functions
        #endregion

        #region Protected Member Functions
        #endregion

        #region Private Member Functions
        #endregion

        #region Construction/Destruction

        public unsafe DialogCommandsViewModel(global::ISolidsManualPatternManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        /// <summary>
        /// Standard destructor
        /// </summary>
        /// <param name="disposing">The method was invoked in an attempt to destroy this object.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing extra is released here; both paths reach the base in finally.
            if (disposing)
            {
                try
                {
                    // Method: Called upon disposal if the client explicitly invokes Dispose().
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
                    // Method: Called upon disposal if the client does not explicitly invoke Dispose() -- i.e., the client "forgets" to invoke Dispose().
                }
                finally
                {
                    // On the finalizer path the base does nothing, so this dialog releases native
                    // resources only through explicit Dispose.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion

    }
}
