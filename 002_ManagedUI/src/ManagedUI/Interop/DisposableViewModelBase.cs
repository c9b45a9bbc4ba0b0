using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ManagedUI.Interop
{
   /// <summary>
   /// The common plumbing of a view model that owns its values: change notification, and the
   /// destroyers that set each owned property to null (disposing its value) when it is disposed.
   /// </summary>
   public class DisposableViewModelBase : INotifyPropertyChanged, IDisposable
   {
      protected bool m_InPropertyDestroyer;

      private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

      public event PropertyChangedEventHandler PropertyChanged;

      public void RaisePropertyChanged(string propertyName)
      {
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      protected void RegisterPropertyDestroyer<T>(Action<T> setter)
      {
         if (!m_PropertyDestroyers.Contains(setter))
            m_PropertyDestroyers.Add(setter);
      }

      protected virtual void Dispose(bool disposing)
      {
         if (!disposing)
            return;
         Delegate[] destroyers = m_PropertyDestroyers.ToArray();
         m_PropertyDestroyers.Clear();
         foreach (Delegate destroyer in destroyers)
            destroyer.DynamicInvoke(new object[] { null });
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   }
}
