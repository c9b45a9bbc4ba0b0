/*
 * Holds the diameter and depth editors of a native counterbore style, built on
 * NativeViewModelBase, which supplies the native handle, notifications and teardown. Each setter
 * that receives a non-null editor registers a lambda pointing back at itself with
 * RegisterPropertyDestroyer. When the base disposes, it calls each registered lambda with null;
 * that stores null, raises PropertyChanged and disposes the editor that was replaced. Dispose here
 * only marks the object and then always hands off to the base.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using JalnoNor.Interop;
using App.NativeLayouts;

namespace JalnoNor.Interop
{
    public class SolidsHoleCounterboreStyleViewModel : ManagedUI.Interop.NativeViewModelBase
    {
        private bool m_IsDisposed;

        private EditableDoubleViewModel m_Diameter;
        private EditableDoubleViewModel m_Depth;

        /// <summary>
        /// Registrations accumulate: assigning two different editors in turn leaves two lambdas,
        /// and when the base replays them the second one finds the field already null and does
        /// nothing.
        /// </summary>
        public EditableDoubleViewModel Diameter
        {
            get { return m_Diameter; }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer(v => Diameter = v);
                }
                var lastVal = m_Diameter;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_Diameter = value;
                    RaisePropertyChanged(nameof(Diameter));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Follows the same pattern as Diameter; both are double editors, so the base's typed
        /// registration list accepts them.
        /// </summary>
        public EditableDoubleViewModel Depth
        {
            get { return m_Depth; }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer(v => Depth = v);
                }
                var lastVal = m_Depth;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_Depth = value;
                    RaisePropertyChanged(nameof(Depth));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A disposing call sets the flag once, and the finally guarantees base.Dispose(true),
        /// which clears Diameter and Depth and releases the native handles.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool dispose)
        {
            if (dispose)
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
