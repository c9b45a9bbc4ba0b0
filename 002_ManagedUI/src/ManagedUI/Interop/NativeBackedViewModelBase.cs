/*
 * Base class for view models backed by native objects. It provides property-changed and
 * errors-changed events with locked subscription, holds handles to a native model and a model
 * observer, and collects per-property destroy callbacks. Derived classes register destroyers in
 * their constructors. Dispose(true) runs those destroyers, then disposes the observer handle, then
 * the native-model handle, using nested finally blocks so a failure in one step does not skip the
 * later ones.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public partial class NativeBackedViewModelBase : IViewModelBase, IDisposable
   {
      #region Field Declaration

      public static string IsInvalidPropertyName;
      public static string ErrorSeverity;
      public static string WarningSeverity;
      public static string InformationSeverity;
      private PropertyChangedEventHandler PropertyChangedEventHandler;
      private EventHandler<DataErrorsChangedEventArgs> EventHandlerOfDataErrorsChangedEventArgs;

      #endregion

      #region Methods Declaration

      //- Event Declarations -
      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         // Subscription is serialized by locking on this instance.
         add
         {
            lock (this)
            {
               PropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(PropertyChangedEventHandler, value);
               GC.KeepAlive(this);
            }
         }
         remove
         {
            lock (this)
            {
               // Delegate.Remove drops the last matching occurrence, so a handler added twice must
               // be removed twice.
               PropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(PropertyChangedEventHandler, value);
               GC.KeepAlive(this);
            }
         }
      }

      //-- Event Raisers --
      protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // With no subscribers the field is null and nothing is raised.
         if ((PropertyChangedEventHandler != null))
         {
            PropertyChangedEventHandler(sender, e);
         }
      }

      /// <summary>
      /// Virtual so derived view models can add follow-up notifications after the base event, as
      /// SolidsPushPullManagerViewModel does for its Use switches.
      /// </summary>
      public virtual void RaisePropertyChanged(string propertyName)
      {
          raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

      //- Event Declarations -
      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
      {
         add
         {
            lock (this)
            {
               EventHandlerOfDataErrorsChangedEventArgs = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(EventHandlerOfDataErrorsChangedEventArgs, value);
               GC.KeepAlive(this);
            }
         }
         remove
         {
            lock (this)
            {
               EventHandlerOfDataErrorsChangedEventArgs = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(EventHandlerOfDataErrorsChangedEventArgs, value);
               GC.KeepAlive(this);
            }
         }
      }

      //-- Event Raisers --
      protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
      {
         if ((EventHandlerOfDataErrorsChangedEventArgs != null))
         {
            EventHandlerOfDataErrorsChangedEventArgs(sender, e);
         }
      }

      public void RaiseErrorsChanged(string propertyName)
      {
          // Wraps the given name, passed through unchanged, in DataErrorsChangedEventArgs for the
          // errors-changed subscribers.
          raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }

      [Browsable(false)]
      public unsafe ISolidsRectangularPatternManager* RawNativeModel
      {
         // Reads the native manager pointer from the handle. KeepAlive holds this object reachable
         // until the read is done.
         get
         {
            ISolidsRectangularPatternManager* rPtr = this.m_spNativeModel.GetNativeModel();
            GC.KeepAlive(this);
            return rPtr;
         }
      }

      protected void RegisterPropertyDestroyer(Action destroyer)
      {
         // Adds the destroyer to one multicast Action unless an equal delegate, with the same
         // method and target, is already in its invocation list. So each destroyer is added once
         // however often it is registered, and invocation follows registration order.
         if ((this.m_PropertyDestroyer == null) || (Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
         {
            this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
         }
         GC.KeepAlive(this);
      }

      /// <summary>
      /// Wraps the native collection in a new managed collection and stores it in the caller's
      /// field through ref.
      /// </summary>
      protected unsafe void CreateInstanceCollection(ref JalnoNor.ViewModels.SolidInstanceReferenceViewModelCollection field, ISolidInstanceReferenceCollection* collection)
      {
         field = new JalnoNor.ViewModels.SolidInstanceReferenceViewModelCollection(collection);
      }

      protected unsafe void CreateEntityCollection(ref JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection)
      {
         field = new JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose(bool disposing)
      {
         // Destroyers run first, then the observer, then the native model. Each later step sits in
         // a finally, so it still runs if an earlier one throws, while the first exception still
         // propagates. The false branch does nothing.
         if (disposing)
         {
            try
            {
                ReleaseManagedResources();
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
         else
         {
            try
            {
            }
            finally
            {
            }
         }
      }

      public void Dispose()
      {
         this.Dispose(true);
         // Finalization is suppressed after the managed-path cleanup has run.
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
      #endregion

      #region Field Declaration

      /// <summary>
      /// Owning handles, both disposed by Dispose(true) after the destroyers have run.
      /// </summary>
      protected readonly global::SolidsRectangularPatternHandle m_spNativeModel;
      protected unsafe IObservableModelProxy* m_pModelProxy;
      protected bool m_InPropertyDestroyer;
      private readonly global::NativeModelHandle3 m_spModelObserver;
      private bool m_IsDisposed;
      private Action m_PropertyDestroyer;

      #endregion

       private void ReleaseManagedResources()
       {
           // Runs each registered property destroyer once.
           System.Action destroyer = this.m_PropertyDestroyer;
           // The list is detached before it is invoked, so a second Dispose(true) finds null. If
           // one destroyer throws, the ones after it in the invocation list do not run.
           this.m_PropertyDestroyer = null;
           destroyer?.Invoke();
       }
   }
}
