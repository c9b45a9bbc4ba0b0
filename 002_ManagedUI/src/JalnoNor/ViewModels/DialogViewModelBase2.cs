/*
 * Adds OK, Cancel and Help command slots on top of NativeViewModelBase3. Each slot has a read-only
 * property and a private destroyer that clears the slot, announces the change through
 * RaisePropertyChanged, then disposes the old command if it is IDisposable. The destroyers take
 * effect only once passed to RegisterPropertyDestroyer; the base then runs them during
 * Dispose(true), before it frees its native handles. Dispose(bool) marks this level disposed and
 * always defers to the base.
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

   public class DialogViewModelBase2 : NativeViewModelBase3, IDisposable
   {
      // FIELDS
      private bool m_IsDisposed;

      private ICommand m_OKCommand;

      private ICommand m_CancelCommand;

      private ICommand m_HelpCommand;
      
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
         // Sets the base class's m_InPropertyDestroyer flag; none of the destroyers here set it
         // back to false.
         this.m_InPropertyDestroyer = true;
         ICommand okcommand = this.m_OKCommand;
         // The slot is cleared before the notification so a handler that re-reads OKCommand sees
         // null, and the old command is disposed only after listeners were told.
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
               // m_IsDisposed is this class's own private field and guards nothing else;
               // base.Dispose in the finally still runs on every call, the first or a repeat.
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
