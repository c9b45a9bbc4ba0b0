/*
 * Turns a native ISolidsChangeFaceColorManager into a bindable dialog model. The constructor hands
 * the pointer to FaceColorViewModelBase, builds OK, Cancel and Help commands over it and registers
 * one destroyer per command. When Dispose(true) reaches the base, those destroyers run in
 * registration order. Each clears its slot, raises PropertyChanged and disposes the command if it
 * is IDisposable. Only after that are the observer and manager handles released.
 */
namespace JalnoNor.ViewModels
{
   using ManagedUI.Interop;
   using System;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using System.Runtime.ExceptionServices;
   using System.Runtime.InteropServices;
   using System.Security;
   using System.Windows.Input;
   using System.Windows.Markup;
   using System.Windows.Resources;

   public class FaceColorDialogViewModel : FaceColorViewModelBase, IDisposable
   {
      // FIELDS
      private bool m_IsDisposed;

      private ICommand m_OKCommand;

      private ICommand m_CancelCommand;

      private ICommand m_HelpCommand;
      
      /// <summary>
      /// pNativeModel is not checked here; the base wraps it in a FaceColorManagerHandle, and every
      /// later NativeModel access reads it back through that handle.
      /// </summary>
      public unsafe FaceColorDialogViewModel(ISolidsChangeFaceColorManager* pNativeModel)
         : base(pNativeModel)
      {
         // OK, Cancel and Help each forward straight to the native manager.
         this.m_OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
         // Like the OK lambda, these read NativeModel anew at each execution, through
         // RawNativeModel and the manager handle, so the pointer is fetched at call time rather
         // than captured here.
         this.m_CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
         this.m_HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
         // Registration order is invocation order: on Dispose(true) the base calls the OK, then
         // Cancel, then Help destroyer. A second registration of the same destroyer is dropped by
         // the base's duplicate check.
         this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
         this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
         this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
      }

      // PROPERTIES
      [DisplayName("OKCommand")]
      public ICommand OKCommand
      {
         get
         {
            return this.m_OKCommand;
         }
      }

      private void DestroyOKCommandProperty()
      {
         this.m_InPropertyDestroyer = true;
         ICommand okcommand = this.m_OKCommand;
         // Cleared before RaisePropertyChanged so bindings that re-read OKCommand get null instead
         // of a command that is about to be disposed.
         this.m_OKCommand = null;
         this.RaisePropertyChanged("OKCommand");
         IDisposable disposable = okcommand as IDisposable;
         if (disposable != null)
         {
            disposable.Dispose();
         }
         GC.KeepAlive(this);
      }

      [DisplayName("CancelCommand")]
      public ICommand CancelCommand
      {
         get
         {
            return this.m_CancelCommand;
         }
      }
      
      private void DestroyCancelCommandProperty()
      {
         this.m_InPropertyDestroyer = true;
         ICommand cancelCommand = this.m_CancelCommand;
         this.m_CancelCommand = null;
         this.RaisePropertyChanged("CancelCommand");
         IDisposable disposable = cancelCommand as IDisposable;
         if (disposable != null)
         {
            disposable.Dispose();
         }
         GC.KeepAlive(this);
      }
      
      [DisplayName("HelpCommand")]
      public ICommand HelpCommand
      {
         get
         {
            return this.m_HelpCommand;
         }
      }
      
      private void DestroyHelpCommandProperty()
      {
         this.m_InPropertyDestroyer = true;
         ICommand helpCommand = this.m_HelpCommand;
         this.m_HelpCommand = null;
         this.RaisePropertyChanged("HelpCommand");
         IDisposable disposable = helpCommand as IDisposable;
         if (disposable != null)
         {
            disposable.Dispose();
         }
         GC.KeepAlive(this);
      }
      
      [HandleProcessCorruptedStateExceptions]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               // This private flag is separate from the base class's; base.Dispose(true) runs from
               // the finally on every call, so repeat calls still reach the base.
               if (!this.m_IsDisposed)
               {
                  this.m_IsDisposed = true;
               }
               return;
            }
            finally
            {
               base.Dispose(disposing);
            }
         }
         try
         {
         }
         finally
         {
            base.Dispose(disposing);
         }
      }
   }
}
