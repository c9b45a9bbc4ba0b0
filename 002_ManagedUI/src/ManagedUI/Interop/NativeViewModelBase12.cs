/*
 * Base for view models that wrap a native sweep manager. It holds the native model handle and a
 * model observer handle, carries property-change and error notifications, and collects teardown
 * callbacks. Derived classes register destroyer actions, and Dispose(true) runs them once before
 * releasing the observer and then the native model. Event add and remove are synchronized on the
 * instance, while raising reads the handler field without a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeViewModelBase12 : IViewModelBase, IDisposable
{
    public static string IsInvalidPropertyName;

    public static string ErrorSeverity;

    public static string WarningSeverity;

    public static string InformationSeverity;

    /// <summary>
    /// Released last in Dispose(true), after the destroyers and the observer; RawNativeModel reads
    /// the model pointer through it.
    /// </summary>
    protected readonly SolidsSweepManagerHandle m_spNativeModel;

    protected unsafe IObservableModelProxy* m_pModelProxy;

    /// <summary>
    /// Set to true by the derived Destroy methods before they raise their change notification.
    /// </summary>
    protected bool m_InPropertyDestroyer;

    private readonly ModelObserverHandle13 m_spModelObserver;

    private PropertyChangedEventHandler m_PropertyChangedHandlers;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;

    private bool m_IsDisposed;

    /// <summary>
    /// Multicast list of registered destroyers; null when none are registered or after
    /// ReleaseResources has taken them.
    /// </summary>
    private Action m_PropertyDestroyer;

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
        // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
        // handler while Delegate.Combine builds a new list.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_PropertyChangedHandlers = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandlers, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_PropertyChangedHandlers = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandlers, value);
            GC.KeepAlive(this);
        }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
        // A null list means there are no subscribers, so nothing is invoked.
        m_PropertyChangedHandlers?.Invoke(value0, value1);
    }

    /// <summary>
    /// Virtual, so derived classes can chain further notifications, as the classic manager view
    /// model does for EnableCutBoss.
    /// </summary>
    public virtual void RaisePropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_ErrorsChangedHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandlers, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_ErrorsChangedHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandlers, value);
            GC.KeepAlive(this);
        }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
        m_ErrorsChangedHandlers?.Invoke(value0, value1);
    }

    public void RaiseErrorsChanged(string propertyName)
    {
        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    [Browsable(false)]
    public unsafe ISolidsSweepManager* RawNativeModel
    {
        get
        {
            ISolidsSweepManager* obj = m_spNativeModel.GetModel();
            GC.KeepAlive(this);
            return obj;
        }
    }

    protected void RegisterPropertyDestroyer(Action destroyer)
    {
        // Delegate equality compares target and method, so registering the same method on the same
        // instance twice keeps one entry. Example: registering A, B, A leaves A then B, and each
        // runs once on release.
        if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
        {
            m_PropertyDestroyer = (Action)Delegate.Combine((Delegate)m_PropertyDestroyer, (Delegate)destroyer);
        }
        GC.KeepAlive(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Nested finally blocks make every step run even if an earlier one throws: destroyers
            // first, then the observer handle, then the native model handle.
            try
            {
                ReleaseResources();
            }
            finally
            {
                try
                {
                    m_spModelObserver.Dispose();
                }
                finally
                {
                    m_spNativeModel.Dispose();
                }
            }
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        // Called after cleanup, so the runtime skips finalization for an object whose managed
        // disposal has already run.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private void ReleaseResources()
    {
        // Runs each registered property destroyer once.
        System.Action destroyer = this.m_PropertyDestroyer;
        // Clearing the field before invoking means a second call finds null, and a destroyer
        // registered during the run goes into a fresh list that is not invoked now.
        this.m_PropertyDestroyer = null;
        destroyer?.Invoke();
    }
}
