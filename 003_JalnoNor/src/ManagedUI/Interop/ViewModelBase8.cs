/*
 * Serves as the base for view models over the native draft-to-face manager. It holds the manager
 * pointer in a NativeModelHandle5, raises PropertyChanged and ErrorsChanged, and keeps the
 * teardown callbacks that derived setters register. Command setters are combined into one
 * multicast delegate; other property setters go into a list. Dispose(true) calls all of them with
 * null so each property disposes its current value, then resets the model handle and disposes both
 * native handles. It reports no validation errors.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JalnoNor.Interop;
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase8 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// The observer handle starts with a null pointer, and this class never calls its reset.
        /// </summary>
        public unsafe ViewModelBase8(global::ISolidsDraftToFaceManager* pNativeModel)
        {
            this.m_spNativeModel = new global::NativeModelHandle5(pNativeModel);
            this.m_spModelObserverImpl = new global::NativeObserverHandle6(null);
        }
        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsDraftToFaceManager NativeModel => ref *this.RawNativeModel;
        /// <summary>
        /// Runs only from Dispose(true). Property setters run while the native model slot is still
        /// unreset; the slot is reset only after every callback has nulled its property.
        /// </summary>
        private void ReleaseManagedResources()
        {
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            bool flag = commandDestroyer != null;
            if (flag)
            {
                // Invokes every combined command setter with null, in registration order. The
                // field is then cleared so that a second disposal skips this block.
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            foreach (Delegate destroyer in this.m_PropertyDestroyers)
            {
                // DynamicInvoke with a one-element array holding null passes a single null
                // argument, which fits each setter's one parameter whatever its declared type.
                destroyer.DynamicInvoke(new object[] { null });
            }
            // Cleared so that a second disposal does not invoke the destroyers again.
            this.m_PropertyDestroyers.Clear();
            this.m_spNativeModel.reset();
            bool flag2 = !this.m_IsDisposed;
            if (flag2)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized accessors lock on this instance while combining or removing handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Reading the field into a local first means a handler removed on another thread after
            // the null check cannot cause a null call.
            PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChangedHandler;
            bool flag = propertyChangedEventHandler != null;
            if (flag)
            {
                propertyChangedEventHandler(value0, value1);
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
                this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChangedHandler;
            bool flag = eventHandler != null;
            if (flag)
            {
                eventHandler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns whatever pointer the handle's first slot holds. NativeModel dereferences this
        /// value.
        /// </summary>
        public unsafe ISolidsDraftToFaceManager* RawNativeModel
        {
            get
            {
                ISolidsDraftToFaceManager* result = this.m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The four typed register methods differ only in parameter type. All of them append to the
        /// same list, and every entry is called once per ReleaseManagedResources and then removed.
        /// </summary>
        protected void RegisterPreviewDestroyer(Action<EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterNameDestroyer(Action<EditableStringViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterAngleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterSolidEntityReferencesDestroyer(Action<SolidEntityReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Delegate.Combine appends to one multicast delegate; registering a setter twice makes it
        /// run twice at teardown.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Wraps the native collection pointer in a new managed collection and passes it to the
        /// caller's setter.
        /// </summary>
        protected unsafe void InitializeSolidEntityReferences(Action<SolidEntityReferenceViewModelCollection> setter, ISolidEntityReferenceCollection* collection)
        {
            SolidEntityReferenceViewModelCollection obj = new SolidEntityReferenceViewModelCollection(collection);
            setter(obj);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With false, nothing happens here. With true, the nested finally blocks make the observer
        /// handle and then the model handle dispose even when an earlier step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            bool flag = A_0;
            if (flag)
            {
                try
                {
                    this.ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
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

        /// <summary>
        /// Runs the full managed and native release, then tells the GC to skip finalization for
        /// this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private PropertyChangedEventHandler m_PropertyChangedHandler;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        protected readonly NativeModelHandle5 m_spNativeModel;

        private readonly NativeObserverHandle6 m_spModelObserverImpl;

        private bool m_IsDisposed;

        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Holds setters of differing parameter types, hence the Delegate element type and the use
        /// of DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        /// <summary>
        /// Unless a subclass overrides them, HasErrors is false and GetErrors returns an empty
        /// sequence for any name, so no validation errors come from here.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
