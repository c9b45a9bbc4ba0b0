/*
 * A view model that exposes three read-only command properties for OK, Cancel and Help, which
 * bindings read through plain getters. Each command has a destroy method that clears its field,
 * announces the change, and then disposes the old command if it implements IDisposable. Disposal
 * marks this object and then always hands on to the base class, whose Dispose(true) runs whatever
 * destroyers were registered and releases the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
   public class OkCancelHelpViewModel2 : NativeBackedViewModelBase, IDisposable
   {
      #region Properties Declarations

      /// <summary>
      /// Set by the first Dispose(true). Later calls still reach the base class.
      /// </summary>
      private bool m_IsDisposed = false;
      private ICommand m_CancelCommand = null;
      private ICommand m_HelpCommand = null;
      private ICommand m_OKCommand = null;

      #endregion

      #region Methods Declarations

      /// <summary>
      /// The base call sits in finally, so base cleanup runs even if the code in try throws. The
      /// disposing=false branch only forwards false to the base class, which does nothing on that
      /// path.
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
      #endregion

      #region Destroy Methods

      /// <summary>
      /// CancelCommand Property
      /// </summary>
      [DisplayName("CancelCommand")]
      public ICommand CancelCommand
      {
         get { return m_CancelCommand; }
      }
      private void DestroyCancelCommandProperty()
      {
          // Flag declared on the base class, marking that a property destroyer has run.
          m_InPropertyDestroyer = true;
          ICommand value = m_CancelCommand;
          // The field is cleared before the notification, so a binding that re-reads CancelCommand
          // gets null. Only after that is the old command disposed, so no listener is handed a
          // disposed object.
          m_CancelCommand = null;
          RaisePropertyChanged("CancelCommand");
          IDisposable disposableValue = value as IDisposable;
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          // Keeps this view model reachable until every destroy step has finished.
          GC.KeepAlive(this);
      }

      /// <summary>
      /// HelpCommand Property
      /// </summary>
      [DisplayName("HelpCommand")]
      public ICommand HelpCommand
      {
         get { return m_HelpCommand; }
      }
      private void DestroyHelpCommandProperty()
      {
          m_InPropertyDestroyer = true;
          ICommand value = m_HelpCommand;
          m_HelpCommand = null;
          RaisePropertyChanged("HelpCommand");
          IDisposable disposableValue = value as IDisposable;
          // A command that does not implement IDisposable is simply dropped.
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          GC.KeepAlive(this);
      }

      /// <summary>
      /// OKCommand Property
      /// </summary>
      [DisplayName("OKCommand")]
      public ICommand OKCommand
      {
         get { return m_OKCommand; }
      }
      private void DestroyOKCommandProperty()
      {
          m_InPropertyDestroyer = true;
          ICommand value = m_OKCommand;
          m_OKCommand = null;
          RaisePropertyChanged("OKCommand");
          IDisposable disposableValue = value as IDisposable;
          if ((disposableValue != null))
          {
            disposableValue.Dispose();
          }
          GC.KeepAlive(this);
      }
      #endregion
   }
}
