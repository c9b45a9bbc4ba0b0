/*
 * Wraps a native countersink hole style for the managed UI in the same layered form used for
 * counterbore styles. Two handle classes own native holders created by Module1.NewHolder and freed
 * by Module1.FreeHolder. NativeCountersinkStyleModel owns both handles, forwards change and error
 * notifications, and keeps a deduplicated destroyer chain. CountersinkStyleBaseViewModel adds a
 * disposable Base child. Disposal sets the derived flag first, then runs the destroyers, then
 * frees the observer holder and the model holder.
 */
using System;
using System.Windows;
using System.ComponentModel;
using ManagedUI.Interop;

public sealed partial class CountersinkStyleHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe CountersinkStyleHandle(void* p)
    {
        this.pPtr = (NativeLayouts.CountersinkStyleNative*)Module1.NewHolder(p);
    }

    private unsafe NativeLayouts.CountersinkStyleNative* pPtr;

    public unsafe ISolidsHoleCountersinkStyle* GetModel()
    {
        // The holder's first slot holds the wrapped pointer, so dereferencing pPtr as
        // ISolidsHoleCountersinkStyle** returns the native model.
        return *(ISolidsHoleCountersinkStyle**)pPtr;
    }

    public unsafe ISolidsHoleCountersinkStyle* op_MemberSelection()
    {
        // Returns exactly what GetModel returns; this is the CLI spelling of operator->.
        return *(ISolidsHoleCountersinkStyle**)pPtr;
    }

    public unsafe void reset()
    {
        // The native reset routine receives the holder pointer, not the model pointer read by
        // GetModel.
        NativeMethods.ResetCountersinkStyle(pPtr);
    }

    protected void Dispose(bool disposing)
    {
        // The disposing and finalizing paths call the same FreeHolder on the same field.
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

    /// <summary>
    /// Passing pPtr by ref lets FreeHolder modify the field as it releases the holder.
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

public sealed partial class CountersinkObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe CountersinkObserverHandle(void* p)
    {
        // The observer holder uses a NativeZinc layout and is reached only through reset and
        // Dispose.
        this.pPtr = (NativeLayouts.NativeZinc*)Module1.NewHolder(p);
    }

    private unsafe NativeLayouts.NativeZinc* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetCountersinkObserver(pPtr);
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
    public partial class NativeCountersinkStyleModel : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Owns the native countersink holder, which Dispose(bool) releases after the destroyers
        /// and the observer holder.
        /// </summary>
        protected readonly global::CountersinkStyleHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::CountersinkObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Accumulates the DestroyXProperty callbacks of derived view models; ReleaseModel takes
        /// and clears it during disposal.
        /// </summary>
        private Action m_PropertyDestroyer;

        public unsafe NativeCountersinkStyleModel(global::ISolidsHoleCountersinkStyle* pNativeModel)
        {
            m_spNativeModel = new global::CountersinkStyleHandle(pNativeModel);
            // The observer holder is constructed around a null pointer.
            m_spModelObserver = new global::CountersinkObserverHandle(null);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The local copy keeps the null check and the invocation on the same delegate even if
            // subscribers change concurrently.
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
        /// Reads the native pointer through the style handle on each access rather than caching it.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsHoleCountersinkStyle* RawNativeModel
        {
            get { return m_spNativeModel.GetModel(); }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer is appended only when no equal delegate, meaning the same target and
            // method, is already in the invocation list, so repeated registration adds nothing.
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
                    // Property destroyers run before either handle is freed, so child teardown and
                    // its PropertyChanged notifications happen while the native holders still
                    // exist.
                    ReleaseModel();
                }
                finally
                {
                    // Inner try/finally blocks guarantee that the model holder is freed after the
                    // observer holder even when an earlier step throws.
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
            // Nulling the field before the call means a repeated Dispose invokes nothing and a
            // re-registering destroyer starts a new chain.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

namespace JalnoNor.ViewModels
{
    public abstract class CountersinkStyleBaseViewModel : NativeCountersinkStyleModel
    {
        private bool m_IsDisposed;
        private SolidsHoleStyleCommonViewModel m_Base;

        protected unsafe CountersinkStyleBaseViewModel(global::ISolidsHoleCountersinkStyle* pNativeModel)
            : base(pNativeModel)
        {
        }

        private void DestroyBaseProperty()
        {
            m_InPropertyDestroyer = true;
            SolidsHoleStyleCommonViewModel baseViewModel = m_Base;
            m_Base = null;
            // Listeners are told Base changed only after the field is null, and the old view model
            // is disposed only after they have been notified.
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
                    // Kept in finally so NativeCountersinkStyleModel still runs its destroyers and
                    // frees both holders if the flag handling above throws.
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
