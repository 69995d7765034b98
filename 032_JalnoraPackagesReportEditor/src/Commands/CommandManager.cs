/*
 * Binds the report editor's command keys to a DevExpress report design panel. Clipboard, undo,
 * band reorder, zoom and layout keys are passed to standard designer commands, and the rest go to
 * handlers here: inserting printblocks, attributes, variables and toolbox items, toggling the grid
 * and text mode, saving and loading RPT files, and activating a band from the outliner selection.
 * Designer-host services are fetched on first use and cached in fields. UpdateDesignerHost clears
 * that cache so later calls query the new host. The insert handlers pick a target GroupBand from
 * the primary selection, and band and attribute inserts run inside a designer transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.Zoom;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers.Structure;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Helpers;
using Jalnora.FrameworkDE.Resources;
using Jalnora.Editors.Common.Report;
using static Jalnora.Editors.Common.Report.Settings;
using System.ComponentModel.Design.Serialization;
using Jalnora.Packages.ReportEditor.Controls;
using Jalnora.Packages.ReportEditor.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Helpers;
using Jalnora.Packages.ReportEditor.Misc;
using Jalnora.Common.Helpers.Structure;
using CommandKeys = Jalnora.Architecture.UI.Framework.Commands.CommandKeys;
using Jalnora.Architecture.Common.Cache;

namespace Jalnora.Packages.ReportEditor.Commands
{
	/// <summary>
	/// Command keys given a designer CommandID are bound to that command, while keys given
	/// delegates get an exec handler and, optionally, a query handler that fills CommandStatus.
	/// </summary>
	public class CommandManager : ToMenuServiceCommandChain
	{
		/// <summary>
		/// Source of the edited report and of the selected components that CanDelete checks; it is
		/// set once and never replaced.
		/// </summary>
		private XRDesignPanel designPanel;
		/// <summary>
		/// Taken from the panel at construction; UpdateDesignerHost can replace it, and every
		/// cached service below depends on it.
		/// </summary>
		private IDesignerHost designerHost;
		/// <summary>
		/// Called with the report layout after OnLoadRPT has filled it from a file.
		/// </summary>
		private Reload m_Reload;

		/// <summary>
		/// The four fields below stay null until their property is first read, and
		/// UpdateDesignerHost resets them to null.
		/// </summary>
		private ISelectionService selectionService;
		private INameCreationService nameCreationService;
		private ZoomService zoomService;

		private ReportDesigner _reportDesigner;

		/// <summary>
		/// The host is read from the panel before any command is registered, so the service getters
		/// have a host to query.
		/// </summary>
		public CommandManager(IMenuCommandService menuService, XRDesignPanel panel, Reload reload)
			: base(menuService)	
		{
			this.designPanel = panel;
			this.designerHost = (IDesignerHost)designPanel.GetService(typeof(IDesignerHost));
			this.m_Reload = reload;
			this.AddCommand(CommandKeys.Core.Cut, StandardCommands.Cut);
			this.AddCommand(CommandKeys.Core.Copy, StandardCommands.Copy);
			this.AddCommand(CommandKeys.Core.Paste, StandardCommands.Paste);
			this.AddCommand(CommandKeys.Core.Delete, StandardCommands.Delete);

			this.AddCommand(CommandKeys.Core.Undo, UICommands.Undo);
			this.AddCommand(CommandKeys.Core.Redo, UICommands.Redo);

			// InsertPrintblock is registered twice: first with the DevExpress group-header
			// command, then with OnInsertPrintblock gated by QueryInGenexus. AddCommand decides
			// which binding applies.
			this.AddCommand(CommandKeys.ReportEditor.InsertPrintblock, DevExpress.XtraReports.Design.Commands.BandCommands.InsertGroupHeaderBand);
			this.AddCommand(CommandKeys.ReportEditor.InsertPrintblock, OnInsertPrintblock, QueryInGenexus);

			this.AddCommand(CommandKeys.GenexusUI.SelectAttributes, OnInsertAttributes, OnQueryHasTargetBand);
			this.AddCommand(CommandKeys.GenexusUI.SelectVariables, OnInsertVariables, OnQueryHasTargetBand);

			this.AddCommand(CommandKeys.GenexusUI.InsertToolboxItem, OnInsertToolboxItem, OnQueryHasTargetBand);

			this.AddCommand(CommandKeys.ReportEditor.BandMoveUp, DevExpress.XtraReports.Design.Commands.ReorderBandsCommands.MoveUp);
			this.AddCommand(CommandKeys.ReportEditor.BandMoveDown, DevExpress.XtraReports.Design.Commands.ReorderBandsCommands.MoveDown);

			//Grid
			this.AddCommand(CommandKeys.Core.ShowGrid, OnShowGrid, OnQueryShowGrid);

			//Zoom
			this.AddCommand(CommandKeys.Core.ZoomIn, DevExpress.XtraReports.Design.Commands.ZoomCommands.ZoomIn);
			this.AddCommand(CommandKeys.Core.ZoomOut, DevExpress.XtraReports.Design.Commands.ZoomCommands.ZoomOut);
			// Fixed zoom keys pass the factor as a fraction, so 0.5f is 50% and 8.0f is 800%.
			this.AddCommand(CommandKeys.Core.Zoom50, DevExpress.XtraReports.Design.Commands.ZoomCommands.Zoom, 0.5f);
			this.AddCommand(CommandKeys.Core.Zoom100, DevExpress.XtraReports.Design.Commands.ZoomCommands.Zoom, 1.0f);
			this.AddCommand(CommandKeys.Core.Zoom150, DevExpress.XtraReports.Design.Commands.ZoomCommands.Zoom, 1.5f);
			this.AddCommand(CommandKeys.Core.Zoom200, DevExpress.XtraReports.Design.Commands.ZoomCommands.Zoom, 2.0f);
			this.AddCommand(CommandKeys.Core.Zoom300, DevExpress.XtraReports.Design.Commands.ZoomCommands.Zoom, 3.0f);
			this.AddCommand(CommandKeys.Core.Zoom400, DevExpress.XtraReports.Design.Commands.ZoomCommands.Zoom, 4.0f);
			this.AddCommand(CommandKeys.Core.Zoom800, DevExpress.XtraReports.Design.Commands.ZoomCommands.Zoom, 8.0f);
			// ZoomFactor exchanges a list index rather than a factor; see OnQueryZoomFactor and
			// OnZoomFactor.
			this.AddCommand(CommandKeys.Core.ZoomFactor, OnZoomFactor, OnQueryZoomFactor);


			//Layout
			this.AddCommand(CommandKeys.Core.BringToFront, StandardCommands.BringToFront);
			this.AddCommand(CommandKeys.Core.SendToBack, StandardCommands.SendToBack);
			// Delete is registered a second time with no exec handler, so this registration only
			// supplies status through OnQueryDelete.
			this.AddCommand(CommandKeys.Core.Delete, (ExecHandler)null, OnQueryDelete);//Used to disable Delete command.
			this.AddCommand(CommandKeys.Core.ControlsAlignLeft, StandardCommands.AlignLeft);
			this.AddCommand(CommandKeys.Core.ControlsAlignCenter, StandardCommands.AlignVerticalCenters);
			this.AddCommand(CommandKeys.Core.ControlsAlignRight, StandardCommands.AlignRight);
			this.AddCommand(CommandKeys.Core.ControlsAlignTop, StandardCommands.AlignTop);
			this.AddCommand(CommandKeys.Core.ControlsAlignMiddle, StandardCommands.AlignHorizontalCenters);
			this.AddCommand(CommandKeys.Core.ControlsAlignBottom, StandardCommands.AlignBottom);

			this.AddCommand(CommandKeys.Core.HorizontalCenter, StandardCommands.CenterHorizontally);
			this.AddCommand(CommandKeys.Core.VerticalCenter, StandardCommands.CenterVertically);

			this.AddCommand(CommandKeys.Core.AlignToGrid, StandardCommands.AlignToGrid);
			this.AddCommand(CommandKeys.Core.SameWidth, StandardCommands.SizeToControlWidth);
			this.AddCommand(CommandKeys.Core.SameHeight, StandardCommands.SizeToControlHeight);
			this.AddCommand(CommandKeys.Core.SameSize, StandardCommands.SizeToControl);
			this.AddCommand(CommandKeys.Core.SizeToGrid, StandardCommands.SizeToGrid);

			this.AddCommand(CommandKeys.Core.HorizontalMakeEqualSpace, StandardCommands.HorizSpaceMakeEqual);
			this.AddCommand(CommandKeys.Core.HorizontalIncreaseSpace, StandardCommands.HorizSpaceIncrease);
			this.AddCommand(CommandKeys.Core.HorizontalDecreaseSpace, StandardCommands.HorizSpaceDecrease);
			this.AddCommand(CommandKeys.Core.HorizontalRemoveSpace, StandardCommands.HorizSpaceConcatenate);

			this.AddCommand(CommandKeys.Core.VerticalMakeEqualSpace, StandardCommands.VertSpaceMakeEqual);
			this.AddCommand(CommandKeys.Core.VerticalIncreaseSpace, StandardCommands.VertSpaceIncrease);
			this.AddCommand(CommandKeys.Core.VerticalDecreaseSpace, StandardCommands.VertSpaceDecrease);
			this.AddCommand(CommandKeys.Core.VerticalRemoveSpace, StandardCommands.VertSpaceConcatenate);

			this.AddCommand(CommandKeys.ReportEditor.ToggleTextMode, OnToggleTextMode, OnQueryToggleTextMode);

			this.AddCommand(CommandKeys.ReportEditor.SaveRPT, OnSaveRPT, QueryInGenexus);
			this.AddCommand(CommandKeys.ReportEditor.LoadRPT, OnLoadRPT, QueryInGenexus);

			// OnShow has no query handler, so no status logic here governs its availability.
			this.AddCommand(CommandKeys.ReportEditor.Show, OnShow);
		}//Constructor.

		/// <summary>
		/// Only the host and its cached services change here; designPanel and m_Reload keep their
		/// values. Clearing the caches keeps services from the old host from being used.
		/// </summary>
		public void UpdateDesignerHost(IDesignerHost newHost)
		{
			this.designerHost = newHost;
			this.selectionService = null;
			this.nameCreationService = null;
			this.zoomService = null;

			this._reportDesigner = null;
		}

		#region Services
		/// <summary>
		/// If the host returns null, the field stays null and the lookup is repeated on the next
		/// read.
		/// </summary>
		private ISelectionService SelectionService
		{
			get
			{
				if (this.selectionService == null)
				{
					this.selectionService = (ISelectionService)designerHost.GetService(typeof(ISelectionService));
				}
				return selectionService;
			}
		}
		private INameCreationService NameCreationService
		{
			get
			{
				if (this.nameCreationService == null)
				{
					this.nameCreationService = (INameCreationService)designerHost.GetService(typeof(INameCreationService));
				}
				return nameCreationService;
			}
		}
		private ZoomService ZoomService
		{
			get
			{
				if (this.zoomService == null)
				{
					// ZoomService.GetInstance is keyed by the current host, so each new host gets
					// its own zoom service instance.
					this.zoomService = ZoomService.GetInstance(designerHost);
				}
				return zoomService;
			}
		}
		/// <summary>
		/// Returns null while there is no host. The cast throws if the root component's designer is
		/// not a ReportDesigner.
		/// </summary>
		private ReportDesigner ReportDesigner
		{
			get
			{
				if (this._reportDesigner == null)
				{
					if (designerHost != null)
						this._reportDesigner = (ReportDesigner)designerHost.GetDesigner(designerHost.RootComponent);
				}

				return this._reportDesigner;
			}
		}
		#endregion

		#region Commands
		/// <summary>
		/// Resolution order: the selected report itself, then the report that owns the selected
		/// control, then the designer's root report. A control inside a subreport therefore targets
		/// the subreport, not the root.
		/// </summary>
		private XtraReportBase ActiveReport
		{
			get
			{
				XRControl primarySel = SelectionService.PrimarySelection as XRControl;
				if (primarySel is XtraReportBase)
				{
					return (XtraReportBase)primarySel;
				}
				if (primarySel != null && primarySel.Report != null)
				{
					return primarySel.Report;
				}
				return ReportDesigner.RootReport;
			}
		}
		/// <summary>
		/// Walks up the Parent chain starting at the control itself. A selected GroupBand returns
		/// itself, and null comes back when no ancestor is a GroupBand.
		/// </summary>
		private GroupBand GetParentBand(XRControl control)
		{
			while (control != null)
			{
				if (control is GroupBand)
					return (GroupBand)control;
				control = control.Parent;
			}
			return null;
		}

		/// <summary>
		/// When a report is selected, its first band is the target, but only if that band is a
		/// GroupBand. A report whose Bands[0] is another band kind, or one with no bands, gives
		/// null. Any other selection uses its enclosing GroupBand.
		/// </summary>
		private GroupBand GetTargetBand()
		{
			XRControl primarySel = SelectionService.PrimarySelection as XRControl;
			if (primarySel == null)
				return null;

			XtraReportBase parentRep = primarySel as XtraReportBase;
			if (parentRep != null)
			{
				if (parentRep.Bands.Count > 0)
				{
					return parentRep.Bands[0] as GroupBand;
				}
				return null;
			}
			return GetParentBand(primarySel);
		}

		/// <summary>
		/// Unlike GetTargetBand, a selected report gives null here instead of its first band, so
		/// AdjustLevel leaves a new band's level alone.
		/// </summary>
		private GroupBand GetCurrentBand()
		{
			XRControl primarySel = SelectionService.PrimarySelection as XRControl;
			if (primarySel is XtraReportBase)
				return null; //no current band, only the root report is selected.

			return GetParentBand(primarySel);
		}

		/// <summary>
		/// Copies the level of the band holding the selection onto the new band. With nothing but
		/// the report selected, the new band keeps its default level.
		/// </summary>
		private void AdjustLevel(GroupBand newBand)
		{
			//Replicates DevExpress behavior of adjust the new band if the current selected is another band:
			GroupBand currentBand = GetCurrentBand();
			if (currentBand != null)
			{
				newBand.Level = currentBand.Level;
			}
		}

		#region Insert Band
		/// <summary>
		/// Creates a group-header band, adds it to the active report and selects it. The name is
		/// made before the band joins the report. The level is copied before the band is registered
		/// in the container. The transaction is committed in finally, so partial work is still
		/// recorded if a step throws. Returns true even when CreateBand yields no GroupBand.
		/// </summary>
		public bool OnInsertPrintblock(CommandData cmdData)
		{
			GroupBand newBand = XtraReportBase.CreateBand(BandKind.GroupHeader) as GroupBand;
			if (newBand != null)
			{
				string transactionDescription = string.Format("{0} {1}", "Add", newBand.GetType().Name);
				DesignerTransaction transaction = designerHost.CreateTransaction(transactionDescription);
				try
				{
					string bandName = BandDesigner.CreateBandName(designerHost, newBand);
					ActiveReport.Bands.Add(newBand);
					AdjustLevel(newBand);
					ReportDesigner.AddToContainer(designerHost, newBand, bandName);
					SelectionService.SetSelectedComponents(new object[] { newBand }, SelectionTypes.Replace);
				}
				finally
				{
					transaction.Commit();
				}
			}//if (newBand != null)
			return true;
		}
		#endregion

		#region Insert Attributes/Variables

		/// <summary>
		/// Opens the multi-select attribute/variable picker. The current KB object is passed as
		/// context when the host offers IKBObjectContextService. An empty result counts as cancel:
		/// it returns false and typedObjects stays null.
		/// </summary>
		private bool SelectAttVarDomDialog(string title, string action, TypedObjectKind filter, out IList<object> typedObjects)
		{
			typedObjects = null;

			AttributeVariableDialogInfo dialogInfo = new AttributeVariableDialogInfo();
			dialogInfo.MultiSelection = true;
			dialogInfo.DialogTitle = title;
			dialogInfo.DialogAction = action;
			dialogInfo.Filter = filter;
			IKBObjectContextService kbObjectContextService = designerHost.GetService(typeof(IKBObjectContextService)) as IKBObjectContextService;
			if (kbObjectContextService != null)
			{
				dialogInfo.Object = kbObjectContextService.KBObject;
			}
			IList<object> objectList = Jalnora.Architecture.Common.Services.Services.GetService<CaldaTro.Common.Services.ISelectAttributeVariableService>().SelectAttributeVariable(dialogInfo);

			if (objectList.Count == 0) //cancel.
				return false;
			typedObjects = objectList;
			return true;
		}

		/// <summary>
		/// Starts from Disabled and enables the command only when GetTargetBand finds a band, so an
		/// empty selection disables it.
		/// </summary>
		public bool OnQueryHasTargetBand(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.Disabled;
			GroupBand targetBand = GetTargetBand();

			if (targetBand != null)
				status.State = CommandState.Enabled;

			return true;
		}

		/// <summary>
		/// Returns false with no change when there is no target band or the picker is cancelled.
		/// Otherwise the picked attributes are inserted into the target band in a single
		/// transaction.
		/// </summary>
		public bool OnInsertAttributes(CommandData cmdData)
		{
			GroupBand targetBand = GetTargetBand();

			if (targetBand == null)
				return false;

			IList<object> typedObjects;
			if (!SelectAttVarDomDialog(Messages.MMSelectAttributesTitle, Messages.MMSelectAttributesAction, TypedObjectKind.Attribute, out typedObjects))
				return false;

			if (typedObjects.Count == 0)
				return false;

			InsertTypedObjects(targetBand, typedObjects);
			return true;
		}

		/// <summary>
		/// Same flow as OnInsertAttributes, with the picker filtered to variables.
		/// </summary>
		public bool OnInsertVariables(CommandData cmdData)
		{
			GroupBand targetBand = GetTargetBand();

			if (targetBand == null)
				return false;

			IList<object> typedObjects;
			if (!SelectAttVarDomDialog(Messages.MMSelectVariablesTitle, Messages.MMSelectVariablesAction, TypedObjectKind.Variable, out typedObjects))
				return false;

			if (typedObjects.Count == 0)
				return false;

			InsertTypedObjects(targetBand, typedObjects);
			return true;
		}
		#endregion

		#region OnInsertToolboxItem
		/// <summary>
		/// Expects Parameters[0] to be an IToolboxItem whose drag data holds a
		/// System.Drawing.Design.ToolboxItem. The item's components are created through the host,
		/// and only the XRControl ones are added to the target band. Exceptions during creation are
		/// swallowed and still return true. False means a parameter or the target band was missing.
		/// </summary>
		public bool OnInsertToolboxItem(CommandData cmdData)
		{
			if (cmdData.Parameters.Length > 0)
			{
				IToolboxItem toolItem;
				if ((toolItem = cmdData.Parameters[0] as IToolboxItem) != null)
				{
					DataObject data;
					if ((data = toolItem.DragDataObject as DataObject) != null)
					{
						System.Drawing.Design.ToolboxItem item;
						if ((item = data.GetData(typeof(System.Drawing.Design.ToolboxItem)) as System.Drawing.Design.ToolboxItem) != null)
						{
							GroupBand targetBand = GetTargetBand();
							if (targetBand != null)
							{
								try
								{
									System.ComponentModel.IComponent[] ctrls = item.CreateComponents(designerHost);

									foreach (System.ComponentModel.IComponent comp in ctrls)
									{
										if (comp is XRControl)
										{
											targetBand.Controls.Add((XRControl)comp);
										} 
									}
								}
								catch
								{
								}
								return true;
							}
						}
					}
				}
			}
			return false;
		}
		#endregion

		#region Zoom and Grid
		/// <summary>
		/// Always enabled. Checked state and caption follow ReportDesigner.DrawGrid, and a missing
		/// designer reads as grid hidden.
		/// </summary>
		public bool OnQueryShowGrid(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.Enabled;

			if (this.ReportDesigner != null && this.ReportDesigner.DrawGrid)
			{
				status.Checked = true;
				status.Text = Resources.HideGrid;
			}
			else
			{
				status.Checked = false;
				status.Text = Resources.ShowGrid;
			}

			return true;
		}
		/// <summary>
		/// Flips grid drawing. Snapping stays on while the grid is drawn or text mode is active,
		/// e.g. grid off with text mode on still snaps. Turning the grid on resets GridSize to the
		/// configured GridSettings size.
		/// </summary>
		public bool OnShowGrid(CommandData cmdData)
		{
			if (this.ReportDesigner != null)
			{
				this.ReportDesigner.DrawGrid = !this.ReportDesigner.DrawGrid;
				this.ReportDesigner.SnapToGrid = this.ReportDesigner.DrawGrid || this.IsTextMode;
				if (this.ReportDesigner.DrawGrid)
				{
					Size gridSize = GridSettings.GridSize;
					if (this.ReportDesigner.GridSize != gridSize)
						this.ReportDesigner.GridSize = gridSize;
				}
			}			
			return true;
		}

		/// <summary>
		/// Returns false when no zoom service exists. Otherwise the current percentage is reported
		/// as a list index through ZoomHelper.
		/// </summary>
		public bool OnQueryZoomFactor(CommandData commandData, ref CommandStatus status)
		{
			if (this.ZoomService == null)
				return false;

			status.Value = ZoomHelper.ZoomFactorToIndex(ZoomService.ZoomFactorInPercents);
			status.State = CommandState.Enabled;
			return true;
		}

		/// <summary>
		/// Needs exactly one parameter, the list index. The index is mapped to a percentage and
		/// stored as a fraction, e.g. 150 becomes 1.5f. The factor is written only when it differs
		/// from the current one.
		/// </summary>
		public bool OnZoomFactor(CommandData commandData)
		{
			if (this.ZoomService == null || commandData.Parameters.Length != 1)
				return false;

			int ZoomFactor = ZoomHelper.ZoomFactorFromIndex(commandData.Parameters[0]);
			if (this.ZoomService.ZoomFactorInPercents != ZoomFactor)
				this.ZoomService.ZoomFactor = ZoomFactor / 100.0f;
			return true;
		}
		#endregion

		#region Text Mode
		/// <summary>
		/// False when there is no designer or the root report does not implement IReportLayout.
		/// </summary>
		bool IsTextMode
		{
			get
			{
				if (this.ReportDesigner == null)
					return false;
				IReportLayout layout = this.ReportDesigner.RootReport as IReportLayout;
				if (layout == null)
					return false;
				return layout.IsTextMode;
			}
		}
		/// <summary>
		/// Entering text mode switches to the text grid size, and leaving it restores
		/// GridSettings.GridSize. Snapping follows the new mode unless the grid is drawn, which
		/// keeps it on. The layout flag is set last, after grid and snap settings. Returns false
		/// when there is no designer or layout.
		/// </summary>
		bool ToggleTextMode()
		{
			if (this.ReportDesigner == null)
				return false;

			IReportLayout layout = this.ReportDesigner.RootReport as IReportLayout;
			if (layout == null)
				return false;

			bool bToggle = !layout.IsTextMode;
			this.ReportDesigner.GridSize = bToggle ? ReportLayout.TextGridSize : GridSettings.GridSize;
			this.ReportDesigner.SnapToGrid = this.ReportDesigner.DrawGrid ? true : bToggle;	
			layout.IsTextMode = bToggle;
			return true;
		}
		/// <summary>
		/// Without a knowledge manager the state is NotInGenexus. Otherwise the command is enabled
		/// and its caption names the mode it converts to.
		/// </summary>
		public bool OnQueryToggleTextMode(CommandData commandData, ref CommandStatus status)
		{
			if (!BLServices.IsKnowledgeManagerAvailable)
			{
				status.State = CommandState.NotInGenexus;
				return true;
			}			

			status.State = CommandState.Enabled;

			if (this.IsTextMode)
			{
				status.Text = Resources.ConvertToGraphicMode;
			}
			else
			{
				status.Text = Resources.ConvertToTextMode;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Shared by the commands that need a knowledge manager: NotInGenexus without one, Enabled
		/// with one.
		/// </summary>
		public bool QueryInGenexus(CommandData commandData, ref CommandStatus status)
		{
			if (!BLServices.IsKnowledgeManagerAvailable)
			{
				status.State = CommandState.NotInGenexus;
				return true;
			}

			status.State = CommandState.Enabled;
			return true;
		}
		

		public bool OnToggleTextMode(CommandData cmdData)
		{
			this.ToggleTextMode();
			return true;
		}

		/// <summary>
		/// Suggests "&lt;object name&gt;.rpt" when a KB object is in context and starts in the
		/// current KB's folder. On OK, the panel's report layout is written as XML to the chosen
		/// file; cancel writes nothing.
		/// </summary>
		public bool OnSaveRPT(CommandData cmdData)
		{
			KBObject kbObject = null;

			IKBObjectContextService kbObjectContextService = designerHost.GetService(typeof(IKBObjectContextService)) as IKBObjectContextService;
			if (kbObjectContextService != null)
			{
				kbObject = kbObjectContextService.KBObject;
			}
			

			// Show the SaveFileDialog control.
			using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
			{
				saveFileDialog1.InitialDirectory = UIServices.KB.CurrentKB.Location;
				saveFileDialog1.Filter = "rpt files (*.rpt)|*.rpt|All files (*.*)|*.*";
				saveFileDialog1.RestoreDirectory = true;

				if (kbObject != null)
					saveFileDialog1.FileName = kbObject.Name + ".rpt";

				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					ReportDocument root = designPanel.Report as ReportDocument;
					LayoutDynamicXml.SaveToXml(root.ReportLayout, saveFileDialog1.FileName);
				}
			}

			return true;
		}

		/// <summary>
		/// On OK, the file is read into the existing report layout, with the KB object as context
		/// when available. The layout is marked visible, then passed to m_Reload so the designer
		/// shows the loaded content.
		/// </summary>
		public bool OnLoadRPT(CommandData cmdData)
		{
			using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
			{
				openFileDialog1.InitialDirectory = UIServices.KB.CurrentKB.Location;
				openFileDialog1.Filter = "rpt files (*.rpt)|*.rpt|All files (*.*)|*.*";
				openFileDialog1.RestoreDirectory = true;

				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					ReportDocument root = designPanel.Report as ReportDocument;

					KBObject kbObject = null;

					IKBObjectContextService kbObjectContextService = designerHost.GetService(typeof(IKBObjectContextService)) as IKBObjectContextService;
					if (kbObjectContextService != null)
					{
						kbObject = kbObjectContextService.KBObject;
					}

					LayoutDynamicXml.LoadFromXml(kbObject, root.ReportLayout, openFileDialog1.FileName);
					LayoutDynamicXml.SetVisible(root.ReportLayout);

					m_Reload(root.ReportLayout);
				}
			}

			return true;
		}


		/// <summary>
		/// Does nothing unless the outliner's selected node is an IReportControl. Bands of the
		/// active report are tried in order, and the loop stops at the first GxGroupHeader whose
		/// Activate accepts the node.
		/// </summary>
		public bool OnShow(CommandData cmdData)
		{
			// Created only to know if the selected node from Outliner is a ReportControl
			IReportControl rptCtrl = UIServices.Outliner.GetOutliner().Selected as IReportControl;

			if (rptCtrl != null)
			{				

				// Attempt to activate one of the XRBands based on the selected node from Outliner.
				foreach (Band bandBase in this.ActiveReport.Bands)
				{
					GxGroupHeader band = bandBase as GxGroupHeader;
					if (band != null && band.Activate(rptCtrl))
					{
						break;
					}
				}
			}
			return true;
		}


		/// <summary>
		/// Overload for a plain attribute or variable with no structure member.
		/// </summary>
		private void InsertTypedObject(KBObject kbObject, GroupBand band, ITypedObject att, ref Point point)
		{
			InsertTypedObject(kbObject, band, att, string.Empty, ref point);
		}
		/// <summary>
		/// Builds a report attribute for the typed object at the current point. With a member, the
		/// field specifier becomes "&amp;Name.Member". The object's name is used as the component
		/// name unless the name service rejects it, in which case a generated name is used. After
		/// selecting the new control, point.Y advances by its height plus 10, e.g. height 20 at Y 0
		/// puts the next one at Y 30.
		/// </summary>
		private void InsertTypedObject(KBObject kbObject, GroupBand band, ITypedObject att, string sdtMember, ref Point point)
		{
			GxReportAttribute gxAttribute = new GxReportAttribute();
			ReportAttribute rAtt = gxAttribute.ReportComponent as ReportAttribute;
			if (rAtt != null)
			{
				rAtt.AttributeReference = new AttributeVariableReference(att);
				if (!string.IsNullOrEmpty(sdtMember))
				{
					rAtt.SdtFieldSpecifier = new SDTItemType(new ParseableString(kbObject, string.Format("&{0}.{1}", att.Name, sdtMember)));
				}
				rAtt.X = point.X;
				rAtt.Y = point.Y;


				string name = att.Name;
				if (NameCreationService != null && !NameCreationService.IsValidName(name))
				{
					name = NameCreationService.CreateName(designerHost.Container, gxAttribute.GetType());
				}
				designerHost.Container.Add(gxAttribute, name);
				band.Controls.Add(gxAttribute);

				if (SelectionService != null)
				{
					SelectionService.SetSelectedComponents(new object[] { gxAttribute }, SelectionTypes.Replace);
				}

				point.Y += rAtt.Height + 10;
			}
		}

		/// <summary>
		/// Inserts every picked object into the band inside one transaction, committed in finally,
		/// so a single undo removes the batch. Placement starts at (0,0) and stacks downward
		/// through the shared point.
		/// </summary>
		private void InsertTypedObjects(GroupBand band, IList<object> typedObjs)
		{

			string transactionDescription = string.Format("{0} {1}", "Add", "Attributes/Variables");
			DesignerTransaction transaction = designerHost.CreateTransaction(transactionDescription);

			try
			{
				//calculate top left point:
				Point point = new Point();

				KBObject kbObject = null;

				IKBObjectContextService kbObjectContextService = designerHost.GetService(typeof(IKBObjectContextService)) as IKBObjectContextService;
				if (kbObjectContextService != null)
				{
					kbObject = kbObjectContextService.KBObject;
				}

				foreach (ITypedObject att in typedObjs)
				{
					// For structured types, the member picker runs within a scoped model cache. If
					// the picker is cancelled, that object is skipped. Only leaf members with a
					// non-empty full name are inserted, each as its own control.
					if (StructureHelper.IsStructuredType(att.Type))
					{
                        using (ScopedModelObjectCache scopedCache = new ScopedModelObjectCache())
                        {
                            ICollection<IStructureItem> selectedMembers;
                            if (!Jalnora.Architecture.Common.Services.Services.GetService<CaldaTro.Common.Services.ISelectAttributeVariableService>().SelectMembers(att, out selectedMembers))
                                continue;

                            IStructureItem structLevel = StructureHelper.GetAssociatedLevel(att);
                            foreach (IStructureItem structItem in selectedMembers)
                            {
                                if (structItem.IsLeafItem)
                                {
                                    string fullStructItemName = StructureHelper.GetFullMemberName(structLevel, structItem);
                                    if (!string.IsNullOrEmpty(fullStructItemName))
                                        InsertTypedObject(kbObject, band, att, fullStructItemName, ref point);
                                }
                            }
                        }
					}
					else
						InsertTypedObject(kbObject, band, att, ref point);
				}
			}
			finally
			{
				transaction.Commit();
			}
		}


		/// <summary>
		/// Maps CanDelete directly onto Enabled or Disabled.
		/// </summary>
		public bool OnQueryDelete(CommandData commandData, ref CommandStatus status)
		{
			// Disable Delete Command for RTF Editing Control
			if (this.CanDelete())
			{
				status.State = CommandState.Enabled;
			}
			else
			{
				status.State = CommandState.Disabled;
			}

			return true;
		}


		/// <summary>
		/// Blocks delete when the only selected control is in in-place text editing, and when the
		/// root report is selected. Bands are blocked without a knowledge manager or while they
		/// still hold controls. An empty selection allows delete.
		/// </summary>
		private bool CanDelete()
		{
			object[] comps = designPanel.GetSelectedComponents();

			if (comps.Length == 1 && IsInplaceEditorActive(comps[0] as XRControl))
				return false;

			foreach (object comp in designPanel.GetSelectedComponents())
			{
				if (comp is Band)
				{
					if (!BLServices.IsKnowledgeManagerAvailable)
						return false; //do not allow delete bands in non-genexus environment.
					if (((Band)comp).Controls.Count > 0)
						return false; //do not allow delete bands with childs.
				}
				if (comp is ReportDocument)
					return false; //do not allow delete root report.
			}
			return true;
		}
		
		/// <summary>
		/// True only when the control's designer is a text-control designer currently in in-place
		/// editing. A null host or control gives false.
		/// </summary>
		public bool IsInplaceEditorActive(XRControl control)
		{
			if (designerHost == null)
				return false;
			if (control != null)
			{
				XRTextControlDesigner textControlDesigner = designerHost.GetDesigner(control) as XRTextControlDesigner;
				return textControlDesigner != null && textControlDesigner.IsInplaceEditingMode;

			}
			return false;
		}
		#endregion //Commands
	}
}
