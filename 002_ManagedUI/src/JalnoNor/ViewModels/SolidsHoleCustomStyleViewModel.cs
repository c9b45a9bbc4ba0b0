/*
 * Holds the view model for a custom hole style: seven segment-editing commands, the segments
 * collection, the available segment styles and an index the view uses to scroll a new segment into
 * view. Each backing field has a private destroyer that nulls the field, raises PropertyChanged so
 * bindings read null, and then disposes the old value. When the segments collection reports an
 * Add, OnSegmentsCollectionChanged copies the new item's index into SegmentScrollIntoViewIndex.
 * Dispose detaches that handler before handing off to the base chain. The nested editor turns
 * native segment-style items into SegmentStyleEnum entries of an observable collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public partial class SolidsHoleCustomStyleViewModel : SolidsHoleStyleBaseViewModel
    {
        private bool m_IsDisposed;
        private ICommand m_AddSegmentToBottomCommand;
        private ICommand m_MoveSegmentUpCommand;
        private ICommand m_MoveSegmentDownCommand;
        private ICommand m_DeleteSegmentCommand;
        private ICommand m_AddSegmentAboveSegmentCommand;
        private ICommand m_AddSegmentBelowSegmentCommand;
        private ICommand m_AddBottomAngleSegmentCommand;
        /// <summary>
        /// Its CollectionChanged event is what drives SegmentScrollIntoViewIndex through
        /// m_SegmentsCollectionChangedHandler.
        /// </summary>
        private SolidsHoleCustomSegmentViewModelCollection m_Segments;
        /// <summary>
        /// DestroyActiveSegmentProperty disposes whatever segment is held here through a direct
        /// IDisposable cast.
        /// </summary>
        private SolidsHoleCustomSegmentViewModel m_ActiveSegment;
        /// <summary>
        /// Zero-based position in Segments for the view to scroll to; it starts at 0 and changes
        /// only through the setter.
        /// </summary>
        private int m_SegmentScrollIntoViewIndex;
        /// <summary>
        /// The exact delegate that Dispose removes from the Segments collection's CollectionChanged
        /// event.
        /// </summary>
        private NotifyCollectionChangedEventHandler m_SegmentsCollectionChangedHandler;

        #region Destructors and Finalizers

        /// <summary>
        /// The disposing path detaches the collection handler and then runs the base cleanup. The
        /// non-disposing path touches no managed members and only forwards the flag.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            // The detach sits in try so that base.Dispose(true) still runs if it throws. Segments
            // can already be null here, for example after DestroySegmentsProperty, and the null
            // check skips the detach in that case.
            if (isDisposing)
            try
            {
                // We need to unsubscribe collection changed events prior to base Dispose
                if (Segments != null)
                    ((INotifyCollectionChanged)Segments).CollectionChanged -= m_SegmentsCollectionChangedHandler;
            }
            finally
            {
                // Down the chain, NotifyingModelBase runs the registered property destroyers and
                // then frees its native observer and model holders.
                base.Dispose(true);
            }
            else
            try
            {
            }
            finally
            {
                // Nothing is released at this level when not disposing.
                base.Dispose(false);
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get-only. Within this class, the only member that writes the field is the destroyer
        /// below, and it writes null.
        /// </summary>
        [DisplayName("AddSegmentToBottomCommand")]
        public ICommand AddSegmentToBottomCommand
        {
            get
            {
                return m_AddSegmentToBottomCommand;
            }
        }

        /// <summary>
        /// The field is nulled before PropertyChanged is raised, so a bound view re-reads null and
        /// not a command that is about to be disposed. The soft cast then disposes the old command
        /// only if it implements IDisposable, since an ICommand need not.
        /// </summary>
        private void DestroyAddSegmentToBottomCommandProperty()
        {
            // This flag lives in NotifyingModelBase and is shared by every destroyer of the
            // object; none of them set it back to false.
            m_InPropertyDestroyer = true;
            var value = m_AddSegmentToBottomCommand;
            m_AddSegmentToBottomCommand = null;
            RaisePropertyChanged("AddSegmentToBottomCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        [DisplayName("MoveSegmentUpCommand")]
        public ICommand MoveSegmentUpCommand
        {
            get
            {
                return m_MoveSegmentUpCommand;
            }
        }

        /// <summary>
        /// Follows the same order as the other command destroyers: clear, notify, then dispose only
        /// if disposable.
        /// </summary>
        private void DestroyMoveSegmentUpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_MoveSegmentUpCommand;
            m_MoveSegmentUpCommand = null;
            RaisePropertyChanged("MoveSegmentUpCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        [DisplayName("MoveSegmentDownCommand")]
        public ICommand MoveSegmentDownCommand
        {
            get
            {
                return m_MoveSegmentDownCommand;
            }
        }

        private void DestroyMoveSegmentDownCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_MoveSegmentDownCommand;
            m_MoveSegmentDownCommand = null;
            RaisePropertyChanged("MoveSegmentDownCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        [DisplayName("DeleteSegmentCommand")]
        public ICommand DeleteSegmentCommand
        {
            get
            {
                return m_DeleteSegmentCommand;
            }
        }

        /// <summary>
        /// Once this runs, any button bound to DeleteSegmentCommand sees a null command.
        /// </summary>
        private void DestroyDeleteSegmentCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_DeleteSegmentCommand;
            m_DeleteSegmentCommand = null;
            RaisePropertyChanged("DeleteSegmentCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        [DisplayName("AddSegmentAboveSegmentCommand")]
        public ICommand AddSegmentAboveSegmentCommand
        {
            get
            {
                return m_AddSegmentAboveSegmentCommand;
            }
        }

        private void DestroyAddSegmentAboveSegmentCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_AddSegmentAboveSegmentCommand;
            m_AddSegmentAboveSegmentCommand = null;
            RaisePropertyChanged("AddSegmentAboveSegmentCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        [DisplayName("AddSegmentBelowSegmentCommand")]
        public ICommand AddSegmentBelowSegmentCommand
        {
            get
            {
                return m_AddSegmentBelowSegmentCommand;
            }
        }

        private void DestroyAddSegmentBelowSegmentCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_AddSegmentBelowSegmentCommand;
            m_AddSegmentBelowSegmentCommand = null;
            RaisePropertyChanged("AddSegmentBelowSegmentCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        [DisplayName("AddBottomAngleSegmentCommand")]
        public ICommand AddBottomAngleSegmentCommand
        {
            get
            {
                return m_AddBottomAngleSegmentCommand;
            }
        }

        /// <summary>
        /// The bottom-angle command is torn down the same way, and a non-disposable command is
        /// simply dropped.
        /// </summary>
        private void DestroyAddBottomAngleSegmentCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_AddBottomAngleSegmentCommand;
            m_AddBottomAngleSegmentCommand = null;
            RaisePropertyChanged("AddBottomAngleSegmentCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        private ViewModelCollection m_SegmentStyles;

        public ViewModelCollection SegmentStyles
        {
            get
            {
                return m_SegmentStyles;
            }
        }

        /// <summary>
        /// Unlike the command destroyers, this uses a hard cast. The stored collection must
        /// therefore implement IDisposable, or an InvalidCastException is thrown after listeners
        /// have already been told the value is null.
        /// </summary>
        private void DestroySegmentStylesProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_SegmentStyles;
            m_SegmentStyles = null;
            RaisePropertyChanged("SegmentStyles");
            if (value != null)
                ((IDisposable)value).Dispose();
        }

        public SolidsHoleCustomSegmentViewModelCollection Segments
        {
            get
            {
                return m_Segments;
            }
        }

        /// <summary>
        /// Uses the same hard cast. After it runs, Segments returns null, so a later Dispose skips
        /// the handler detach.
        /// </summary>
        private void DestroySegmentsProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_Segments;
            m_Segments = null;
            RaisePropertyChanged("Segments");
            if (value != null)
                ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// Raises the change under the name ActiveSegment and disposes the held segment through a
        /// direct cast.
        /// </summary>
        private void DestroyActiveSegmentProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_ActiveSegment;
            m_ActiveSegment = null;
            RaisePropertyChanged("ActiveSegment");
            if (value != null)
                ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// The setter notifies only on a real change. If two segments are added in turn at index 3,
        /// the first raises PropertyChanged (for example 0 to 3), and the second leaves the value
        /// at 3 and raises nothing.
        /// </summary>
        public int SegmentScrollIntoViewIndex
        {
            get
            {
                return m_SegmentScrollIntoViewIndex;
            }

            set
            {
                if (m_SegmentScrollIntoViewIndex != value)
                {
                    m_SegmentScrollIntoViewIndex = value;
                    RaisePropertyChanged("SegmentScrollIntoViewIndex");
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Remove, Move, Replace and Reset leave the index as it was. Example: appending to four
        /// segments gives NewStartingIndex 4, so the fifth row is requested. An Add raised without
        /// an index reports -1, and that -1 is stored as is.
        /// </summary>
        private void OnSegmentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Set the index to scroll into view to the newly added item
            if (e.Action == NotifyCollectionChangedAction.Add)
                SegmentScrollIntoViewIndex = e.NewStartingIndex;
        }

        #endregion

        public partial class EditableSegmentStyleEnumViewModel : AssignableSegmentStyleEditor
        {
            private bool m_IsDisposed;

            #region Destructors and Finalizers

            /// <summary>
            /// The first disposing call sets the flag. Every call forwards through
            /// AssignableSegmentStyleEditor to SegmentStyleEditorBase, which unsubscribes the
            /// native value observers.
            /// </summary>
            protected override void Dispose(bool isDisposing)
            {
                if (isDisposing)
                try
                {
                    if (!m_IsDisposed)
                        m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(true);
                }
                else
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }

            #endregion
        /// <summary>
        /// Reads a 32-bit int at the item address and casts it, so a stored 2 becomes Taper. The
        /// cast does not validate: an int outside 0 to 4 is added as an unnamed enum value.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleCustomStyleViewModel.SegmentStyleEnum> collection, NativeSegmentStyleItem* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((SolidsHoleCustomStyleViewModel.SegmentStyleEnum)(*(int*)spValue));
        }

        /// <summary>
        /// ObservableCollection.Remove drops only the first equal entry and returns false without
        /// error when none is found. With two Threaded entries, one of them remains.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleCustomStyleViewModel.SegmentStyleEnum> collection, NativeSegmentStyleItem* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((SolidsHoleCustomStyleViewModel.SegmentStyleEnum)(*(int*)spValue));
        }
        }

        /// <summary>
        /// AddCollectionValue and RemoveCollectionValue read these explicit numbers from native
        /// items, and OnAssignValueCommand parses these names. Renumbering would therefore map
        /// native items to different styles, and renaming would change which strings are accepted.
        /// </summary>
        public enum SegmentStyleEnum
        {
            Straight = 0,
            Threaded = 1,
            Taper = 2,
            Fillet = 3,
            Tip = 4,
        }
    }
}
