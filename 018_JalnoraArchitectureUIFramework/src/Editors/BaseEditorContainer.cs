/*
 * Makes several inner editor controls look like a single editor to the rest of the framework.
 * Subclasses supply ActiveEditor and call RegisterInnerEditor for each child, so the child's focus
 * and selection events flow through the handlers here and are raised again as this container's own
 * events. The flag m_UseCustomSelection chooses the routing. When it is true, commands and
 * selection properties are answered by the deepest matching object in the delegation chain. When
 * it is false, commands go straight to the active editor and selection properties come from the
 * base editor. An inner focus change sets the flag, and a selection change the base raises on its
 * own clears it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Location;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Architecture.UI.Framework.Services;
using System.Collections;
using Jalnora.Common.Framework.Selection;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	public abstract class BaseEditorContainer: BaseEditor, IPositionable, IEditorDelegator, IEditorDelegatorChild
	{
		protected abstract Control ActiveEditor { get; }

		public BaseEditorContainer()
		{
			// This subscription lets base_SelectionChanged tell base selection changes raised by
			// this class apart from ones raised elsewhere.
			SelectionChanged += new EventHandler(base_SelectionChanged);
		}

		/// <summary>
		/// Hooks only the events of the interfaces the editor implements, and an editor
		/// implementing none is ignored. Registering the same editor twice subscribes twice, so its
		/// events are then handled twice.
		/// </summary>
		protected void RegisterInnerEditor(Control editor)
		{
			IEditorDelegatorChild childAsDelegate = editor as IEditorDelegatorChild;
			if (childAsDelegate != null)
				childAsDelegate.EditorFocusChanged += new EventHandler(ed_EditorFocusChanged);

			IEditorDelegator delegatorChild = editor as IEditorDelegator;
			if (delegatorChild != null)
				delegatorChild.EditorSelectionChanged += new EventHandler(ed2_EditorSelectionChanged);

			ISelectionContainer selectionContainer = editor as ISelectionContainer;
			if (selectionContainer != null)
				selectionContainer.SelectionChanged += new EventHandler(sc_SelectionChanged);
		}

		/// <summary>
		/// Unsubscribing with new delegates works because delegates over the same method and target
		/// compare equal, so this undoes a matching RegisterInnerEditor call.
		/// </summary>
		protected void UnregisterInnerEditor(Control editor)
		{
			IEditorDelegatorChild childAsDelegate = editor as IEditorDelegatorChild;
			if (childAsDelegate != null)
				childAsDelegate.EditorFocusChanged -= new EventHandler(ed_EditorFocusChanged);

			IEditorDelegator delegatorChild = editor as IEditorDelegator;
			if (delegatorChild != null)
				delegatorChild.EditorSelectionChanged -= new EventHandler(ed2_EditorSelectionChanged);

			ISelectionContainer selectionContainer = editor as ISelectionContainer;
			if (selectionContainer != null)
				selectionContainer.SelectionChanged -= new EventHandler(sc_SelectionChanged);
		}

		/// <summary>
		/// Runs first on each inner focus change, before the selection flag or any event is
		/// updated, so subclasses can record the new active editor here.
		/// </summary>
		protected virtual void OnFocusChanged(object sender) { }

		#region IPositionable Members

		public virtual IPosition CurrentPosition
		{
			get
			{
				// Reads and writes reach the active editor only when it is IPositionable;
				// otherwise the getter yields null and the setter drops the value.
				IPositionable positioner = ActiveEditor as IPositionable;
				if (positioner != null)
					return positioner.CurrentPosition;

				return null;
			}
			set
			{
				IPositionable positioner = ActiveEditor as IPositionable;
				if (positioner != null)
					positioner.CurrentPosition = value;
			}
		}

		#endregion

		/// <summary>
		/// interfaceRequired is ignored and the active editor is returned whatever is asked for;
		/// EditorServicesHelper.GetInterface tests the result itself.
		/// </summary>
		public object GetEditor(Type interfaceRequired)
		{
			return ActiveEditor;
		}

		public event EventHandler EditorFocusChanged;
		protected void TriggerEditorFocusChanged()
		{
			if (EditorFocusChanged != null)
				EditorFocusChanged(this, EventArgs.Empty);
		}

		public event EventHandler EditorSelectionChanged;
		protected void TriggerEditorSelectionChanged()
		{
			if (EditorSelectionChanged != null)
				EditorSelectionChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The order matters: the subclass first picks the active editor, then inner selection is
		/// switched back on. SelectionChanged is then raised under the ignore flag so the switch is
		/// not undone, and outer containers are notified. Toolbox and outliner are refreshed only
		/// when this control has a parent.
		/// </summary>
		private void ed_EditorFocusChanged(object sender, EventArgs e)
		{
			OnFocusChanged(sender);
			m_UseCustomSelection = true;
			MyTriggerSelectionChanged();
			TriggerEditorFocusChanged();

			if (Parent != null)
				EditorServicesHelper.UpdateServices(this);
		}

		private void ed2_EditorSelectionChanged(object sender, EventArgs e)
		{
			// Selection changes from inner editors other than the active one, or those arriving
			// while the base selection is in use, are dropped.
			if (m_UseCustomSelection && (sender == ActiveEditor))
			{
				MyTriggerSelectionChanged();
				TriggerEditorSelectionChanged();
			}
		}

		/// <summary>
		/// Applies the same filter as above, for editors that report through ISelectionContainer
		/// instead of IEditorDelegator.
		/// </summary>
		private void sc_SelectionChanged(object sender, EventArgs e)
		{
			if (m_UseCustomSelection && (sender == ActiveEditor))
			{
				MyTriggerSelectionChanged();
				TriggerEditorSelectionChanged();
			}
		}

		/// <summary>
		/// This is true only while MyTriggerSelectionChanged raises the base event, so
		/// base_SelectionChanged can recognise its own echo.
		/// </summary>
		bool m_IgnoreSelectionChange = false;
		private void MyTriggerSelectionChanged()
		{
			m_IgnoreSelectionChange = true;
			TriggerSelectionChanged();
			m_IgnoreSelectionChange = false;
		}

		private bool m_UseCustomSelection = true;
		/// <summary>
		/// Any base SelectionChanged raised outside MyTriggerSelectionChanged makes later queries
		/// stop delegating to inner editors until the next inner focus change.
		/// </summary>
		private void base_SelectionChanged(object sender, EventArgs e)
		{
			if (!m_IgnoreSelectionChange)
				m_UseCustomSelection = false;
		}


		/// <summary>
		/// Passing false keeps this container itself from being the answer, so the search yields
		/// the deepest ICommandTarget below it.
		/// </summary>
		protected virtual ICommandTarget GetCommandTarget()
		{
			if (m_UseCustomSelection)
				return EditorServicesHelper.GetInterface<ICommandTarget>(this, false);
			else
				return ActiveEditor as ICommandTarget;
		}

		/// <summary>
		/// When no inner target is found, the base editor handles the command.
		/// </summary>
		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			ICommandTarget commandTarget = GetCommandTarget();
			if (commandTarget != null)
				return commandTarget.Exec(cmdKey, commandData);
			else
				return base.Exec(cmdKey, commandData);
		}

		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			ICommandTarget commandTarget = GetCommandTarget();
			if (commandTarget != null)
				return commandTarget.QueryState(cmdKey, commandData, ref status);
			else
				return base.QueryState(cmdKey, commandData, ref status);
		}

		/// <summary>
		/// Returns null when inner selection is off or the search ends on this container; null
		/// makes each property below fall back to the base value.
		/// </summary>
		ISelectionContainer SEL
		{
			get
			{
				if (m_UseCustomSelection)
				{
					ISelectionContainer selAdvertiser = EditorServicesHelper.GetInterface<ISelectionContainer>(this);
					if (selAdvertiser != this)
						return selAdvertiser;
				}
				return null;
			}
		}
		public override int Count
		{
			get
			{
				ISelectionContainer selAdvertiser = SEL;
				if (selAdvertiser == null)
					return base.Count;
				return selAdvertiser.Count;
			}
		}

		public override object SelectedObject
		{
			get
			{
				ISelectionContainer selAdvertiser = SEL;
				if (selAdvertiser == null)
					return base.SelectedObject;
				return selAdvertiser.SelectedObject;
			}
		}

		public override ICollection SelectedObjects
		{
			get
			{
				ISelectionContainer selAdvertiser = SEL;
				if (selAdvertiser == null)
					return base.SelectedObjects;
				return selAdvertiser.SelectedObjects;
			}
		}

		public override ICollection ObjectsToSave
		{
			get
			{
				ISelectionContainer selAdvertiser = SEL;
				if (selAdvertiser == null)
					return base.ObjectsToSave;
				return selAdvertiser.ObjectsToSave;
			}
		}

		/// <summary>
		/// This is false for the container regardless of what its inner editors report.
		/// </summary>
		public override bool KeepSelection
		{
			get
			{
				return false;
			}
		}

		public override object Context
		{
			get
			{
				ISelectionContainer selAdvertiser = SEL;
				if (selAdvertiser == null)
					return base.Context;
				return selAdvertiser.Context;
			}
		}

	}
}
