/*
 * Base for view models over a native ISolidsChamferTwoDistanceManager, held through a
 * ChamferManagerHandle alongside a ChamferObserverHandle. It raises PropertyChanged and
 * ErrorsChanged from its own delegate fields and collects property destroyers that derived classes
 * register. Dispose(true) runs those destroyers once, then disposes the observer handle and then
 * the manager handle. CreateSolidEntityReferences lets a derived class build a
 * SolidEntityReferenceViewModelCollection straight into one of its own fields.
 */
namespace ManagedUI.Interop
{
   using JalnoNor.ViewModels;
   using System;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using System.Runtime.ExceptionServices;
   using System.Runtime.InteropServices;
   using System.Security;
   using System.Windows.Markup;
   using System.Windows.Resources;

   [TypeConverter(typeof(ExpandableObjectConverter))]
   public partial class NativeViewModelBase3 : IViewModelBase, IDisposable
   {
      private PropertyChangedEventHandler m_PropertyChangedHandler;

      private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

      public static string IsInvalidPropertyName;

      public static string ErrorSeverity;

      public static string WarningSeverity;

      public static string InformationSeverity;
      
      protected readonly ChamferManagerHandle m_spNativeModel;

      protected unsafe IObservableModelProxy* m_pModelProxy;

      protected bool m_InPropertyDestroyer;

      private readonly ChamferObserverHandle m_spModelObserver;

      private bool m_IsDisposed;

      private Action m_PropertyDestroyer;

      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            try {
               // Delegate.Combine returns a new delegate rather than changing the old one, so a
               // raise already in progress keeps invoking the list it copied.
               this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
            }
            finally
            {
               GC.KeepAlive(this);
            }
         }
         
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            try {
               this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
            }
            finally
            {
               GC.KeepAlive(this);
            }
         }
      }

      [SpecialName]
      protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
      {
         PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
         // A null field means nobody subscribed; the event is then dropped silently.
         if (handler != null)
         {
            handler(value0, value1);
         }
      }

      public virtual void RaisePropertyChanged(string propertyName)
      {
         this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            try {
               this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
            }
            finally
            {
               GC.KeepAlive(this);
            }
         }
         
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            try {
               this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedHandler, value);
            }
            finally
            {
               GC.KeepAlive(this);
            }
         }
      }

      [SpecialName]
      protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
      {
         EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedHandler;
         if (handler != null)
         {
            handler(value0, value1);
         }
      }

      public void RaiseErrorsChanged(string propertyName)
      {
         // Unlike RaisePropertyChanged this method is not virtual; derived classes change its
         // behavior through raise_ErrorsChanged instead.
         this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }

      [Browsable(false)]
      public unsafe ISolidsChamferTwoDistanceManager* RawNativeModel
      {
         get
         {
            ISolidsChamferTwoDistanceManager* result;
            try {
               // Each access reads the pointer from the handle's holder; nothing is cached here.
               result = this.m_spNativeModel.GetNativeModel();
            }
            finally
            {
               GC.KeepAlive(this);
            }
            return result;
         }
      }
      
      protected void RegisterPropertyDestroyer(Action destroyer)
      {
         // Worked case: registering A, then B, then A again leaves the list as A, B. LastIndexOf
         // finds the first A and the second is not added, so on disposal A and B run once each, in
         // that order.
         if (this.m_PropertyDestroyer == null || Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
         {
            this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
         }
         GC.KeepAlive(this);
      }

      protected unsafe void CreateSolidEntityReferences(ref SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection)
      {
         // The ref field is overwritten without disposing its previous value; the native
         // collection pointer is not checked for null here.
         field = new SolidEntityReferenceViewModelCollection(collection);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               // Destroyers run first, while both handles are still live; the nested finally
               // blocks below then dispose the observer and manager handles even if a destroyer
               // throws.
               this.akdw();
               return;
            }
            finally
            {
               try
               {
                  this.m_spModelObserver.Dispose();
               }
               finally
               {
                  try
                  {
                     // The manager handle is released last, after the destroyers and the observer
                     // handle.
                     this.m_spNativeModel.Dispose();
                  }
                  finally
                  {
                  }
               }
            }
         }
      }
      
      public void Dispose()
      {
         try {
            this.Dispose(true);
            GC.SuppressFinalize(this);
         }
         finally
         {
            GC.KeepAlive(this);
         }
      }

       private void akdw()
       {
           // Runs each registered property destroyer once.
           System.Action destroyer = this.m_PropertyDestroyer;
           // Taking and clearing the field first makes the destroyers one-shot: a repeated
           // Dispose(true) finds null and invokes nothing.
           this.m_PropertyDestroyer = null;
           destroyer?.Invoke();
       }
   }
}
