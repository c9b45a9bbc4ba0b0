/*
 * Holds, for one hole operation, a set of editable sub-view-models: name, size, diameter, depth
 * method and target, depth, bottom angle, the counterbore, countersink, taper, custom, simple and
 * threaded styles, colours, edge treatment, styles, fit values and subtype. Each field has a
 * private destroy routine that clears the field and raises its change notification before
 * disposing the old object, so bindings see null first. The RaisePropertyChanged override adds a
 * PresetToolTipImageKey notification after DepthBy, DepthTo and ActiveStyleInstance changes. The
 * outer class and its three nested editor types share one disposal pattern: set a flag, then
 * always hand off to the base Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using ManagedUI.Interop;
namespace JalnoNor.ViewModels
{
    public class SolidsHoleOperationViewModel :
        NativeBackedViewModel
    {
        // Members
        private bool m_IsDisposed;
        /// <summary>
        /// Each field from here down is released by a matching Destroy routine, which raises the
        /// change notification named after the field without its m_ prefix.
        /// </summary>
        private EditableStringViewModel m_Name;
        private EditableStringViewModel m_SizeName;
        private EditableDoubleViewModel m_Diameter;
        /// <summary>
        /// Typed with the nested editor classes declared at the end of this class, not with their
        /// bases.
        /// </summary>
        private SolidsHoleOperationViewModel.EditableDepthMethodViewModel m_DepthBy;
        private SolidsHoleOperationViewModel.EditableDepthToEnumViewModel m_DepthTo;
        private EditableDoubleViewModel m_Depth;
        private EditableDoubleViewModel m_BottomAngle;
        private SolidsHoleCounterboreStyleViewModel m_Counterbore;
        private SolidsHoleCountersinkStyleViewModel m_Countersink;
        private SolidsHoleTaperStyleViewModel m_Taper;
        private SolidsHoleCustomStyleViewModel m_Custom;
        private SolidsHoleSimpleStyleViewModel m_Simple;
        private SolidsHoleThreadedStyleViewModel m_Threaded;
        /// <summary>
        /// Declared as the IViewModelBase interface rather than a concrete style type, so
        /// DestroyActiveStyleInstanceProperty disposes it only when the object it holds also
        /// implements IDisposable.
        /// </summary>
        private IViewModelBase m_ActiveStyleInstance;
        private EditableBoolViewModel m_HasColor;
        private EdgeTreatmentViewModel m_EdgeTreatment;
        private EditableColorViewModel m_Color;
        private EditableColorViewModel m_ThreadColor;
        private EditableBoolViewModel m_HasThreadColor;
        /// <summary>
        /// Exposed read-only through Styles; once DestroyStylesProperty has run, Styles returns
        /// null.
        /// </summary>
        private ViewModelProxyCollection m_Styles;
        private SolidsHoleFitViewModelCollection m_FitValues;
        private SolidsHoleFitViewModel m_ActiveFitValue;
        private SolidsHoleOperationViewModel.EditableSubTypeEnumViewModel m_SubType;
        private EditableBoolViewModel m_CanEditDimensions;
        private void Destruct()
        {
            if (m_IsDisposed)
            {
                return;
            }
            m_IsDisposed = true;
        }
        private void Cleanup()
        {
        }
        /// <summary>
        /// Implicit values: Blind is 0 and ThroughAll is 1.
        /// </summary>
        public enum DepthMethod
        {
            Blind,
            ThroughAll
        }
        public enum DepthToEnum
        {
            Shoulder,
            Tip
        }
        /// <summary>
        /// Members from General to TaperedThread take implicit values 0 through 21, in listing
        /// order.
        /// </summary>
        public enum SubTypeEnum
        {
            General,
            DrillSize,
            DrillLetter,
            DrillNumber,
            FastenerClearance,
            DowelPin,
            ButtonHead,
            HeavyHexBolt,
            HexBolt,
            HexCapScrew,
            HexHeadMachineScrew,
            HexWasherHead,
            HexHeadWasherScrew,
            PanHead,
            SocketHeadCapScrew,
            Machine,
            MachineDegree82,
            MachineDegree90,
            MachineDegree100,
            SocketFlatHead,
            StandardThread,
            TaperedThread,
            /// <summary>
            /// Thread_UNF, Thread_UNC and Thread_UNEF are set explicitly to 23, 22 and 24, so
            /// listing order differs from numeric order for these three. Thread_UN continues from
            /// the last explicit value as 25, up to Thread_Tr at 32. Adding one member before
            /// TaperedThread would make TaperedThread 22, the same value as Thread_UNC.
            /// </summary>
            Thread_UNF = 23,
            Thread_UNC = 22,
            Thread_UNEF = 24,
            Thread_UN,
            Thread_G,
            Thread_M,
            Thread_Pg,
            Thread_R,
            Thread_Rd,
            Thread_Rp,
            Thread_Tr
        }
        /// <summary>
        /// Detaches the Name editor in a fixed order: the field is read into a local and cleared,
        /// listeners are notified while the old object is still alive, and it is disposed last. The
        /// other Destroy routines keep the same order for their own fields.
        /// </summary>
        private void DestroyNameProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Name;
            // Clearing before the notification means a handler that reads the property back gets
            // null rather than an object about to be disposed.
            m_Name = null;
            RaisePropertyChanged("Name");
            (viewModel as IDisposable)?.Dispose();
            // Keeps this object reachable until the routine ends, so it cannot be finalized while
            // the routine is still running.
            GC.KeepAlive(this);
        }
        private void DestroySizeNameProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_SizeName;
            m_SizeName = null;
            RaisePropertyChanged("SizeName");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyDiameterProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Diameter;
            m_Diameter = null;
            RaisePropertyChanged("Diameter");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyDepthByProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_DepthBy;
            m_DepthBy = null;
            // Raising DepthBy also makes the RaisePropertyChanged override raise
            // PresetToolTipImageKey, so this routine produces two notifications.
            RaisePropertyChanged("DepthBy");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyDepthToProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_DepthTo;
            m_DepthTo = null;
            // As with DepthBy, this notification is followed by a PresetToolTipImageKey
            // notification from the override.
            RaisePropertyChanged("DepthTo");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyDepthProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Depth;
            m_Depth = null;
            RaisePropertyChanged("Depth");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyBottomAngleProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_BottomAngle;
            m_BottomAngle = null;
            RaisePropertyChanged("BottomAngle");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyCounterboreProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Counterbore;
            m_Counterbore = null;
            RaisePropertyChanged("Counterbore");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyCountersinkProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Countersink;
            m_Countersink = null;
            RaisePropertyChanged("Countersink");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyTaperProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Taper;
            m_Taper = null;
            RaisePropertyChanged("Taper");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyCustomProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Custom;
            m_Custom = null;
            RaisePropertyChanged("Custom");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroySimpleProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Simple;
            m_Simple = null;
            RaisePropertyChanged("Simple");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyThreadedProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Threaded;
            m_Threaded = null;
            RaisePropertyChanged("Threaded");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyActiveStyleInstanceProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_ActiveStyleInstance;
            m_ActiveStyleInstance = null;
            // ActiveStyleInstance is also in the override's list, so PresetToolTipImageKey is
            // raised right after this.
            RaisePropertyChanged("ActiveStyleInstance");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyHasColorProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_HasColor;
            m_HasColor = null;
            RaisePropertyChanged("HasColor");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyEdgeTreatmentProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_EdgeTreatment;
            m_EdgeTreatment = null;
            RaisePropertyChanged("EdgeTreatment");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyColorProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Color;
            m_Color = null;
            RaisePropertyChanged("Color");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyThreadColorProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_ThreadColor;
            m_ThreadColor = null;
            RaisePropertyChanged("ThreadColor");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyHasThreadColorProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_HasThreadColor;
            m_HasThreadColor = null;
            RaisePropertyChanged("HasThreadColor");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        public ViewModelProxyCollection Styles
        {
            get
            {
                return m_Styles;
            }
        }
        /// <summary>
        /// Disposing the collection runs ViewModelProxyCollection's Dispose, whose Destruct also
        /// disposes every item the collection holds that implements IDisposable.
        /// </summary>
        private void DestroyStylesProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_Styles;
            m_Styles = null;
            RaisePropertyChanged("Styles");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        public SolidsHoleFitViewModelCollection FitValues
        {
            get
            {
                return m_FitValues;
            }
        }
        private void DestroyFitValuesProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_FitValues;
            m_FitValues = null;
            RaisePropertyChanged("FitValues");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyActiveFitValueProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_ActiveFitValue;
            m_ActiveFitValue = null;
            RaisePropertyChanged("ActiveFitValue");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroySubTypeProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_SubType;
            m_SubType = null;
            RaisePropertyChanged("SubType");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        private void DestroyCanEditDimensionsProperty()
        {
            m_InPropertyDestroyer = true;
            var viewModel = m_CanEditDimensions;
            m_CanEditDimensions = null;
            RaisePropertyChanged("CanEditDimensions");
            (viewModel as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Has no backing field; listeners learn of changes only through the notifications that the
        /// RaisePropertyChanged override and the handlers below raise.
        /// </summary>
        public string PresetToolTipImageKey
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Raises the requested notification first, then, only for DepthBy, DepthTo or
        /// ActiveStyleInstance, a second one for PresetToolTipImageKey. The nested call re-enters
        /// this override, but PresetToolTipImageKey is not in the list, so the chain stops after
        /// one extra event. Example: RaisePropertyChanged("DepthTo") yields DepthTo, then
        /// PresetToolTipImageKey.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // A new list is built on each call, and Contains compares the names with
            // case-sensitive ordinal equality.
            List<string> items = new List<string>()
            {
                "DepthBy",
                "DepthTo",
                "ActiveStyleInstance"
            };
            if (items.Contains(propertyName))
            {
                RaisePropertyChanged("PresetToolTipImageKey");
            }
        }
        /// <summary>
        /// When attached to an editor's PropertyChanged event, each of these handlers reacts only
        /// to a change of that editor's Value and turns it into a PresetToolTipImageKey
        /// notification; changes to any other property of the editor are ignored.
        /// </summary>
        private void OnBottomAnglePropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                RaisePropertyChanged("PresetToolTipImageKey");
            }
        }
        private void OnSetDepthByPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                RaisePropertyChanged("PresetToolTipImageKey");
            }
        }
        private void OnSetDepthToPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                RaisePropertyChanged("PresetToolTipImageKey");
            }
        }
        private void OnSetHoleStandardPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                RaisePropertyChanged("PresetToolTipImageKey");
            }
        }
        private void OnSetHoleTypePropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                RaisePropertyChanged("PresetToolTipImageKey");
            }
        }
        /// <summary>
        /// In the disposing path the flag is set only once, but the return inside try still runs
        /// the finally block, so base.Dispose(true) is called on every disposing call, even if
        /// setting the flag threw. The finalizer path has nothing of its own to release and goes
        /// straight to base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // Reached only when disposing is false, because the disposing branch always returns or
            // throws.
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Editor type for m_SubType: on top of AssignableSubTypeEnumValue it adds only a disposed
        /// flag and the same Dispose pattern as the outer class.
        /// </summary>
        public class EditableSubTypeEnumViewModel :
            AssignableSubTypeEnumValue
        {
            private bool m_IsDisposed;
            private void Destruct()
            {
                if (m_IsDisposed)
                {
                    return;
                }
                m_IsDisposed = true;
            }
            private void Cleanup()
            {
            }
            /// <summary>
            /// As in the outer class, the base Dispose runs from finally whatever the flag holds.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                        return;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        /// <summary>
        /// Editor type for m_DepthBy, built on DepthMethodEditor with the same flag-then-base
        /// disposal pattern.
        /// </summary>
        public class EditableDepthMethodViewModel :
            DepthMethodEditor
        {
            private bool m_IsDisposed;
            private void Destruct()
            {
                if (m_IsDisposed)
                {
                    return;
                }
                m_IsDisposed = true;
            }
            private void Cleanup()
            {
            }
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                        return;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        /// <summary>
        /// Editor type for m_DepthTo, built on DepthToEnumEditor with the same flag-then-base
        /// disposal pattern.
        /// </summary>
        public class EditableDepthToEnumViewModel :
            DepthToEnumEditor
        {
            private bool m_IsDisposed;
            private void Destruct()
            {
                if (m_IsDisposed)
                {
                    return;
                }
                m_IsDisposed = true;
            }
            private void Cleanup()
            {
            }
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!m_IsDisposed)
                        {
                            m_IsDisposed = true;
                        }
                        return;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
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
