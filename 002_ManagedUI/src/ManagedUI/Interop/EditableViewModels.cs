using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ManagedUI.Interop
{
   /// <summary>
   /// Marks the plug-in's view models; the collections of them only dispose their items.
   /// </summary>
   public interface IViewModelBase
   {
   }

   /// <summary>
   /// An editable value of a dialog: its Value, with change notification.
   /// </summary>
   public class EditableViewModel<T> : INotifyPropertyChanged, IDisposable
   {
      private T m_Value;

      public event PropertyChangedEventHandler PropertyChanged;

      public T Value
      {
         get { return m_Value; }
         set
         {
            if (EqualityComparer<T>.Default.Equals(m_Value, value))
               return;
            m_Value = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
         }
      }

      public void Dispose()
      {
         PropertyChanged = null;
      }
   }

   public class EditableBoolViewModel : EditableViewModel<bool> { }

   public class EditableDoubleViewModel : EditableViewModel<double> { }

   public class EditableStringViewModel : EditableViewModel<string> { }

   public class EditableIntViewModel : EditableViewModel<int> { }

   /// <summary>An editable colour, as the host's colour number.</summary>
   public class EditableColorViewModel : EditableViewModel<int> { }
}
