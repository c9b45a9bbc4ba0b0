/*
 * Extends DialogViewModelBase2 with ten command slots, seven editable value view models and a
 * collection of solid-entity references, on top of an ISolidsChamferTwoDistanceManager. Every slot
 * has a private destroyer with one pattern: set the base's m_InPropertyDestroyer flag, copy the
 * field, null it, raise PropertyChanged under the property's name, then dispose the old object.
 * Destroyers run only after RegisterPropertyDestroyer has added them. They then run once, when
 * Dispose(true) reaches NativeViewModelBase3, which afterwards frees the observer and manager
 * handles.
 */
namespace JalnoNor.ViewModels
{
    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public class SolidsChamferTwoDistanceManagerViewModel : JalnoNor.ViewModels.DialogViewModelBase2
    {

        // FIELDS
        private bool m_IsDisposed;

        /// <summary>
        /// Ten command slots follow; each is exposed through a read-only property and cleared by
        /// its own destroyer.
        /// </summary>
        private ICommand m_PreviewCommand;

        private ICommand m_OKNewCommand;

        private ICommand m_OKRegenCommand;

        private ICommand m_RemoveSolidEntityCommand;

        private ICommand m_AddSelectionCommand;

        private ICommand m_ReselectAllCommand;

        private ICommand m_SwitchReferenceFaceCommand;

        private ICommand m_SwitchAllReferenceFacesCommand;

        private ICommand m_ListGotFocusCommand;

        private ICommand m_ListLostFocusCommand;

        /// <summary>
        /// Seven editable value slots follow, four bool, one string and two double; unlike the
        /// commands, none has a getter in this class.
        /// </summary>
        private EditableBoolViewModel m_Preview;

        private EditableBoolViewModel m_PropagateAlongTangencies;

        private EditableBoolViewModel m_MiteredCorners;

        private EditableStringViewModel m_Name;

        private EditableDoubleViewModel m_Distance1;

        private EditableDoubleViewModel m_Distance2;

        private EditableBoolViewModel m_DoNotCreateModelHistory;

        /// <summary>
        /// NativeViewModelBase3.CreateSolidEntityReferences takes a ref field and a native
        /// ISolidEntityReferenceCollection pointer, so passing this field builds the collection in
        /// place.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;


        // PROPERTIES
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                // Returns the current slot value, which is null once DestroyPreviewCommandProperty
                // has run.
                return this.m_PreviewCommand;
            }
        }

        private void DestroyPreviewCommandProperty()
        {
            // Marks the base as inside a property destroyer; the flag is shared by every destroyer
            // and stays true afterwards, as none here clears it.
            this.m_InPropertyDestroyer = true;
            ICommand previewCommand = this.m_PreviewCommand;
            // Nulling before the notification means a binding that re-reads PreviewCommand in
            // response sees null rather than a command about to be disposed.
            this.m_PreviewCommand = null;
            // The string must match the property name exactly, or bound controls will not refresh;
            // keep it in step with the DisplayName attribute when renaming.
            this.RaisePropertyChanged("PreviewCommand");
            // Only commands that implement IDisposable are disposed; the as-cast yields null
            // otherwise, and a slot that was already null is skipped the same way.
            IDisposable disposable = previewCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this view model reachable until the destroyer has finished with its fields.
            GC.KeepAlive(this);
        }

        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get
            {
                return this.m_OKNewCommand;
            }
        }

        private void DestroyOKNewCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand okNewCommand = this.m_OKNewCommand;
            // If this destroyer runs on an already-cleared slot, RaisePropertyChanged still fires
            // for OKNewCommand, but there is nothing to dispose.
            this.m_OKNewCommand = null;
            this.RaisePropertyChanged("OKNewCommand");
            IDisposable disposable = okNewCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("OKRegenCommand")]
        public ICommand OKRegenCommand
        {
            get
            {
                return this.m_OKRegenCommand;
            }
        }

        private void DestroyOKRegenCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand okRegenCommand = this.m_OKRegenCommand;
            this.m_OKRegenCommand = null;
            this.RaisePropertyChanged("OKRegenCommand");
            IDisposable disposable = okRegenCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveSolidEntityCommand")]
        public ICommand RemoveSolidEntityCommand
        {
            get
            {
                return this.m_RemoveSolidEntityCommand;
            }
        }

        private void DestroyRemoveSolidEntityCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand removeSolidEntityCommand = this.m_RemoveSolidEntityCommand;
            this.m_RemoveSolidEntityCommand = null;
            // PropertyChanged handlers run synchronously inside this call, before Dispose below. A
            // handler that throws stops this destroyer with the old command still undisposed, and
            // the destroyers after it in the chain are skipped.
            this.RaisePropertyChanged("RemoveSolidEntityCommand");
            IDisposable disposable = removeSolidEntityCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("AddSelectionCommand")]
        public ICommand AddSelectionCommand
        {
            get
            {
                return this.m_AddSelectionCommand;
            }
        }

        private void DestroyAddSelectionCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand addSelectionCommand = this.m_AddSelectionCommand;
            this.m_AddSelectionCommand = null;
            this.RaisePropertyChanged("AddSelectionCommand");
            IDisposable disposable = addSelectionCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectAllCommand")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return this.m_ReselectAllCommand;
            }
        }

        private void DestroyReselectAllCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand reselectAllCommand = this.m_ReselectAllCommand;
            this.m_ReselectAllCommand = null;
            this.RaisePropertyChanged("ReselectAllCommand");
            IDisposable disposable = reselectAllCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SwitchReferenceFaceCommand")]
        public ICommand SwitchReferenceFaceCommand
        {
            get
            {
                return this.m_SwitchReferenceFaceCommand;
            }
        }

        private void DestroySwitchReferenceFaceCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand switchReferenceFaceCommand = this.m_SwitchReferenceFaceCommand;
            this.m_SwitchReferenceFaceCommand = null;
            this.RaisePropertyChanged("SwitchReferenceFaceCommand");
            IDisposable disposable = switchReferenceFaceCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("SwitchAllReferenceFacesCommand")]
        public ICommand SwitchAllReferenceFacesCommand
        {
            get
            {
                return this.m_SwitchAllReferenceFacesCommand;
            }
        }

        private void DestroySwitchAllReferenceFacesCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand switchAllReferenceFacesCommand = this.m_SwitchAllReferenceFacesCommand;
            this.m_SwitchAllReferenceFacesCommand = null;
            this.RaisePropertyChanged("SwitchAllReferenceFacesCommand");
            IDisposable disposable = switchAllReferenceFacesCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return this.m_ListGotFocusCommand;
            }
        }

        private void DestroyListGotFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand listGotFocusCommand = this.m_ListGotFocusCommand;
            this.m_ListGotFocusCommand = null;
            // Got-focus and lost-focus commands are separate slots with separate destroyers, so
            // each is cleared and announced on its own.
            this.RaisePropertyChanged("ListGotFocusCommand");
            IDisposable disposable = listGotFocusCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return this.m_ListLostFocusCommand;
            }
        }

        private void DestroyListLostFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand listLostFocusCommand = this.m_ListLostFocusCommand;
            this.m_ListLostFocusCommand = null;
            this.RaisePropertyChanged("ListLostFocusCommand");
            IDisposable disposable = listLostFocusCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyPreviewProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Editable values are disposed directly rather than through an IDisposable cast, since
            // EditableBoolViewModel exposes Dispose itself; the null check covers a slot that was
            // never set.
            EditableBoolViewModel preview = this.m_Preview;
            this.m_Preview = null;
            // Raised under "Preview", not "PreviewCommand": the value and the command slot are
            // announced separately, so a binding to one does not refresh the other.
            this.RaisePropertyChanged("Preview");
            if (preview != null)
            {
                preview.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyPropagateAlongTangenciesProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel propagateAlongTangencies = this.m_PropagateAlongTangencies;
            this.m_PropagateAlongTangencies = null;
            this.RaisePropertyChanged("PropagateAlongTangencies");
            if (propagateAlongTangencies != null)
            {
                propagateAlongTangencies.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyMiteredCornersProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel miteredCorners = this.m_MiteredCorners;
            this.m_MiteredCorners = null;
            this.RaisePropertyChanged("MiteredCorners");
            if (miteredCorners != null)
            {
                miteredCorners.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyNameProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableStringViewModel name = this.m_Name;
            this.m_Name = null;
            this.RaisePropertyChanged("Name");
            if (name != null)
            {
                name.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyDistance1Property()
        {
            this.m_InPropertyDestroyer = true;
            EditableDoubleViewModel distance = this.m_Distance1;
            this.m_Distance1 = null;
            // Distance1 and Distance2 are cleared and announced independently, so one can be
            // destroyed while the other is still bound.
            this.RaisePropertyChanged("Distance1");
            if (distance != null)
            {
                distance.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyDistance2Property()
        {
            this.m_InPropertyDestroyer = true;
            EditableDoubleViewModel distance2 = this.m_Distance2;
            this.m_Distance2 = null;
            this.RaisePropertyChanged("Distance2");
            if (distance2 != null)
            {
                distance2.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyDoNotCreateModelHistoryProperty()
        {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel doNotCreateModelHistory = this.m_DoNotCreateModelHistory;
            this.m_DoNotCreateModelHistory = null;
            this.RaisePropertyChanged("DoNotCreateModelHistory");
            if (doNotCreateModelHistory != null)
            {
                doNotCreateModelHistory.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Has no DisplayName attribute, unlike the command properties; its destroyer raises
        /// PropertyChanged under the property name itself.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return this.m_SolidEntityReferences;
            }
        }

        private void DestroySolidEntityReferencesProperty()
        {
            this.m_InPropertyDestroyer = true;
            // The collection is disposed last in this destroyer, after listeners to
            // SolidEntityReferences have been told it is gone; any cleanup of its items is left to
            // its own Dispose.
            SolidEntityReferenceViewModelCollection solidEntityReferences = this.m_SolidEntityReferences;
            this.m_SolidEntityReferences = null;
            this.RaisePropertyChanged("SolidEntityReferences");
            if (solidEntityReferences != null)
            {
                solidEntityReferences.Dispose();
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
                    // This m_IsDisposed is private to this class and distinct from the same-named
                    // fields in DialogViewModelBase2 and NativeViewModelBase3; setting it does not
                    // stop base.Dispose in the finally from running.
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    // The call climbs to DialogViewModelBase2 and then NativeViewModelBase3, where
                    // registered destroyers run and the observer and manager handles are disposed.
                    base.Dispose(disposing);
                }
            }
            try
            {
            }
            finally
            {
                // With disposing false the chain reaches NativeViewModelBase3, whose Dispose(bool)
                // does nothing in that case, so no destroyer runs and no handle is freed.
                base.Dispose(disposing);
            }
        }
    }
}
