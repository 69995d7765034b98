/*
 * Gives a plain UserControl the focus and selection forwarding of BaseEditorContainer, without its
 * command routing or selection delegation. Registered children's focus changes are raised again as
 * EditorFocusChanged after the subclass's OnFocusChanged runs. Selection changes are raised again
 * as EditorSelectionChanged only when they come from ActiveEditor. GetEditor lets
 * EditorServicesHelper walk down to the active editor.
 */
using System;
using System.Windows.Forms;
using Jalnora.Common.Location;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	public abstract class EditorContainer: UserControl, IEditorDelegator, IEditorDelegatorChild
	{
		protected abstract Control ActiveEditor { get; }

		/// <summary>
		/// Each subscription makes the child hold a reference to this container, so call
		/// UnregisterInnerEditor with the same control when it is removed.
		/// </summary>
		protected void RegisterInnerEditor(Control editor)
		{
			IEditorDelegatorChild childAsDelegate = editor as IEditorDelegatorChild;
			if (childAsDelegate != null)
				childAsDelegate.EditorFocusChanged += new EventHandler(ed_EditorFocusChanged);

			IEditorDelegator delegatorChild = editor as IEditorDelegator;
			if (delegatorChild != null)
				delegatorChild.EditorSelectionChanged += new EventHandler(ed2_EditorSelectionChanged);

			Jalnora.Common.Framework.Selection.ISelectionContainer selectionContainer = editor as Jalnora.Common.Framework.Selection.ISelectionContainer;
			if (selectionContainer != null)
				selectionContainer.SelectionChanged += new EventHandler(sc_SelectionChanged);
		}
		protected void UnregisterInnerEditor(Control editor)
		{
			IEditorDelegatorChild childAsDelegate = editor as IEditorDelegatorChild;
			if (childAsDelegate != null)
				childAsDelegate.EditorFocusChanged -= new EventHandler(ed_EditorFocusChanged);

			IEditorDelegator delegatorChild = editor as IEditorDelegator;
			if (delegatorChild != null)
				delegatorChild.EditorSelectionChanged -= new EventHandler(ed2_EditorSelectionChanged);

			Jalnora.Common.Framework.Selection.ISelectionContainer selectionContainer = editor as Jalnora.Common.Framework.Selection.ISelectionContainer;
			if (selectionContainer != null)
				selectionContainer.SelectionChanged -= new EventHandler(sc_SelectionChanged);
		}

		protected virtual void OnFocusChanged(object sender) { }

		private void ed_EditorFocusChanged(object sender, EventArgs e)
		{
			// OnFocusChanged runs before the event, so listeners already see the updated
			// ActiveEditor in subclasses that track it.
			OnFocusChanged(sender);
			TriggerEditorFocusChanged();
		}

		private void ed2_EditorSelectionChanged(object sender, EventArgs e)
		{
			// Only selection events from the current ActiveEditor are forwarded; those from other
			// inner editors are dropped.
			if (sender == ActiveEditor)
				TriggerEditorSelectionChanged();
		}

		private void sc_SelectionChanged(object sender, EventArgs e)
		{
			if (sender == ActiveEditor)
				TriggerEditorSelectionChanged();
		}

		/// <summary>
		/// This method is virtual so subclasses can choose an editor by the requested interface;
		/// this default ignores it.
		/// </summary>
		public virtual object GetEditor(Type interfaceRequired)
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
	}
}
