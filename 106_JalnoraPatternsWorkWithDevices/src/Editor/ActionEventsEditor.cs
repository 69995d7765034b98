/*
 * Shows an events editor and an actions part editor side by side in a split control, and both are
 * created only in Load, so Load must run before any other member. Event navigation, root element
 * and position all go to the events editor. For the selection, a selection reported by the site
 * wins over the events editor's own. UpdateControl succeeds only when both inner editors update.
 */
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ActionEventsEditor : EditorContainerDynamic, IEditorWithState, IPatternFragmentLoader, IEventsEditor, IPositionable
	{
		private BaseEditor m_Site;
		private DataPartEditor m_Actions;
		private EventsEditor m_Editor;
		
		public ActionEventsEditor(BaseEditor site)
		{
			m_Site = site;
		}
		
		public void GoToEvent(string eventName)
		{
			m_Editor.GoToEvent(eventName);
		}
		
		public PatternInstanceElement SelectedElement
		{
			get
			{
				return DataPartController.GetSelectedElementFromSite(m_Site) ?? m_Editor.SelectedElement;
			}
			// Assigned values are discarded; the selection comes only from the site or the events
			// editor.
			set
			{
			}
		}

		public PatternInstanceElement RootElement
		{
			get
			{
				return m_Editor.RootElement;
			}
		}

		public bool UpdateControl()
		{
			// Short-circuit order matters: when the events editor fails, the actions editor is not
			// updated at all.
			return m_Editor.UpdateControl() && m_Actions.UpdateControl();
		}

		/// <summary>
		/// Nothing to defer while the fragment loads.
		/// </summary>
		public void OnStartLoading()
		{
		}

		public void OnEndLoading()
		{
		}

		public void Load(PatternInstanceElement elem, IPatternElementFactory factory)
		{
			m_Editor = new EventsEditor(m_Site);
			m_Editor.Load(elem, factory);
			// The null xpath and the element passed to the events editor tie the actions part to
			// the same pattern element.
			m_Actions = new DataPartEditor(new ActionsController(elem, factory, m_Site, null));
			RegisterInnerEditor(m_Actions);
			RegisterInnerEditor(m_Editor);

			SplitControl splitControl = new SplitControl(m_Editor, m_Actions, "WorkWithDevicesActionSplit", true, 80, true);
			Controls.Add(splitControl);
		}
		public Jalnora.Common.Location.IPosition CurrentPosition
		{
			get
			{
				return m_Editor.CurrentPosition;
			}
			set
			{
				m_Editor.CurrentPosition = value;
			}
		}
	}
}
