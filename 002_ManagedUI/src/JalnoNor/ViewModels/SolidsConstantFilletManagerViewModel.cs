/*
 * Wraps a native fillet-manager pointer as a dialog view model. The constructor hands the pointer
 * to the base and builds one reselect-all command that calls the native model when it runs. It
 * then creates the editable values and the entity collection, and registers a destroyer for each
 * of the nine public properties. Every destroyer follows the same order: set the in-destroyer
 * flag, keep the old value, null the field, raise PropertyChanged, then dispose the old value. The
 * nested check-method view model turns command text into a CheckMethod and mirrors native value
 * items into an observable collection by reading their leading int.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
   /// <summary>
   /// A view-model wrapping a ISolidsConstantFilletManager.
   /// </summary>
   public class SolidsConstantFilletManagerViewModel : JalnoNor.ViewModels.DialogViewModel5
   {
      /// <summary>
      /// The values of the check method the Overflow choice shows. Nothing in the code or its
      /// resources names them: the host lists them (StandardValues), each an int.
      /// </summary>
      public enum CheckMethod : int
      {
      }

      /// <summary>
      /// The pointer goes only to the base constructor. The command lambda reads NativeModel when
      /// it executes, not here, so it calls whatever native model the base holds at that moment.
      /// </summary>
      public unsafe SolidsConstantFilletManagerViewModel(ISolidsConstantFilletManager* pNativeModel)
         : base(pNativeModel)
      {
         // DelegateCommand.CanExecute always returns true, so a bound button is always enabled.
         // Its CanExecuteChanged never fires.
         m_ReselectAllCommand = new DelegateCommand(() => NativeModel.OnReselectAllCommand());

         // These editable values start at their type defaults: Name.Value is null, each bool is
         // false, and Radius.Value is 0.0, until something assigns them.
         m_Name = new EditableStringViewModel();
         m_PropagateAlongTangencies = new EditableBoolViewModel();
         m_MiteredCorners = new EditableBoolViewModel();
         // The host would hand over its editable check method and its collection of selected
         // entities; no member names them, so both start empty over a null native pointer.
         m_Overflow = new EditableCheckMethodViewModel(null);
         // The field is passed by ref so that the helper can assign it itself.
         InitializeEntityCollection(ref m_SolidEntityReferences, null);
         m_Radius = new EditableDoubleViewModel();
         m_Preview = new EditableBoolViewModel();
         m_DoNotCreateModelHistory = new EditableBoolViewModel();

         // There is one destroyer per public property, and the list matches the fields one for
         // one. A new property needs its own destroyer added here, or this class never nulls and
         // disposes its value.
         RegisterPropertyDestroyer(DestroyReselectAllCommandProperty);
         RegisterPropertyDestroyer(DestroyNameProperty);
         RegisterPropertyDestroyer(DestroyPropagateAlongTangenciesProperty);
         RegisterPropertyDestroyer(DestroyMiteredCornersProperty);
         RegisterPropertyDestroyer(DestroyOverflowProperty);
         RegisterPropertyDestroyer(DestroySolidEntityReferencesProperty);
         RegisterPropertyDestroyer(DestroyRadiusProperty);
         RegisterPropertyDestroyer(DestroyPreviewProperty);
         RegisterPropertyDestroyer(DestroyDoNotCreateModelHistoryProperty);
      }

      #region ReselectAllCommand Property
      /// <summary>
      /// Set once in the constructor and cleared only by its destroyer. With no setter, the same
      /// command instance lives until it is destroyed.
      /// </summary>
      private ICommand m_ReselectAllCommand;

      /// <summary>
      /// The display name is the same string the destroyer raises in PropertyChanged, so bindings
      /// and the property grid refer to one name.
      /// </summary>
      [DisplayName("ReselectAllCommand")]
      public ICommand ReselectAllCommand
      {
         get { return m_ReselectAllCommand; }
      }

      /// <summary>
      /// Nulls the field before notifying, so listeners that re-read ReselectAllCommand during the
      /// event get null instead of a command about to go away.
      /// </summary>
      private void DestroyReselectAllCommandProperty()
      {
         // Set before the notification so that handlers running inside RaisePropertyChanged can
         // see a destroyer is running. Nothing in this class sets it back to false.
         m_InPropertyDestroyer = true;
         ICommand oldValue = m_ReselectAllCommand;
         m_ReselectAllCommand = null;
         RaisePropertyChanged("ReselectAllCommand");
         // DelegateCommand does not implement IDisposable, so for the command built in the
         // constructor this test is false and the command is just dropped.
         if (oldValue is IDisposable)
            ((IDisposable)oldValue).Dispose();
      }
      #endregion

      #region Name Property
      private EditableStringViewModel m_Name;

      [DisplayName("Name")]
      public EditableStringViewModel Name
      {
         get { return m_Name; }
      }

      /// <summary>
      /// Running it a second time finds the field already null, so nothing is disposed twice, but
      /// PropertyChanged is still raised again.
      /// </summary>
      private void DestroyNameProperty()
      {
         m_InPropertyDestroyer = true;
         EditableStringViewModel oldValue = m_Name;
         m_Name = null;
         RaisePropertyChanged("Name");
         // EditableViewModel.Dispose only clears its PropertyChanged subscribers, so a view still
         // holding the old Name stops getting its updates.
         if (oldValue != null)
            oldValue.Dispose();
      }
      #endregion

      #region PropagateAlongTangencies Property
      private EditableBoolViewModel m_PropagateAlongTangencies;

      [DisplayName("PropagateAlongTangencies")]
      public EditableBoolViewModel PropagateAlongTangencies
      {
         get { return m_PropagateAlongTangencies; }
      }

      private void DestroyPropagateAlongTangenciesProperty()
      {
         m_InPropertyDestroyer = true;
         EditableBoolViewModel oldValue = m_PropagateAlongTangencies;
         m_PropagateAlongTangencies = null;
         RaisePropertyChanged("PropagateAlongTangencies");
         if (oldValue != null)
            oldValue.Dispose();
      }
      #endregion

      #region MiteredCorners Property
      private EditableBoolViewModel m_MiteredCorners;

      [DisplayName("MiteredCorners")]
      public EditableBoolViewModel MiteredCorners
      {
         get { return m_MiteredCorners; }
      }

      private void DestroyMiteredCornersProperty()
      {
         m_InPropertyDestroyer = true;
         EditableBoolViewModel oldValue = m_MiteredCorners;
         m_MiteredCorners = null;
         RaisePropertyChanged("MiteredCorners");
         if (oldValue != null)
            oldValue.Dispose();
      }
      #endregion

      #region Overflow Property
      private EditableCheckMethodViewModel m_Overflow;

      [DisplayName("Overflow")]
      public EditableCheckMethodViewModel Overflow
      {
         get { return m_Overflow; }
      }

      /// <summary>
      /// Same order as the other destroyers. The check-method view model is disposed only after
      /// listeners have seen Overflow become null.
      /// </summary>
      private void DestroyOverflowProperty()
      {
         m_InPropertyDestroyer = true;
         EditableCheckMethodViewModel oldValue = m_Overflow;
         m_Overflow = null;
         RaisePropertyChanged("Overflow");
         if (oldValue != null)
            oldValue.Dispose();
      }
      #endregion

      #region SolidEntityReferences Property
      private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

      [DisplayName("SolidEntityReferences")]
      public SolidEntityReferenceViewModelCollection SolidEntityReferences
      {
         get { return m_SolidEntityReferences; }
      }

      /// <summary>
      /// Disposing the old collection happens after the notification, so a bound list has already
      /// switched to null before its items go away.
      /// </summary>
      private void DestroySolidEntityReferencesProperty()
      {
         m_InPropertyDestroyer = true;
         SolidEntityReferenceViewModelCollection oldValue = m_SolidEntityReferences;
         m_SolidEntityReferences = null;
         RaisePropertyChanged("SolidEntityReferences");
         if (oldValue != null)
            oldValue.Dispose();
      }
      #endregion

      #region Radius Property
      private EditableDoubleViewModel m_Radius;

      [DisplayName("Radius")]
      public EditableDoubleViewModel Radius
      {
         get { return m_Radius; }
      }

      /// <summary>
      /// If the field is null (already destroyed), only the notification is raised and nothing is
      /// disposed.
      /// </summary>
      private void DestroyRadiusProperty()
      {
         m_InPropertyDestroyer = true;
         EditableDoubleViewModel oldValue = m_Radius;
         m_Radius = null;
         RaisePropertyChanged("Radius");
         if (oldValue != null)
            oldValue.Dispose();
      }
      #endregion

      #region Preview Property
      private EditableBoolViewModel m_Preview;

      [DisplayName("Preview")]
      public EditableBoolViewModel Preview
      {
         get { return m_Preview; }
      }

      private void DestroyPreviewProperty()
      {
         m_InPropertyDestroyer = true;
         EditableBoolViewModel oldValue = m_Preview;
         m_Preview = null;
         RaisePropertyChanged("Preview");
         if (oldValue != null)
            oldValue.Dispose();
      }
      #endregion

      #region DoNotCreateModelHistory Property
      private EditableBoolViewModel m_DoNotCreateModelHistory;

      [DisplayName("DoNotCreateModelHistory")]
      public EditableBoolViewModel DoNotCreateModelHistory
      {
         get { return m_DoNotCreateModelHistory; }
      }

      private void DestroyDoNotCreateModelHistoryProperty()
      {
         m_InPropertyDestroyer = true;
         EditableBoolViewModel oldValue = m_DoNotCreateModelHistory;
         m_DoNotCreateModelHistory = null;
         RaisePropertyChanged("DoNotCreateModelHistory");
         if (oldValue != null)
            oldValue.Dispose();
      }
      #endregion

      #region EditableCheckMethodViewModel

      /// <summary>
      /// The editable check method, with an assign command that sets Value from its text.
      /// </summary>
      public class EditableCheckMethodViewModel : ManagedUI.Interop.EditableCheckMethodViewModel
      {
         /// <summary>
         /// The native pointer goes to the base. Here the constructor adds only the assign command
         /// and its destroyer.
         /// </summary>
         public unsafe EditableCheckMethodViewModel(ISolidsConstantFilletManager.IEditableCheckMethod* pNativeModel)
            : base(pNativeModel)
         {
            // DelegateCommand<string> passes a string parameter straight through. Any other
            // parameter is converted with Convert.ChangeType in invariant culture before it
            // reaches OnAssignValueCommand.
            m_AssignValueCommand = new DelegateCommand<string>((value) => OnAssignValueCommand(value));
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
         }

         private ICommand m_AssignValueCommand;

         /// <summary>
         /// Browsable(false) hides the command from property grids, while data binding can still
         /// reach it by name.
         /// </summary>
         [Browsable(false)]
         [DisplayName("AssignValueCommand")]
         public ICommand AssignValueCommand
         {
            get { return m_AssignValueCommand; }
         }

         /// <summary>
         /// A DelegateCommand&lt;string&gt; is not IDisposable, so this destroyer only nulls the
         /// field and notifies.
         /// </summary>
         private void DestroyAssignValueCommandProperty()
         {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            if (oldValue is IDisposable)
               ((IDisposable)oldValue).Dispose();
         }

         /// <summary>
         /// CheckMethod declares no members, so only numeric text can succeed: "2" gives
         /// (CheckMethod)2, while a name such as "Top" throws ArgumentException and null throws
         /// ArgumentNullException.
         /// </summary>
         private void OnAssignValueCommand(string value)
         {
            // The text is the value's number (or a member's name); other text throws.
            Value = (CheckMethod)Enum.Parse(typeof(CheckMethod), value);
         }

         /// <summary>
         /// Each call adds one entry. Nothing checks for a value already present, so the same
         /// enumerator can appear twice.
         /// </summary>
         protected override unsafe void AddCollectionValue(ObservableCollection<CheckMethod> collection, global::NativeLayouts.NativeValuePointer* spValue)
         {
            // The native value item holds the enumerator as its first field.
            collection.Add((CheckMethod)(*(int*)spValue));
         }

         protected override unsafe void RemoveCollectionValue(ObservableCollection<CheckMethod> collection, global::NativeLayouts.NativeValuePointer* spValue)
         {
            // ObservableCollection.Remove drops only the first equal entry and does nothing if
            // none matches. A value added twice needs two removals.
            collection.Remove((CheckMethod)(*(int*)spValue));
         }
      }
      #endregion
   }
}
