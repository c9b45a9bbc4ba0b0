/*
 * Wraps a native counterbore hole style for the managed UI. Two sealed handle classes each own one
 * native holder, allocated by Module1.NewHolder and released by Module1.FreeHolder, and the style
 * handle reads the native model pointer back out of its holder. NativeCounterboreStyleModel owns
 * one style handle and one observer handle, raises PropertyChanged and ErrorsChanged, and keeps a
 * deduplicated chain of property destroyers. On Dispose it first runs the destroyers, which null
 * and dispose child view models, then frees the observer holder and finally the model holder. The
 * two JalnoNor view models add Base, Diameter and Depth children on top of this.
 */
using System;
using System.Windows;
using System.ComponentModel;
using ManagedUI.Interop;

public sealed partial class CounterboreStyleHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe CounterboreStyleHandle(void* p)
    {
        this.pPtr = (NativeLayouts.CounterboreStyleNative*)Module1.NewHolder(p);
    }

    private unsafe NativeLayouts.CounterboreStyleNative* pPtr;

    public unsafe ISolidsHoleCounterboreStyle* GetModel()
    {
        // pPtr is read as a pointer to a pointer, so this returns the value stored in the holder's
        // first slot rather than the holder's own address.
        return *(ISolidsHoleCounterboreStyle**)pPtr;
    }

    public unsafe ISolidsHoleCounterboreStyle* op_MemberSelection()
    {
        // Gives the same result as GetModel, exposed under the CLI name for operator->.
        return *(ISolidsHoleCounterboreStyle**)pPtr;
    }

    public unsafe void reset()
    {
        // Passes the holder itself, not the wrapped model pointer, to the native reset routine.
        NativeMethods.ResetCounterboreStyle(pPtr);
    }

    protected void Dispose(bool disposing)
    {
        // Both branches free the same holder, so explicit disposal and the non-disposing path
        // release it the same way.
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // GC.SuppressFinalize removes this object from finalization once Dispose has run.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The field is passed by ref, so FreeHolder is able to update pPtr itself while releasing the
    /// holder.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class CounterboreObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe CounterboreObserverHandle(void* p)
    {
        // Allocated the same way as the style holder, but typed as a NativeYew layout and used
        // only through reset and Dispose.
        this.pPtr = (NativeLayouts.NativeYew*)Module1.NewHolder(p);
    }

    private unsafe NativeLayouts.NativeYew* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetCounterboreObserver(pPtr);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe void DestroyHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeCounterboreStyleModel : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Owns the native model holder, which Dispose(bool) frees last, after the destroyers and
        /// the observer.
        /// </summary>
        protected readonly global::CounterboreStyleHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::CounterboreObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// This is a multicast chain of DestroyXProperty callbacks, filled by
        /// RegisterPropertyDestroyer and drained by ReleaseModel.
        /// </summary>
        private Action m_PropertyDestroyer;

        public unsafe NativeCounterboreStyleModel(global::ISolidsHoleCounterboreStyle* pNativeModel)
        {
            m_spNativeModel = new global::CounterboreStyleHandle(pNativeModel);
            m_spModelObserver = new global::CounterboreObserverHandle(null);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Browsable(false) hides the raw pointer from property grids, where the
        /// ExpandableObjectConverter would otherwise let users expand the object.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsHoleCounterboreStyle* RawNativeModel
        {
            get { return m_spNativeModel.GetModel(); }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method. Registering DestroyDepthProperty twice
            // on the same instance therefore leaves one entry, and it runs once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Destroyers run first, while both native holders are still allocated, so they
                    // can raise PropertyChanged and dispose children before the holders are freed.
                    ReleaseModel();
                }
                finally
                {
                    // The nested finally blocks free the observer holder and then the model holder
                    // even if a destroyer or the observer disposal throws.
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseModel()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before invoking, so a second Dispose finds nothing to run, and
            // a destroyer that registers again starts a new chain.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

namespace JalnoNor.ViewModels
{
    public abstract class CounterboreStyleBaseViewModel : NativeCounterboreStyleModel
    {
        private bool m_IsDisposed;
        private SolidsHoleStyleCommonViewModel m_Base;

        protected unsafe CounterboreStyleBaseViewModel(global::ISolidsHoleCounterboreStyle* pNativeModel)
            : base(pNativeModel)
        {
        }

        private void DestroyBaseProperty()
        {
            // The inherited flag is set to mark that a property teardown is under way, before the
            // field is cleared.
            m_InPropertyDestroyer = true;
            SolidsHoleStyleCommonViewModel baseViewModel = m_Base;
            m_Base = null;
            // The change is raised after nulling the field, which lets bindings drop the old Base
            // before it is disposed.
            RaisePropertyChanged("Base");
            if (baseViewModel != null)
            {
                ((IDisposable)baseViewModel).Dispose();
            }
        }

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
                    // base.Dispose(true) sits in finally, so the destroyers and handle release in
                    // NativeCounterboreStyleModel run even if the code above throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    public class SolidsHoleCounterboreStyleViewModel : CounterboreStyleBaseViewModel
    {
        private bool m_IsDisposed;
        private EditableDoubleViewModel m_Diameter;
        private EditableDoubleViewModel m_Depth;

        public unsafe SolidsHoleCounterboreStyleViewModel(global::ISolidsHoleCounterboreStyle* pNativeModel)
            : base(pNativeModel)
        {
        }

        private void DestroyDiameterProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel diameter = m_Diameter;
            m_Diameter = null;
            RaisePropertyChanged("Diameter");
            // The object cast makes the null test a plain reference comparison, bypassing any ==
            // operator that EditableDoubleViewModel may define.
            if ((object)diameter != null)
            {
                ((IDisposable)diameter).Dispose();
            }
        }

        private void DestroyDepthProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel depth = m_Depth;
            m_Depth = null;
            RaisePropertyChanged("Depth");
            if ((object)depth != null)
            {
                ((IDisposable)depth).Dispose();
            }
        }

        /// <summary>
        /// Disposal runs from the most derived class upward: this flag first, then
        /// CounterboreStyleBaseViewModel's flag, then NativeCounterboreStyleModel's destroyers and
        /// handles.
        /// </summary>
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
                base.Dispose(false);
            }
        }
    }
}
