/*
 * Shares one instance command manager, with its undo and redo history, among the fragment editors
 * added through AddView for a single pattern instance. Exec wraps each command in one macro
 * command and offers it first to a local delegator that handles Undo and Redo, then to the given
 * target. Redraws are not done at once: RefreshView sets a flag and defers the work to the next
 * Application.Idle. At that point every view updates its control and, with live preview enabled, a
 * layout-changed event carries the instance and its serialized forms. The first added view
 * registers this object with the events service, and removing the last view revokes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Controls.Commands;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Location;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI.Editor;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Virtuals
{
	public class VirtualCommandManager : IPositionable
	{
		/// <summary>
		/// Holds handlers for the Undo and Redo keys, so those commands never reach the target
		/// passed to Exec.
		/// </summary>
		private CommandDelegator m_CommandDelegator;
		private InstanceEditorCommandManager<VirtualCommandManager> m_CommandManager;
		private PatternInstance m_Instance;
		private List<PatternFragmentEditor> m_Views = new List<PatternFragmentEditor>();
		/// <summary>
		/// True while an Idle handler is pending, so a burst of RefreshView calls schedules only
		/// one redraw.
		/// </summary>
		private bool m_RefreshView;
		
		public VirtualCommandManager()
		{
			m_CommandManager = new InstanceEditorCommandManager<VirtualCommandManager>(this);
			m_CommandManager.StatusChanged += new EventHandler(CommandManager_StatusChanged);
			m_CommandManager.AfterCommand += new EventHandler<Common.Events.EventArgs<PatternInstanceElement>>(m_CommandManager_AfterCommand);
			
			m_CommandDelegator = new CommandDelegator();
			m_CommandDelegator.AddCommand(CommandKeys.Core.Undo, new Common.Framework.Commands.ExecHandler(ExecuteUndo),
			                              new Common.Framework.Commands.QueryHandler(QueryExecuteUndo));
			m_CommandDelegator.AddCommand(CommandKeys.Core.Redo, new Common.Framework.Commands.ExecHandler(ExecuteRedo),
			                              new Common.Framework.Commands.QueryHandler(QueryExecuteRedo));
		}
		
		public bool ReadOnly
		{
			get { return m_CommandManager.ReadOnly; }
			set { m_CommandManager.ReadOnly = value; }
		}
		
		internal void Initialize(PatternBase pattern)
		{
			// Stays null when the pattern is not a PatternInstance, which keeps the idle handler
			// from publishing the layout event.
			m_Instance = pattern as PatternInstance;
			
			m_CommandManager.Initialize(pattern);
		}
		
		private void m_CommandManager_AfterCommand(object sender, Common.Events.EventArgs<PatternInstanceElement> e)
		{
			RefreshView(e.Data);
		}

		public bool Exec(ICommandTarget target, CommandKey cmdKey, CommandData cmdData)
		{
			// Grouping the whole command in one macro makes all its edits undo as a single step;
			// the finally block closes the macro even on an early return or an exception.
			m_CommandManager.BeginMacroCommand(String.Empty);

			try
			{
				if (m_CommandDelegator.Exec(cmdKey, cmdData))
				{
					return true;
				}
				
				if (target.Exec(cmdKey, cmdData))
				{
					return true;
				}
				
				return false;
			}
			finally
			{
				m_CommandManager.EndMacroCommand();
			}
		}

		public bool QueryState(ICommandTarget target, CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			if (m_CommandDelegator.QueryState(cmdKey, cmdData, ref status))
			{
				return true;
			}
			
			// With no delegator match, a null target reports the command as not handled.
			return target != null && target.QueryState(cmdKey, cmdData, ref status);
		}
		
		private void CommandManager_StatusChanged(object sender, EventArgs e)
		{
			foreach (var editor in m_Views)
			{
				editor.DocumentChanged(null);
				// Each view's document part takes its dirty flag from the shared command manager,
				// so all views agree.
				editor.DocumentPart.Dirty = m_CommandManager.IsDirty();
			}
		}
		
		public bool Dirty
		{
			get { return m_CommandManager.IsDirty(); }
		}
		
		public void RefreshView() 
		{
			RefreshView(null);
		}
		
		public void RefreshView(PatternInstanceElement from)
		{
			// The element argument does not narrow the refresh; every call ends in a full pass
			// over all views.
			if (!m_RefreshView)
			{
				m_RefreshView = true;
			
				Application.Idle += Application_Idle_RefreshView;
			}
		}
		
		[EventPublication("event://Genexus/SD.LayoutChanged")]
		public event EventHandler<Architecture.Common.Events.KeyValuePairEventArgs<string, object>> OnLayoutChanged;

		private void Application_Idle_RefreshView(object sender, EventArgs e)
		{
			// Unsubscribing first makes the handler run once per scheduled refresh and lets a
			// later RefreshView subscribe again.
			Application.Idle -= Application_Idle_RefreshView;
			m_RefreshView = false;
			
			foreach (var editor in m_Views)
			{
				// Meeting a disposed view ends the whole pass, so later views are not updated and
				// no layout event is raised.
				if (editor.IsDisposed)
					return;

				editor.GetView().UpdateControl();
			}

			// Published only when a PatternInstance is bound, someone subscribes and the
			// LivePreview flag is on; the payload holds the part, the instance and iOS and Android
			// serializations.
			if (m_Instance != null && OnLayoutChanged != null && Common.Helpers.IO.HiddenFeatureFlag.LivePreview)
			{
				var settings = new Dictionary<string, object>();

				settings.Add("Part", m_Instance.PatternPart);
				settings.Add("Instance", m_Instance);
				settings.Add("ios", Helpers.SerializationHelper.GetPatternSerializeationHelper(m_Instance, "ios"));
				settings.Add("android", Helpers.SerializationHelper.GetPatternSerializeationHelper(m_Instance, "android"));

				OnLayoutChanged(m_Instance, new Architecture.Common.Events.KeyValuePairEventArgs<string, object>(settings));
			}
		}

		#region "AddView - RemoveView"

		internal void AddView(PatternFragmentEditor view)
		{
			// Registration with the events service happens only on the transition from zero views
			// to one; RemoveView revokes it on the transition back to zero.
			if (m_Views.Count == 0)
			{
				Architecture.Common.Events.EventsService.Events.Participate(this);
			}
			
			m_Views.Add(view);
		}
		
		internal void RemoveView(PatternFragmentEditor view)
		{
			m_Views.Remove(view);
			
			if (m_Views.Count == 0)
			{
				Architecture.Common.Events.EventsService.Events.Revoke(this);
			}
		}
		
		#endregion
		#region "Undo/Redo"
		
		private bool ExecuteUndo(CommandData commandData)
		{
			return Repeat(m_CommandManager.Undo);
		}
		
		private bool ExecuteRedo(CommandData commandData)
		{
			return Repeat(m_CommandManager.Redo);
		}
		
		/// <summary>
		/// Runs Undo or Redo and, when elements changed, schedules a refresh from their common
		/// root. It returns true even when nothing changed, so the command still counts as handled.
		/// </summary>
		private bool Repeat(Func<IList<PatternInstanceElement>> what)
		{
			var list = what();
		
			if (list != null && list.Count > 0)
			{
				this.RefreshView(m_CommandManager.CommonRootOf(list));
			}
			
			return true;
		}
		
		private bool QueryExecuteUndo(CommandData commandData, ref CommandStatus status)
		{
			status.Enable(m_CommandManager.CanUndo());
			
			return true;
		}
		
		private bool QueryExecuteRedo(CommandData commandData, ref CommandStatus status)
		{
			status.Enable(m_CommandManager.CanRedo());
			
			return true;
		}
		#endregion
		#region "IPositionable"

		/// <summary>
		/// Positioning is not tracked here: the getter returns null and the setter ignores its
		/// value.
		/// </summary>
		public IPosition CurrentPosition
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		
		#endregion
	}
}
