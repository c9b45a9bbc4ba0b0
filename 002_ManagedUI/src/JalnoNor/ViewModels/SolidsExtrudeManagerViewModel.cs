/*
 * Holds the state of a solids extrude dialog as bindable properties: ICommand fields, editable
 * bool, double and string view models for its options, two reference collections, and three
 * integer choices that commands set. Every integer setter and every teardown method sends its
 * notification through the overridden RaisePropertyChanged, which also raises the enable flags
 * tied to the changed name. Each Destroy...Property method follows one order: set
 * m_InPropertyDestroyer, detach the object from its field, announce the change, then dispose the
 * detached object. Dispose passes through to the base class on both the managed and the finalizer
 * path.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
using MCCoreBase.Interop.Chaining;

namespace JalnoNor.ViewModels
{
	public partial class SolidsExtrudeManagerViewModel : SolidsDialogViewModel
	{
		#region Constructor / Destructor
		// -------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			// On the managed path the disposed flag is set only the first time, so a second
			// Dispose(true) leaves it as it is, but base.Dispose still runs on every call.
			if (disposing)
			{
				// The finally block makes sure the base cleanup runs even if the work inside the
				// try throws.
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				// The finalizer path releases nothing of this class's own, and it leaves
				// m_IsDisposed untouched; only the base cleanup runs here.
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		// -------------------------------------------------------------------

		#endregion Constructor / Destructor

		#region PropertyChanged
		// -------------------------------------------------------------------

		public override void RaisePropertyChanged(string propertyName)
		{
			// The changed property is announced first and its dependent flags after it, so
			// listeners receive the source name before the flags tied to it.
			base.RaisePropertyChanged(propertyName);
			// The list is rebuilt on every call and reused for the second group after Clear. It
			// only tests whether the incoming name belongs to a group.
			List<string> propNames = new List<string>();
			propNames.Add("ModifyParams");
			propNames.Add("OperationType");
			propNames.Add("TargetBody");
			// Example: OperationType = 2 calls RaisePropertyChanged("OperationType"), which
			// matches this group, so listeners get OperationType and then EnableCutBoss.
			if (propNames.Contains(propertyName))
			{
				// Dependent names go straight to base.RaisePropertyChanged, so they do not
				// re-enter this override and are not tested against the lists again.
				base.RaisePropertyChanged("EnableCutBoss");
			}
			propNames.Clear();
			// ThinWall and ThinWallDirection each raise both direction flags together. A name that
			// is in neither group raises only itself.
			propNames.Add("ThinWall");
			propNames.Add("ThinWallDirection");
			if (propNames.Contains(propertyName))
			{
				base.RaisePropertyChanged("EnableDirection1");
				base.RaisePropertyChanged("EnableDirection2");
			}
		}

		// -------------------------------------------------------------------

		#endregion PropertyChanged

		#region Properties
		// -------------------------------------------------------------------

		/// <summary>
		/// Get accessor of the property "PreviewCommand"
		/// </summary>
		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand { get { return m_PreviewCommand; } }
		#region _DestroyPreviewCommandProperty
		/// <summary>
		/// Tears down PreviewCommand. The field is cleared and the property is announced, so
		/// bindings re-read it and get null. Only then is the old command disposed, and only if it
		/// implements IDisposable; a command that does not is simply dropped.
		/// </summary>
		private void DestroyPreviewCommandProperty()
		{
			// Set before the notification, so any code that reads the flag while handling the
			// change can tell that a destroyer is running.
			m_InPropertyDestroyer = true;
			// The old reference is held in a local because the field is cleared before the object
			// is disposed.
			ICommand tmpObj = m_PreviewCommand;
			m_PreviewCommand = null;
			// Notifying before Dispose means a binding that re-reads the property during the event
			// gets null instead of a disposed command.
			RaisePropertyChanged("PreviewCommand");
			// The type test also covers an empty field, because null is not IDisposable. A command
			// that was never created or was already destroyed is skipped.
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			// Keeps this instance reachable until the method has finished.
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyPreviewCommandProperty

		/// <summary>
		/// Get accessor of the property "OKNewCommand"
		/// </summary>
		[DisplayName("OKNewCommand")]
		public ICommand OKNewCommand { get { return m_OKNewCommand; } }
		#region _DestroyOKNewCommandProperty
		/// <summary>
		/// Applies the same detach, notify, dispose order to OKNewCommand; calling it twice finds
		/// null and disposes nothing the second time.
		/// </summary>
		private void DestroyOKNewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_OKNewCommand;
			m_OKNewCommand = null;
			RaisePropertyChanged("OKNewCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyOKNewCommandProperty

		/// <summary>
		/// Get accessor of the property "OKRegenCommand"
		/// </summary>
		[DisplayName("OKRegenCommand")]
		public ICommand OKRegenCommand { get { return m_OKRegenCommand; } }
		#region _DestroyOKRegenCommandProperty
		/// <summary>
		/// Applies the same teardown to OKRegenCommand. The name "OKRegenCommand" is in no
		/// dependency group, so only that property is announced.
		/// </summary>
		private void DestroyOKRegenCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_OKRegenCommand;
			m_OKRegenCommand = null;
			RaisePropertyChanged("OKRegenCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyOKRegenCommandProperty

		/// <summary>
		/// Get accessor of the property "SetOperationTypeCommand"
		/// </summary>
		[DisplayName("SetOperationTypeCommand")]
		public ICommand SetOperationTypeCommand { get { return m_SetOperationTypeCommand; } }
		#region _DestroySetOperationTypeCommandProperty
		/// <summary>
		/// Drops only the command. The OperationType value stays as it is, and EnableCutBoss is not
		/// raised, because the announced name is not in that group.
		/// </summary>
		private void DestroySetOperationTypeCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_SetOperationTypeCommand;
			m_SetOperationTypeCommand = null;
			RaisePropertyChanged("SetOperationTypeCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroySetOperationTypeCommandProperty

		/// <summary>
		/// Get accessor of the property "SelectSolidBodyCommand"
		/// </summary>
		[DisplayName("SelectSolidBodyCommand")]
		public ICommand SelectSolidBodyCommand { get { return m_SelectSolidBodyCommand; } }
		#region _DestroySelectSolidBodyCommandProperty
		/// <summary>
		/// Applies the same teardown to SelectSolidBodyCommand.
		/// </summary>
		private void DestroySelectSolidBodyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_SelectSolidBodyCommand;
			m_SelectSolidBodyCommand = null;
			RaisePropertyChanged("SelectSolidBodyCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroySelectSolidBodyCommandProperty

		/// <summary>
		/// Get accessor of the property "DeleteChainCommand"
		/// </summary>
		[DisplayName("DeleteChainCommand")]
		public ICommand DeleteChainCommand { get { return m_DeleteChainCommand; } }
		#region _DestroyDeleteChainCommandProperty
		/// <summary>
		/// Applies the same teardown to DeleteChainCommand; the chain collection in
		/// m_SolidChainReferences is not touched here.
		/// </summary>
		private void DestroyDeleteChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_DeleteChainCommand;
			m_DeleteChainCommand = null;
			RaisePropertyChanged("DeleteChainCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyDeleteChainCommandProperty

		/// <summary>
		/// Get accessor of the property "ReverseChainCommand"
		/// </summary>
		[DisplayName("ReverseChainCommand")]
		public ICommand ReverseChainCommand { get { return m_ReverseChainCommand; } }
		#region _DestroyReverseChainCommandProperty
		/// <summary>
		/// Applies the same teardown to ReverseChainCommand.
		/// </summary>
		private void DestroyReverseChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_ReverseChainCommand;
			m_ReverseChainCommand = null;
			RaisePropertyChanged("ReverseChainCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyReverseChainCommandProperty

		/// <summary>
		/// Get accessor of the property "AddChainsCommand"
		/// </summary>
		[DisplayName("AddChainsCommand")]
		public ICommand AddChainsCommand { get { return m_AddChainsCommand; } }
		#region _DestroyAddChainsCommandProperty
		/// <summary>
		/// Applies the same teardown to AddChainsCommand.
		/// </summary>
		private void DestroyAddChainsCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_AddChainsCommand;
			m_AddChainsCommand = null;
			RaisePropertyChanged("AddChainsCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyAddChainsCommandProperty

		/// <summary>
		/// Get accessor of the property "RechainAllCommand"
		/// </summary>
		[DisplayName("RechainAllCommand")]
		public ICommand RechainAllCommand { get { return m_RechainAllCommand; } }
		#region _DestroyRechainAllCommandProperty
		/// <summary>
		/// Applies the same teardown to RechainAllCommand.
		/// </summary>
		private void DestroyRechainAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_RechainAllCommand;
			m_RechainAllCommand = null;
			RaisePropertyChanged("RechainAllCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyRechainAllCommandProperty

		/// <summary>
		/// Get accessor of the property "ReverseAllCommand"
		/// </summary>
		[DisplayName("ReverseAllCommand")]
		public ICommand ReverseAllCommand { get { return m_ReverseAllCommand; } }
		#region _DestroyReverseAllCommandProperty
		/// <summary>
		/// Applies the same teardown to ReverseAllCommand.
		/// </summary>
		private void DestroyReverseAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_ReverseAllCommand;
			m_ReverseAllCommand = null;
			RaisePropertyChanged("ReverseAllCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyReverseAllCommandProperty

		/// <summary>
		/// Get accessor of the property "SetDistanceMethodCommand"
		/// </summary>
		[DisplayName("SetDistanceMethodCommand")]
		public ICommand SetDistanceMethodCommand { get { return m_SetDistanceMethodCommand; } }
		#region _DestroySetDistanceMethodCommandProperty
		/// <summary>
		/// Drops SetDistanceMethodCommand; the DistanceMethod value itself is kept.
		/// </summary>
		private void DestroySetDistanceMethodCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_SetDistanceMethodCommand;
			m_SetDistanceMethodCommand = null;
			RaisePropertyChanged("SetDistanceMethodCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroySetDistanceMethodCommandProperty

		/// <summary>
		/// Get accessor of the property "SelectDistanceCommand"
		/// </summary>
		[DisplayName("SelectDistanceCommand")]
		public ICommand SelectDistanceCommand { get { return m_SelectDistanceCommand; } }
		#region _DestroySelectDistanceCommandProperty
		/// <summary>
		/// Applies the same teardown to SelectDistanceCommand.
		/// </summary>
		private void DestroySelectDistanceCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_SelectDistanceCommand;
			m_SelectDistanceCommand = null;
			RaisePropertyChanged("SelectDistanceCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroySelectDistanceCommandProperty

		/// <summary>
		/// Get accessor of the property "DeleteSolidEntityCommand"
		/// </summary>
		[DisplayName("DeleteSolidEntityCommand")]
		public ICommand DeleteSolidEntityCommand { get { return m_DeleteSolidEntityCommand; } }
		#region _DestroyDeleteSolidEntityCommandProperty
		/// <summary>
		/// Drops DeleteSolidEntityCommand; m_SolidEntityReferences has its own destroyer.
		/// </summary>
		private void DestroyDeleteSolidEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_DeleteSolidEntityCommand;
			m_DeleteSolidEntityCommand = null;
			RaisePropertyChanged("DeleteSolidEntityCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyDeleteSolidEntityCommandProperty

		/// <summary>
		/// Get accessor of the property "AddSelectionCommand"
		/// </summary>
		[DisplayName("AddSelectionCommand")]
		public ICommand AddSelectionCommand { get { return m_AddSelectionCommand; } }
		#region _DestroyAddSelectionCommandProperty
		/// <summary>
		/// Applies the same teardown to AddSelectionCommand.
		/// </summary>
		private void DestroyAddSelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_AddSelectionCommand;
			m_AddSelectionCommand = null;
			RaisePropertyChanged("AddSelectionCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyAddSelectionCommandProperty

		/// <summary>
		/// Get accessor of the property "ReselectAllCommand"
		/// </summary>
		[DisplayName("ReselectAllCommand")]
		public ICommand ReselectAllCommand { get { return m_ReselectAllCommand; } }
		#region _DestroyReselectAllCommandProperty
		/// <summary>
		/// Applies the same teardown to ReselectAllCommand.
		/// </summary>
		private void DestroyReselectAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_ReselectAllCommand;
			m_ReselectAllCommand = null;
			RaisePropertyChanged("ReselectAllCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyReselectAllCommandProperty

		/// <summary>
		/// Get accessor of the property "ListGotFocusCommand"
		/// </summary>
		[DisplayName("ListGotFocusCommand")]
		public ICommand ListGotFocusCommand { get { return m_ListGotFocusCommand; } }
		#region _DestroyListGotFocusCommandProperty
		/// <summary>
		/// Applies the same teardown to the command for the list gaining focus; its lost-focus
		/// partner is destroyed separately.
		/// </summary>
		private void DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_ListGotFocusCommand;
			m_ListGotFocusCommand = null;
			RaisePropertyChanged("ListGotFocusCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyListGotFocusCommandProperty

		/// <summary>
		/// Get accessor of the property "ListLostFocusCommand"
		/// </summary>
		[DisplayName("ListLostFocusCommand")]
		public ICommand ListLostFocusCommand { get { return m_ListLostFocusCommand; } }
		#region _DestroyListLostFocusCommandProperty
		/// <summary>
		/// Applies the same teardown to the lost-focus command of the list.
		/// </summary>
		private void DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_ListLostFocusCommand;
			m_ListLostFocusCommand = null;
			RaisePropertyChanged("ListLostFocusCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyListLostFocusCommandProperty

		/// <summary>
		/// Get accessor of the property "TargetBodyNameGotFocusCommand"
		/// </summary>
		[DisplayName("TargetBodyNameGotFocusCommand")]
		public ICommand TargetBodyNameGotFocusCommand { get { return m_TargetBodyNameGotFocusCommand; } }
		#region _DestroyTargetBodyNameGotFocusCommandProperty
		/// <summary>
		/// Applies the same teardown to the TargetBodyName got-focus command; the TargetBodyName
		/// value model has its own destroyer.
		/// </summary>
		private void DestroyTargetBodyNameGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_TargetBodyNameGotFocusCommand;
			m_TargetBodyNameGotFocusCommand = null;
			RaisePropertyChanged("TargetBodyNameGotFocusCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyTargetBodyNameGotFocusCommandProperty

		/// <summary>
		/// Get accessor of the property "TargetBodyNameLostFocusCommand"
		/// </summary>
		[DisplayName("TargetBodyNameLostFocusCommand")]
		public ICommand TargetBodyNameLostFocusCommand { get { return m_TargetBodyNameLostFocusCommand; } }
		#region _DestroyTargetBodyNameLostFocusCommandProperty
		/// <summary>
		/// Applies the same teardown to the TargetBodyName lost-focus command.
		/// </summary>
		private void DestroyTargetBodyNameLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_TargetBodyNameLostFocusCommand;
			m_TargetBodyNameLostFocusCommand = null;
			RaisePropertyChanged("TargetBodyNameLostFocusCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyTargetBodyNameLostFocusCommandProperty

		/// <summary>
		/// Get accessor of the property "TrimToFacesListGotFocusCommand"
		/// </summary>
		[DisplayName("TrimToFacesListGotFocusCommand")]
		public ICommand TrimToFacesListGotFocusCommand { get { return m_TrimToFacesListGotFocusCommand; } }
		#region _DestroyTrimToFacesListGotFocusCommandProperty
		/// <summary>
		/// Applies the same teardown to the TrimToFaces list got-focus command.
		/// </summary>
		private void DestroyTrimToFacesListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_TrimToFacesListGotFocusCommand;
			m_TrimToFacesListGotFocusCommand = null;
			RaisePropertyChanged("TrimToFacesListGotFocusCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyTrimToFacesListGotFocusCommandProperty

		/// <summary>
		/// Get accessor of the property "TrimToFacesListLostFocusCommand"
		/// </summary>
		[DisplayName("TrimToFacesListLostFocusCommand")]
		public ICommand TrimToFacesListLostFocusCommand { get { return m_TrimToFacesListLostFocusCommand; } }
		#region _DestroyTrimToFacesListLostFocusCommandProperty
		/// <summary>
		/// Applies the same teardown to the TrimToFaces list lost-focus command.
		/// </summary>
		private void DestroyTrimToFacesListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_TrimToFacesListLostFocusCommand;
			m_TrimToFacesListLostFocusCommand = null;
			RaisePropertyChanged("TrimToFacesListLostFocusCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroyTrimToFacesListLostFocusCommandProperty

		/// <summary>
		/// Get accessor of the property "SetThinWallDirectionCommand"
		/// </summary>
		[DisplayName("SetThinWallDirectionCommand")]
		public ICommand SetThinWallDirectionCommand { get { return m_SetThinWallDirectionCommand; } }
		#region _DestroySetThinWallDirectionCommandProperty
		/// <summary>
		/// Drops SetThinWallDirectionCommand without changing ThinWallDirection, so the direction
		/// flags are not raised.
		/// </summary>
		private void DestroySetThinWallDirectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_SetThinWallDirectionCommand;
			m_SetThinWallDirectionCommand = null;
			RaisePropertyChanged("SetThinWallDirectionCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroySetThinWallDirectionCommandProperty

		/// <summary>
		/// Get accessor of the property "SetNormalToChainCommand"
		/// </summary>
		[DisplayName("SetNormalToChainCommand")]
		public ICommand SetNormalToChainCommand { get { return m_SetNormalToChainCommand; } }
		#region _DestroySetNormalToChainCommandProperty
		/// <summary>
		/// Applies the same teardown to SetNormalToChainCommand.
		/// </summary>
		private void DestroySetNormalToChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_SetNormalToChainCommand;
			m_SetNormalToChainCommand = null;
			RaisePropertyChanged("SetNormalToChainCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroySetNormalToChainCommandProperty

		/// <summary>
		/// Get accessor of the property "SetCPlanePlusCommand"
		/// </summary>
		[DisplayName("SetCPlanePlusCommand")]
		public ICommand SetCPlanePlusCommand { get { return m_SetCPlanePlusCommand; } }
		#region _DestroySetCPlanePlusCommandProperty
		/// <summary>
		/// Applies the same teardown to SetCPlanePlusCommand.
		/// </summary>
		private void DestroySetCPlanePlusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_SetCPlanePlusCommand;
			m_SetCPlanePlusCommand = null;
			RaisePropertyChanged("SetCPlanePlusCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroySetCPlanePlusCommandProperty

		/// <summary>
		/// Get accessor of the property "SelectVectorCommand"
		/// </summary>
		[DisplayName("SelectVectorCommand")]
		public ICommand SelectVectorCommand { get { return m_SelectVectorCommand; } }
		#region _DestroySelectVectorCommandProperty
		/// <summary>
		/// Applies the same teardown to SelectVectorCommand; m_Vector is cleared by
		/// DestroyVectorProperty.
		/// </summary>
		private void DestroySelectVectorCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmpObj = m_SelectVectorCommand;
			m_SelectVectorCommand = null;
			RaisePropertyChanged("SelectVectorCommand");
			if (tmpObj is IDisposable)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		// -------------------------------------------------------------------

		#endregion _DestroySelectVectorCommandProperty

		#region Preview
		private void DestroyPreviewProperty()
		{
			// Unlike the command destroyers, the editable view model destroyers test the old value
			// against null and then dispose it through an IDisposable cast.
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_Preview;
			m_Preview = null;
			// "Preview" is in no dependency group, so only this name is announced, and
			// PreviewCommand is left alone.
			RaisePropertyChanged("Preview");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region AutoOpType
		/// <summary>
		/// Clears and disposes the AutoOpType view model. OperationType and EnableCutBoss are not
		/// affected.
		/// </summary>
		private void DestroyAutoOpTypeProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_AutoOpType;
			m_AutoOpType = null;
			RaisePropertyChanged("AutoOpType");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region Name
		/// <summary>
		/// Clears the Name view model and announces "Name" before disposing it.
		/// </summary>
		private void DestroyNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel tmpObj = m_Name;
			m_Name = null;
			RaisePropertyChanged("Name");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region TargetBodyName
		/// <summary>
		/// Clears TargetBodyName; note that it announces "TargetBodyName", not "TargetBody", so
		/// EnableCutBoss is not raised.
		/// </summary>
		private void DestroyTargetBodyNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel tmpObj = m_TargetBodyName;
			m_TargetBodyName = null;
			RaisePropertyChanged("TargetBodyName");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region CreateASingleOperation
		/// <summary>
		/// Clears and disposes the CreateASingleOperation view model.
		/// </summary>
		private void DestroyCreateASingleOperationProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_CreateASingleOperation;
			m_CreateASingleOperation = null;
			RaisePropertyChanged("CreateASingleOperation");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region Distance
		/// <summary>
		/// Clears and disposes the Distance view model; DistanceMethod keeps its value.
		/// </summary>
		private void DestroyDistanceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel tmpObj = m_Distance;
			m_Distance = null;
			RaisePropertyChanged("Distance");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region BothDirections
		/// <summary>
		/// Clears and disposes the BothDirections view model.
		/// </summary>
		private void DestroyBothDirectionsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_BothDirections;
			m_BothDirections = null;
			RaisePropertyChanged("BothDirections");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region TrimToFaces
		/// <summary>
		/// Clears and disposes the TrimToFaces view model. The static expanded state below is not
		/// reset.
		/// </summary>
		private void DestroyTrimToFacesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_TrimToFaces;
			m_TrimToFaces = null;
			RaisePropertyChanged("TrimToFaces");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region TrimToFacesExpanded
		/// <summary>
		/// Static, so the expanded state is shared by every instance in the process and outlives a
		/// disposed instance; the next instance reads the same value. A change made through one
		/// instance notifies only that instance's listeners.
		/// </summary>
		private static bool s_TrimToFacesExpanded = false;
		public bool TrimToFacesExpanded
		{
			// Marshalled as a one-byte value, so interop callers see a single-byte boolean rather
			// than the default four-byte one.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return s_TrimToFacesExpanded;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The equality check suppresses the notification when nothing changes; setting
				// true twice raises TrimToFacesExpanded only once.
				if (value != s_TrimToFacesExpanded)
				{
					s_TrimToFacesExpanded = value;
					RaisePropertyChanged("TrimToFacesExpanded");
				}
			}
		}
		#endregion

		#region Draft
		/// <summary>
		/// Clears and disposes the Draft view model; DraftAngle, ReverseDraft and DraftEnds each
		/// need their own destroyer.
		/// </summary>
		private void DestroyDraftProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_Draft;
			m_Draft = null;
			RaisePropertyChanged("Draft");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region DraftAngle
		/// <summary>
		/// Clears and disposes the DraftAngle view model.
		/// </summary>
		private void DestroyDraftAngleProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel tmpObj = m_DraftAngle;
			m_DraftAngle = null;
			RaisePropertyChanged("DraftAngle");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region ReverseDraft
		/// <summary>
		/// Clears and disposes the ReverseDraft view model.
		/// </summary>
		private void DestroyReverseDraftProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_ReverseDraft;
			m_ReverseDraft = null;
			RaisePropertyChanged("ReverseDraft");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region Split
		/// <summary>
		/// Clears and disposes the Split view model.
		/// </summary>
		private void DestroySplitProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_Split;
			m_Split = null;
			RaisePropertyChanged("Split");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region DraftEnds
		/// <summary>
		/// Clears and disposes the DraftEnds view model.
		/// </summary>
		private void DestroyDraftEndsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_DraftEnds;
			m_DraftEnds = null;
			RaisePropertyChanged("DraftEnds");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region ThinWall
		/// <summary>
		/// Clears and disposes the ThinWall view model.
		/// </summary>
		private void DestroyThinWallProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_ThinWall;
			m_ThinWall = null;
			// "ThinWall" is in the second dependency group, so this notification also raises
			// EnableDirection1 and EnableDirection2.
			RaisePropertyChanged("ThinWall");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region ThinWallInwardDistance
		/// <summary>
		/// Clears and disposes the inward distance view model; the outward one is handled
		/// separately.
		/// </summary>
		private void DestroyThinWallInwardDistanceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel tmpObj = m_ThinWallInwardDistance;
			m_ThinWallInwardDistance = null;
			RaisePropertyChanged("ThinWallInwardDistance");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region ThinWallOutwardDistance
		/// <summary>
		/// Clears and disposes the outward distance view model.
		/// </summary>
		private void DestroyThinWallOutwardDistanceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel tmpObj = m_ThinWallOutwardDistance;
			m_ThinWallOutwardDistance = null;
			RaisePropertyChanged("ThinWallOutwardDistance");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region Vector
		/// <summary>
		/// Clears and disposes the Vector view model.
		/// </summary>
		private void DestroyVectorProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel tmpObj = m_Vector;
			m_Vector = null;
			RaisePropertyChanged("Vector");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region DoNotCreateModelHistory
		/// <summary>
		/// Clears and disposes the DoNotCreateModelHistory view model.
		/// </summary>
		private void DestroyDoNotCreateModelHistoryProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmpObj = m_DoNotCreateModelHistory;
			m_DoNotCreateModelHistory = null;
			RaisePropertyChanged("DoNotCreateModelHistory");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region SolidChainReferences
		/// <summary>
		/// Exposed read-only through SolidChainReferences, so only code inside the class assigns
		/// it; DestroySolidChainReferencesProperty sets it back to null.
		/// </summary>
		ChainReferenceViewModelCollection m_SolidChainReferences;
		public ChainReferenceViewModelCollection SolidChainReferences
		{
			get
			{
				return m_SolidChainReferences;
			}
		}
		/// <summary>
		/// Detaches the chain collection and announces the change before disposing it, so bound
		/// lists switch to null and do not read a disposed collection.
		/// </summary>
		private void DestroySolidChainReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			ChainReferenceViewModelCollection tmpObj = m_SolidChainReferences;
			m_SolidChainReferences = null;
			RaisePropertyChanged("SolidChainReferences");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region SolidEntityReferences
		/// <summary>
		/// Exposed read-only through SolidEntityReferences, and cleared by
		/// DestroySolidEntityReferencesProperty.
		/// </summary>
		SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
		public SolidEntityReferenceViewModelCollection SolidEntityReferences
		{
			get
			{
				return m_SolidEntityReferences;
			}
		}
		/// <summary>
		/// Same detach, notify, dispose order for the entity collection; an empty field is skipped
		/// by the null test.
		/// </summary>
		private void DestroySolidEntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			SolidEntityReferenceViewModelCollection tmpObj = m_SolidEntityReferences;
			m_SolidEntityReferences = null;
			RaisePropertyChanged("SolidEntityReferences");
			if (tmpObj != null)
			{
				((IDisposable)tmpObj).Dispose();
			}
			GC.KeepAlive(this);
		}
		
		#endregion
		
		// -------------------------------------------------------------------

		#endregion Properties

		#region Call Commands
		// -------------------------------------------------------------------

		private void OnSetOperationTypeCommand(int value)
		{
			// Forwards the command parameter to OperationType. Its setter notifies, so
			// EnableCutBoss is raised as well.
			OperationType = value;
		}

		// -------------------------------------------------------------------
		private void OnSetDistanceMethodCommand(int value)
		{
			// DistanceMethod has no dependent flags, so only its own change is raised.
			DistanceMethod = value;
		}

		// -------------------------------------------------------------------
		private void OnSetThinWallDirectionCommand(int value)
		{
			// Raises ThinWallDirection and, through the override, EnableDirection1 and
			// EnableDirection2.
			ThinWallDirection = value;
		}

		// -------------------------------------------------------------------

		#endregion Call Commands

		#region Fields
		// -------------------------------------------------------------------

		private bool m_IsDisposed = false;

		/// <summary>
		/// Command fields back the getter-only properties above and are nulled by their destroyers.
		/// A property returns whatever is stored here, including null after teardown.
		/// </summary>
		private ICommand m_PreviewCommand;
		private ICommand m_OKNewCommand;
		private ICommand m_OKRegenCommand;

		private ICommand m_SetOperationTypeCommand;
		private ICommand m_SelectSolidBodyCommand;

		private ICommand m_DeleteChainCommand;
		private ICommand m_ReverseChainCommand;
		private ICommand m_AddChainsCommand;
		private ICommand m_RechainAllCommand;
		private ICommand m_ReverseAllCommand;

		private ICommand m_SetDistanceMethodCommand;
		private ICommand m_SelectDistanceCommand;

		private ICommand m_DeleteSolidEntityCommand;
		private ICommand m_AddSelectionCommand;
		private ICommand m_ReselectAllCommand;

		/// <summary>
		/// Focus command pairs: one command for gaining focus and one for losing it on each of
		/// three controls. Each command has its own destroyer.
		/// </summary>
		private ICommand m_ListGotFocusCommand;
		private ICommand m_ListLostFocusCommand;

		private ICommand m_TargetBodyNameGotFocusCommand;
		private ICommand m_TargetBodyNameLostFocusCommand;

		private ICommand m_TrimToFacesListGotFocusCommand;
		private ICommand m_TrimToFacesListLostFocusCommand;

		private ICommand m_SetThinWallDirectionCommand;

		private ICommand m_SetNormalToChainCommand;

		private ICommand m_SetCPlanePlusCommand;
		private ICommand m_SelectVectorCommand;
		
		/// <summary>
		/// Editable option view models. Each has a destroyer that clears the field, announces the
		/// matching property name and disposes the old object.
		/// </summary>
		private EditableBoolViewModel m_Preview;
		private EditableBoolViewModel m_AutoOpType;
		private EditableStringViewModel m_Name;
		private EditableStringViewModel m_TargetBodyName;
		private EditableBoolViewModel m_CreateASingleOperation;
		private EditableDoubleViewModel m_Distance;
		private EditableBoolViewModel m_BothDirections;
		private EditableBoolViewModel m_TrimToFaces;
		private EditableBoolViewModel m_Draft;
		private EditableDoubleViewModel m_DraftAngle;
		private EditableBoolViewModel m_ReverseDraft;
		private EditableBoolViewModel m_Split;
		private EditableBoolViewModel m_DraftEnds;
		private EditableBoolViewModel m_ThinWall;
		private EditableDoubleViewModel m_ThinWallInwardDistance;
		private EditableDoubleViewModel m_ThinWallOutwardDistance;
		private EditableStringViewModel m_Vector;
		private EditableBoolViewModel m_DoNotCreateModelHistory;
		
		// -------------------------------------------------------------------

		#endregion Fields

		private int m_DistanceMethod;

		/// <summary>
		/// The setter does not compare with the old value, so assigning the same number still
		/// raises DistanceMethod.
		/// </summary>
		public int DistanceMethod
		{
			get { return m_DistanceMethod; }
			set
			{
				m_DistanceMethod = value;
				RaisePropertyChanged("DistanceMethod");
			}
		}

		private int m_OperationType;

		/// <summary>
		/// Every assignment raises OperationType and therefore EnableCutBoss, even when the value
		/// is unchanged.
		/// </summary>
		public int OperationType
		{
			get { return m_OperationType; }
			set
			{
				m_OperationType = value;
				RaisePropertyChanged("OperationType");
			}
		}

		private int m_ThinWallDirection;

		/// <summary>
		/// Every assignment raises ThinWallDirection and both direction flags, even when the value
		/// is the same.
		/// </summary>
		public int ThinWallDirection
		{
			get { return m_ThinWallDirection; }
			set
			{
				m_ThinWallDirection = value;
				RaisePropertyChanged("ThinWallDirection");
			}
		}
	}
}
