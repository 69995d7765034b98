/*
 * Maps editor command keys onto the standard Windows Forms designer commands for cut, copy, paste,
 * delete, z-order, alignment, sizing and spacing, attaching a query handler that decides whether
 * each one is enabled. The constructor registers every pair through the inherited AddCommand.
 * Enablement rests on two virtual hooks, IsReadOnly and CanChangeSize, which allow everything by
 * default so a subclass can narrow them. Designer services are looked up lazily from the designer
 * host passed to the constructor.
 */
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Framework.Commands;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using Jalnora.Common.Properties;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Classes;
using Jalnora.Common.Forms.Dialogs;
using CaldaTro.Common.Location;
using CaldaTro.Common.Parts.Form;
using Jalnora.WinEditor.Controls;
using Jalnora.FrameworkDE.Controls;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common;
using CaldaTro.Common;
using System.Drawing.Design;
using Jalnora.Common.Collections;
using Jalnora.Common.Conditions;
using Jalnora.WinEditor.DesignerControl;
using Jalnora.FrameworkDE;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.UI.Framework.Forms;
namespace Jalnora.Packages.Editors.Win
{
	public class CommandManager : ToMenuServiceCommandChain
	{
		/// <summary>
		/// Source for the lazily fetched selection and name-creation services; it is set only in
		/// the constructor.
		/// </summary>
		private IDesignerHost m_DesignerHost;
		#region Constructor
		/// <summary>
		/// The menu command service goes to the base chain, while the designer host is kept here
		/// for service lookups.
		/// </summary>
		public CommandManager(IMenuCommandService menuService, IDesignerHost designerHost) : base(menuService)
		{
			m_DesignerHost = designerHost;

			// Each registration pairs an editor command key with a standard designer command, and
			// most pass QueryReadOnly so the command is disabled whenever IsReadOnly is true.
			AddCommand(CommandKeys.Core.Cut,
				new QueryHandler(this.QueryReadOnly), StandardCommands.Cut);

			// Copy is registered without a query handler, so the read-only check does not apply to
			// it.
			AddCommand(CommandKeys.Core.Copy,
				StandardCommands.Copy);

			AddCommand(CommandKeys.Core.Paste,
				new QueryHandler(this.QueryReadOnly), StandardCommands.Paste);

			AddCommand(CommandKeys.Core.Delete,
				new QueryHandler(this.QueryReadOnly), StandardCommands.Delete);

			AddCommand(CommandKeys.Core.BringToFront,
				new QueryHandler(this.QueryReadOnly), StandardCommands.BringToFront);

			AddCommand(CommandKeys.Core.SendToBack,
				new QueryHandler(this.QueryReadOnly), StandardCommands.SendToBack);

			// ControlsAlignCenter maps to AlignVerticalCenters and ControlsAlignMiddle maps to
			// AlignHorizontalCenters; keep these pairings when editing either entry.
			AddCommand(CommandKeys.Core.ControlsAlignLeft,
				new QueryHandler(this.QueryReadOnly), StandardCommands.AlignLeft);

			AddCommand(CommandKeys.Core.ControlsAlignCenter,
				new QueryHandler(this.QueryReadOnly), StandardCommands.AlignVerticalCenters);

			AddCommand(CommandKeys.Core.ControlsAlignRight,
				new QueryHandler(this.QueryReadOnly), StandardCommands.AlignRight);

			AddCommand(CommandKeys.Core.ControlsAlignTop,
				new QueryHandler(this.QueryReadOnly), StandardCommands.AlignTop);

			AddCommand(CommandKeys.Core.ControlsAlignMiddle,
				new QueryHandler(this.QueryReadOnly), StandardCommands.AlignHorizontalCenters);

			AddCommand(CommandKeys.Core.ControlsAlignBottom,
				new QueryHandler(this.QueryReadOnly), StandardCommands.AlignBottom);

			AddCommand(CommandKeys.Core.HorizontalCenter,
				new QueryHandler(this.QueryReadOnly), StandardCommands.CenterHorizontally);

			AddCommand(CommandKeys.Core.VerticalCenter,
				new QueryHandler(this.QueryReadOnly), StandardCommands.CenterVertically);

			AddCommand(CommandKeys.Core.AlignToGrid,
				new QueryHandler(this.QueryReadOnly), StandardCommands.AlignToGrid);

			// The four sizing commands use QueryCanSize instead of QueryReadOnly, so a subclass
			// can block resizing through CanChangeSize while other edits stay allowed.
			AddCommand(CommandKeys.Core.SameWidth,
				new QueryHandler(this.QueryCanSize), StandardCommands.SizeToControlWidth);

			AddCommand(CommandKeys.Core.SameHeight,
				new QueryHandler(this.QueryCanSize), StandardCommands.SizeToControlHeight);

			AddCommand(CommandKeys.Core.SameSize,
				new QueryHandler(this.QueryCanSize), StandardCommands.SizeToControl);

			AddCommand(CommandKeys.Core.SizeToGrid,
				new QueryHandler(this.QueryCanSize), StandardCommands.SizeToGrid);

			// Spacing commands are gated only by the read-only check, not by CanChangeSize.
			AddCommand(CommandKeys.Core.HorizontalMakeEqualSpace,
				new QueryHandler(this.QueryReadOnly), StandardCommands.HorizSpaceMakeEqual);

			AddCommand(CommandKeys.Core.HorizontalIncreaseSpace,
				new QueryHandler(this.QueryReadOnly), StandardCommands.HorizSpaceIncrease);

			AddCommand(CommandKeys.Core.HorizontalDecreaseSpace,
				new QueryHandler(this.QueryReadOnly), StandardCommands.HorizSpaceDecrease);

			AddCommand(CommandKeys.Core.HorizontalRemoveSpace,
				new QueryHandler(this.QueryReadOnly), StandardCommands.HorizSpaceConcatenate);

			AddCommand(CommandKeys.Core.VerticalMakeEqualSpace,
				new QueryHandler(this.QueryReadOnly), StandardCommands.VertSpaceMakeEqual);

			AddCommand(CommandKeys.Core.VerticalIncreaseSpace,
				new QueryHandler(this.QueryReadOnly), StandardCommands.VertSpaceIncrease);

			AddCommand(CommandKeys.Core.VerticalDecreaseSpace,
				new QueryHandler(this.QueryReadOnly), StandardCommands.VertSpaceDecrease);

			AddCommand(CommandKeys.Core.VerticalRemoveSpace,
				new QueryHandler(this.QueryReadOnly), StandardCommands.VertSpaceConcatenate);
		}
		#endregion
		/// <summary>
		/// Defaults to writable. An override is the single switch that disables every command gated
		/// by QueryReadOnly or QueryCanSize.
		/// </summary>
		protected virtual bool IsReadOnly
		{
			get { return false; }
		}
		#region SelectionService Property
		private ISelectionService selectionService;
		/// <summary>
		/// Fetched from the designer host on first access and then cached. If the host returns
		/// null, the lookup is repeated on each later access until it succeeds.
		/// </summary>
		private ISelectionService SelectionService
		{
			get
			{
				if(selectionService == null)
					selectionService = (ISelectionService)m_DesignerHost.GetService(typeof(ISelectionService));

				return selectionService;
			}
		}
		#endregion
		#region NameCreationService Property
		private INameCreationService nameCreationService;
		/// <summary>
		/// Uses the same lazy, cached lookup as SelectionService, keyed on INameCreationService.
		/// </summary>
		private INameCreationService NameCreationService
		{
			get
			{
				if(nameCreationService == null)
					nameCreationService = (INameCreationService)m_DesignerHost.GetService(typeof(INameCreationService));

				return nameCreationService;
			}
		}
		#endregion
		#region QueryReadOnly
		/// <summary>
		/// Checks if the current designer is read only.
		/// </summary>
		/// <param name="commandData">Command data. Not used.</param>
		/// <param name="status">Query status. The method sets the command as Disabled if the designer is read only, and Enabled otherwise.</param>
		/// <returns>Returns true (the method execution was correct).</returns>
		public bool QueryReadOnly(CommandData commandData, ref CommandStatus status)
		{
			// Every read-only-gated command in this class and its subclass shares this one check,
			// so overriding IsReadOnly switches all of them together.
			status.Enable(!IsReadOnly);
			return true;
		}
		#endregion

		#region QueryCanSize
		/// <summary>
		/// Checks if the current designer can change the size.
		/// </summary>
		/// <param name="commandData">Command data. Not used.</param>
		/// <param name="status">Query status. The method sets the command as Disabled if the designer is read only or cannot change the size, and Enabled otherwise.</param>
		/// <returns>Returns true (the method execution was correct).</returns>
		public bool QueryCanSize(CommandData commandData, ref CommandStatus status)
		{
			// Both conditions must hold. For example, a writable designer whose CanChangeSize
			// returns false still disables SameWidth, SameHeight, SameSize and SizeToGrid.
			status.Enable(!IsReadOnly && CanChangeSize());
			return true;
		}
		#endregion

		#region CanChangeSize
		/// <summary>
		/// The base hook allows any resize. WinFormCommandManager overrides it to restrict sizing
		/// by form type.
		/// </summary>
		protected virtual bool CanChangeSize()
		{
			return true;
		}
		#endregion
	}
}
