/*
 * View model for a threaded hole style, built on the countersink style view model from a native
 * threaded-style pointer. It holds one child view model for each editable thread setting:
 * displayed diameter, thread direction, extent depth, full-extent flag, tap diameter, nominal
 * diameter and pitch. Each child has a destroyer that clears its field, notifies listeners and
 * disposes the old child. The nested enum view models and the two enums give those settings their
 * managed types, and ThreadDirectionEnum is also the value type used by the ManagedUI editable
 * value classes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
	// ===============================================================================
	// Create definition for public class 'SolidsHoleThreadedStyleViewModel'                        
	// ===============================================================================
	public class SolidsHoleThreadedStyleViewModel : SolidsHoleCountersinkStyleBaseViewModel
	{
		private bool m_IsDisposed;

		public unsafe SolidsHoleThreadedStyleViewModel(ISolidsHoleThreadedStyle* pNativeModel)
			: base(pNativeModel)
		{
		}

		private void OnDispose()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		// ------------------------------------- Properties---------------------------------------- -
		#region Property 'DisplayedDiameter'

		private EditableDisplayedDiameterEnumViewModel m_DisplayedDiameter;

		/// <summary>
		/// Every destroyer below follows the same order: set the shared flag, take the current
		/// child, null the field, raise PropertyChanged with the property's name, then dispose the
		/// old child if there was one. Because the field is cleared before the event, handlers
		/// cannot reach a child that is about to be disposed.
		/// </summary>
		private void DestroyDisplayedDiameterProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDisplayedDiameterEnumViewModel currValue = m_DisplayedDiameter;
			m_DisplayedDiameter = null;
			RaisePropertyChanged("DisplayedDiameter");
			if (currValue != null)
			{
				// Release reference to object
				currValue.Dispose();
			}
			// KeepAlive keeps this instance reachable until the old child has been disposed, so it
			// cannot be finalized partway through the destroyer.
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'DisplayedDiameter'
		#region Property 'ThreadDirection'

		/// <summary>
		/// This child edits a ThreadDirectionEnum value through EditableEnumValueViewModel.
		/// </summary>
		private EditableThreadDirectionEnumViewModel m_ThreadDirection;

		private void DestroyThreadDirectionProperty()
		{
			m_InPropertyDestroyer = true;
			EditableThreadDirectionEnumViewModel currValue = m_ThreadDirection;
			m_ThreadDirection = null;
			RaisePropertyChanged("ThreadDirection");
			if (currValue != null)
			{
				// Release reference to object
				currValue.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'ThreadDirection'
		#region Property 'ThreadExtentDepth'

		/// <summary>
		/// The depth the thread runs to. It is a double editor, like the tap, nominal and pitch
		/// children.
		/// </summary>
		private EditableDoubleViewModel m_ThreadExtentDepth;

		private void DestroyThreadExtentDepthProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel currValue = m_ThreadExtentDepth;
			m_ThreadExtentDepth = null;
			RaisePropertyChanged("ThreadExtentDepth");
			if (currValue != null)
			{
				// Release reference to object
				currValue.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'ThreadExtentDepth'
		#region Property 'IsFullThreadExtent'

		/// <summary>
		/// This child is a bool editor, unlike the double and enum children.
		/// </summary>
		private EditableBoolViewModel m_IsFullThreadExtent;

		private void DestroyIsFullThreadExtentProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel currValue = m_IsFullThreadExtent;
			m_IsFullThreadExtent = null;
			RaisePropertyChanged("IsFullThreadExtent");
			if (currValue != null)
			{
				// Release reference to object
				currValue.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'IsFullThreadExtent'
		#region Property 'TapDiameter'

		private EditableDoubleViewModel m_TapDiameter;

		private void DestroyTapDiameterProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel currValue = m_TapDiameter;
			m_TapDiameter = null;
			RaisePropertyChanged("TapDiameter");
			if (currValue != null)
			{
				// Release reference to object
				currValue.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'TapDiameter'
		#region Property 'NominalDiameter'

		private EditableDoubleViewModel m_NominalDiameter;

		private void DestroyNominalDiameterProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel currValue = m_NominalDiameter;
			m_NominalDiameter = null;
			RaisePropertyChanged("NominalDiameter");
			if (currValue != null)
			{
				// Release reference to object
				currValue.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'NominalDiameter'
		#region Property 'ThreadPitch'

		private EditableDoubleViewModel m_ThreadPitch;

		private void DestroyThreadPitchProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel currValue = m_ThreadPitch;
			m_ThreadPitch = null;
			RaisePropertyChanged("ThreadPitch");
			if (currValue != null)
			{
				// Release reference to object
				currValue.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'ThreadPitch'


		// ------------------------------------- Destructors---------------------------------------- -

		#region Dispose

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// With true, OnDispose runs and then the base cleanup runs in finally. With false,
			// only base.Dispose(false) runs, and m_IsDisposed is left as it was.
			if (A_0)
			{
				// Dispose of managed resources
				try
				{
					OnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalize the base class
				base.Dispose(false);
			}
		}


		#endregion // Dispose

		// ===============================================================================
		// Create definition for public class 'EditableDisplayedDiameterEnumViewModel'                        
		// ===============================================================================
		public class EditableDisplayedDiameterEnumViewModel : AssignableDisplayedDiameterViewModel
		{
			private bool m_IsDisposed;

			/// <summary>
			/// This only sets the flag; a repeated call changes nothing.
			/// </summary>
			private void OnDispose()
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}

			#region Dispose

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
			{
				// The same two-way split as the outer class: own step first, then base cleanup in
				// finally; finalization goes straight to the base class.
				if (A_0)
				{
					// Dispose of managed resources
					try
					{
						OnDispose();
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					// Finalize the base class
					base.Dispose(false);
				}
			}

			#endregion // Dispose
		}

		// ===============================================================================
		// Create definition for public class 'EditableThreadDirectionEnumViewModel'                        
		// ===============================================================================
		public class EditableThreadDirectionEnumViewModel : EditableEnumValueViewModel
		{
			private bool m_IsDisposed;

			/// <summary>
			/// Like the other OnDispose methods here, it only records that disposal happened.
			/// </summary>
			private void OnDispose()
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}

			#region Dispose

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
			{
				// The base class's Dispose(true) still runs if OnDispose throws, because it sits
				// in finally.
				if (A_0)
				{
					// Dispose of managed resources
					try
					{
						OnDispose();
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
					// Finalize the base class
					base.Dispose(false);
				}
			}

			#endregion // Dispose
		}

		/// <summary>
		/// Explicit numbers pin each member's value regardless of declaration order: Tap is 0 and
		/// Nominal is 1.
		/// </summary>
		public enum DisplayedDiameterEnum
		{
			Tap = 0,
			Nominal = 1,
		}

		/// <summary>
		/// Native integers are cast straight to this enum in
		/// EditableEnumValueViewModel.AddCollectionValue, so renumbering the members changes which
		/// member a native value becomes.
		/// </summary>
		public enum ThreadDirectionEnum
		{
			/// <summary>
			/// A native 0 read by AddCollectionValue becomes Right, and a 1 becomes Left.
			/// </summary>
			Right = 0,
			Left = 1,
		}
	}
}
