/*
 * Extends the designer command manager for a Windows Forms editor with undo and redo, grid column
 * dialogs, insertion of attributes, variables and toolbox items, and navigation to a control's
 * event code. The constructor wires every handler and then keeps the host control and editor that
 * the handlers act on. Read-only state and resize permission are taken from the editor, so the
 * inherited enablement queries follow the editor's current state. Most handlers inspect the
 * editor's selected control properties and act only when those properties have the expected shape.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.WinEditor.DesignerControl;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE.Controls;
using Jalnora.Common.Forms;
using Jalnora.FrameworkDE;
using Jalnora.Common.Collections;
using Jalnora.Common.Conditions;
using Jalnora.Common.Classes;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form;
using Jalnora.WinEditor.Controls;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Forms.Dialogs;
using System.ComponentModel.Design;
using CaldaTro.Common;
using CaldaTro.Common.Location;
using System.Drawing.Design;

namespace Jalnora.Packages.Editors.Win
{
	public class WinFormCommandManager  : CommandManager 
	{
		#region Private Fields
		/// <summary>
		/// The host runs the undo and redo commands, owns the root control used for toolbox
		/// insertion, and parents the column dialog.
		/// </summary>
		private HostControl m_Control;
		/// <summary>
		/// Supplies the selected control's properties, the read-only flag, the selected form class
		/// and the object being edited.
		/// </summary>
		private WinFormEditor m_Editor;
		#endregion
		#region Constructor
		/// <summary>
		/// control must not be null, because its MenuService and DesignerHost are read by the base
		/// constructor call before this body runs.
		/// </summary>
		public WinFormCommandManager(HostControl control, WinFormEditor editor) 
			: base ( control.MenuService, control.DesignerHost )
		{
			// The handlers are delegates bound to this instance and read m_Control and m_Editor
			// only when invoked. Assigning those fields after registration therefore works,
			// provided no command fires during construction.
			AddCommand(CommandKeys.Core.Undo,
				new ExecHandler(this.OnUndo), new QueryHandler(this.QueryReadOnly));

			AddCommand(CommandKeys.Core.Redo,
				new ExecHandler(this.OnRedo), new QueryHandler(this.QueryReadOnly) );

			// WinColumns is registered without a query handler, so this class never disables it in
			// read-only mode.
			AddCommand(CommandKeys.WinFormEditor.WinColumns, new ExecHandler(OnColumns) );

			AddCommand(CommandKeys.WinFormEditor.WinInsertGridColumn,
				new ExecHandler(OnInsertGridColumn), new QueryHandler(this.QueryReadOnly) );

			// Go to event has its own query handler, which can hide the command as well as disable
			// it.
			AddCommand(CommandKeys.WinFormEditor.WinGoToEvent,
				new ExecHandler(this.HandleGoToEvent), new QueryHandler(this.QueryGoToEvent));

			AddCommand( CommandKeys.GenexusUI.SelectAttributes, new ExecHandler( this.InsertAttributes ),
				new QueryHandler( this.QueryReadOnly ) );

			AddCommand( CommandKeys.GenexusUI.SelectVariables, new ExecHandler( this.InsertVariables ),
				new QueryHandler( this.QueryReadOnly ) );

			AddCommand( CommandKeys.GenexusUI.InsertToolboxItem,
				new ExecHandler( this.InsertToolboxItem ), new QueryHandler( this.QueryReadOnly ) );

			m_Control = control;
			m_Editor = editor;
		}
		#endregion

		protected override bool IsReadOnly
		{
			get
			{
				// This is read on every query, so toggling the editor's ReadOnly flag changes
				// enablement without re-registering any commands.
				return m_Editor.ReadOnly;
			}
		}

		#region OnUndo
		public bool OnUndo(CommandData cmdData)
		{
			// Undo and redo are delegated by name to the host control, and the command is always
			// reported as handled.
			m_Control.ExecuteCommand("undo");
			return true;
		}
		#endregion
		#region OnRedo
		public bool OnRedo(CommandData cmdData)
		{
			m_Control.ExecuteCommand("redo");
			return true;
		}
		#endregion
		#region OnColumns
		public bool OnColumns(CommandData cmdData)
		{
			// Acts only when the selected control's properties implement IGridControl. Otherwise
			// nothing happens, but true is still returned.
			IGridControl grid = m_Editor.SelectedControlProperties as IGridControl;
			if (grid != null)
			{
				// The dialog is shown modally over the host control and is disposed as soon as
				// ShowDialog returns.
				using (GridColumns cols = new GridColumns(grid))
				{
					cols.ShowDialog(m_Control);
				}
			}
			return true;
		}
		#endregion
		#region OnInsertGridColumn
		public bool OnInsertGridColumn(CommandData cmdData)
		{
			// Uses the same grid check as OnColumns. The insert dialog is opened with -1, and
			// success is reported whether or not a grid is selected.
			IGridControl grid = m_Editor.SelectedControlProperties as IGridControl;
			if (grid != null)
				grid.ShowInsertColumnDialog(-1);

			return true;
		}
		#endregion
		#region InsertAttributes
		public bool InsertAttributes(CommandData cmdData)
		{
			// m_Editor must implement IFormPartEditor or this cast throws. InsertVariables differs
			// only in passing TypedObjectKind.Variable.
			return FormControlInserter.InsertAttVar((IFormPartEditor)m_Editor, TypedObjectKind.Attribute);
		}
		#endregion
		#region InsertVariables
		public bool InsertVariables(CommandData cmdData)
		{
			return FormControlInserter.InsertAttVar((IFormPartEditor)m_Editor, TypedObjectKind.Variable);
		}
		#endregion
		#region InsertToolboxItem
		public bool InsertToolboxItem(CommandData cmdData)
		{
			// Expects the toolbox item as the first command parameter. An empty parameter list
			// returns false.
			if (cmdData.Parameters.Length > 0)
			{
				IToolboxItem item = cmdData.Parameters[0] as IToolboxItem;

				if (item != null)
				{
					ToolboxItem tItem = item.DragDataObject as ToolboxItem;
					// Insertion needs a ToolboxItem payload and at least one child of the root
					// control; the first child receives the new controls. If any check fails, the
					// handler returns false.
					if (tItem != null && m_Control.RootControl.Controls.Count > 0)
					{
						System.Windows.Forms.Control container = m_Control.RootControl.Controls[0];
						IComponent[] components = tItem.CreateComponents(m_Control.DesignerHost);

						foreach (IComponent component in components)
						{
							// Components that are not Windows Forms controls are still created but
							// are not added to the container. True is returned even when none of
							// the components is a control.
							if (component is System.Windows.Forms.Control)
								container.Controls.Add((System.Windows.Forms.Control)component);
						}
						return true;
					}
				}
			}
			return false;
		}
		#endregion

		#region Go to Event
		public bool QueryGoToEvent(CommandData cmdData, ref CommandStatus status)
		{
			// The command starts hidden and stays invisible when nothing is selected or there is
			// no Event value. When an event exists, the command is shown, and it is enabled only
			// if that event can be programmed for the edited object.
			status.State = CommandState.Invisible;
			PropertiesObject po = m_Editor.SelectedControlProperties;
			if (po != null)
			{
				// Get the specified event
				GxEventReference evtRef = po.GetPropertyValue<GxEventReference>("Event");
				if (evtRef != null)
				{
					// Check if that event can be programmed for the current object
					if (evtRef.IsProgramableEvent(m_Editor.Object))
					{
						status.State = CommandState.Enabled;
					}
					else
					{
						status.State = CommandState.Disabled;
					}
				}
			}

			return true;
		}

		public bool HandleGoToEvent(CommandData cmdData)
		{
			// This handler does not repeat the IsProgramableEvent check that QueryGoToEvent
			// performs.
			PropertiesObject po = m_Editor.SelectedControlProperties;
			if (po != null)
			{
				// Get the specified event
				GxEventReference evtRef = po.GetPropertyValue<GxEventReference>("Event");
				if (evtRef != null)
				{
					// The event's string form is used as the name to locate in the Events part. A
					// null or empty name returns false without opening anything.
					string eventName = evtRef.ToString();
					if (!string.IsNullOrEmpty(eventName))
					{
						// Open event editor
						UIServices.Objects.Open(m_Editor.Object,
							OpenDocumentOptions.ObjectVersionPart(PartType.Events,
								new EventPosition(m_Editor.Object.Parts[PartType.Events], eventName)));

						return true;
					}
				}
			}
			return false;
		}
		#endregion

		protected override bool CanChangeSize()
		{
			// Resizing is refused while the selected form class has type Rows, which disables the
			// four sizing commands through QueryCanSize. Any other form type allows resizing.
			return m_Editor.SelectedFormClass.Type != FormType.Rows;
		}
	}
}
