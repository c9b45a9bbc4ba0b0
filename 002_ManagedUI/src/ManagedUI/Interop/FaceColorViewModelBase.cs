/*
 * Base for view models over a native ISolidsChangeFaceColorManager. The constructor wraps the
 * pointer in a FaceColorManagerHandle and creates a FaceColorObserverHandle over null.
 * RawNativeModel and NativeModel read the manager back through that handle. PropertyChanged and
 * ErrorsChanged keep their own delegate fields, with locked add and remove. Dispose(true) runs the
 * registered destroyers once, then disposes the observer handle and then the manager handle, each
 * step in a finally so an earlier throw does not skip the later ones.
 */
namespace ManagedUI.Interop
{
   using System;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using System.Runtime.ExceptionServices;
   using System.Runtime.InteropServices;
   using System.Security;
   using System.Windows.Markup;
   using System.Windows.Resources;

   [TypeConverter(typeof(ExpandableObjectConverter))]
   public partial class FaceColorViewModelBase : IViewModelBase, IDisposable
   {
      private PropertyChangedEventHandler m_PropertyChangedHandler;

      private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

      public static string IsInvalidPropertyName;

      public static string ErrorSeverity;

      public static string WarningSeverity;

      public static string InformationSeverity;
      
      protected readonly FaceColorManagerHandle m_spNativeModel;

      protected unsafe IObservableModelProxy* m_pModelProxy;

      protected bool m_InPropertyDestroyer;

      private readonly FaceColorObserverHandle m_spModelObserver;

      private bool m_IsDisposed;

      private Action m_PropertyDestroyer;

      public unsafe FaceColorViewModelBase(ISolidsChangeFaceColorManager* pNativeModel)
      {
         this.m_spNativeModel = new FaceColorManagerHandle(pNativeModel);
         // The observer handle is built over a null pointer, so its holder wraps nothing at
         // construction.
         this.m_spModelObserver = new FaceColorObserverHandle(null);
      }

      /// <summary>
      /// The native manager, for calls such as NativeModel.OnOKCommand().
      /// </summary>
      protected unsafe ref ISolidsChangeFaceColorManager NativeModel => ref *this.RawNativeModel;

      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
         // handler while combining the delegate.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            try {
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
         // Copying the field first means a handler removed on another thread between the null
         // check and the call cannot leave a null delegate to invoke.
         PropertyChangedEventHandler handler = this.m_PropertyChangedHandler;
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
         this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }

      [Browsable(false)]
      public unsafe ISolidsChangeFaceColorManager* RawNativeModel
      {
         get
         {
            ISolidsChangeFaceColorManager* result;
            try {
               // Reads the first slot of the manager holder on every access, so the pointer is
               // never cached in this class.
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
         // Delegate equality compares target and method. Registering this.DestroyOKCommandProperty
         // twice from the same instance therefore finds the first copy and adds nothing, so each
         // destroyer runs once. The null check covers the first registration, when there is no
         // invocation list yet.
         if (this.m_PropertyDestroyer == null || Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
         {
            this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
         }
         GC.KeepAlive(this);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               // Destroyers run before the handles are freed, so handlers reacting to their
               // PropertyChanged still find both handles undisposed.
               this.akfa();
               // The return does not skip the finally below: the observer and manager handles are
               // disposed whether akfa returns or throws.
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

       private void akfa()
       {
           // Runs each registered property destroyer once.
           System.Action destroyer = this.m_PropertyDestroyer;
           // Clearing the field before invoking means a second Dispose(true), or a destroyer that
           // re-enters, finds null and runs nothing. If a destroyer throws, the ones after it in
           // the list are skipped.
           this.m_PropertyDestroyer = null;
           destroyer?.Invoke();
       }
   }
}
