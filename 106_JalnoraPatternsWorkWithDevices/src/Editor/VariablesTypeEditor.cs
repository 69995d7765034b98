/*
 * Hosts the shared Variables part editor inside a pattern instance editor, so a panel's variables
 * can be edited there. Load keeps the element and, on its first call only, builds a document part
 * from the panel's variables and creates the editor through the editor manager service. When the
 * document part changes, the editor's edits are saved into the part and written back to the
 * element. UpdateControl goes the other way, reloading the part from the element's variables XML,
 * but it skips this once right after a write-back. Dispose revokes the editor's event
 * participation and releases it.
 */
using System;
using Jalnora.Architecture.UI.Framework.Editors;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using Jalnora.Editors.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Auxiliary;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Location;
using CaldaTro.Common.Types;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class VariablesTypeEditor : EditorContainerFixed, IEditorWithState, IPatternFragmentLoader
	{

		private readonly BaseEditor m_Site;

		IGxView m_Editor; // VariablesEditor;
		PatternInstanceElement m_RootElem; // Panel
		
		public VariablesTypeEditor(BaseEditor site)
		{
			this.m_Site = site;
			Dock = System.Windows.Forms.DockStyle.Fill;
		}

		PatternInstanceElement VariablesElement
		{
			// When the root is a Layout, the variables live on its parent.
			get { return m_RootElem.Type != "Layout" ? m_RootElem : m_RootElem.Parent; }
		}

		#region IPatternPartFragment Members

		public void Load(PatternInstanceElement elem, IPatternElementFactory factory)
		{
			m_RootElem = elem;

			// Later loads only replace the root element; the editor stays bound to the part built
			// on the first load.
			if (this.Controls.Count > 0)
				return;

			VariablesPart part = WorkWithDevicesSources.GetVariablesPartForPanel(VariablesElement);
			VarGxDocumentPart docPart = new VarGxDocumentPart(part);
			docPart.PartStatusChanged += docPart_PartStatusChanged;

			CreateEditor(docPart);

		}
		/// <summary>
		/// Set by the change handler so that the next UpdateControl does not reload the data just
		/// written from the part.
		/// </summary>
		bool m_IgnoreUpdateControl = false;
		
		void docPart_PartStatusChanged(DocumentStatus status, object obj)
		{
			VarGxDocumentPart docPart = obj as VarGxDocumentPart;
			if (docPart != null)
			{
				m_IgnoreUpdateControl = true;
				StructPartEditor editor = m_Editor as StructPartEditor;
				if (editor != null)
				{
					// The editor's pending edits are pushed into the part before the part is
					// copied to the element.
					editor.SaveDataToPart();
				}
				WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(VariablesElement, (VariablesPart)docPart.Part);
			}
		}

		#endregion

		#region IPatternEditor Members

		public void OnStartLoading()
		{
		}

		public void OnEndLoading()
		{
		}
		#endregion
		

		private void CreateEditor(IViewed viewedPart)
		{
			IEditorManagerService editorService = UIServices.EditorManager;
			m_Editor = editorService.GetEditor(PartType.Variables);
			if (m_Editor != null)
			{
				Jalnora.Architecture.Common.Events.EventsService.Events.Participate(m_Editor);
				UIServices.KB.CurrentKB.Events.Participate(m_Editor);
				
				IGxPartController controller = editorService.GetController(PartType.Variables);
				if (controller != null)
				{
					controller.View = m_Editor;
					controller.Controlled = viewedPart as IControlled;
				}

				Control ctrl = m_Editor as Control;
				if (ctrl != null)
				{
					ctrl.Dock = DockStyle.Fill;
					this.Controls.Add(ctrl);
				}

				m_Editor.Initialize(null);
				m_Editor.ReadOnly = m_Site.ReadOnly;
				m_Editor.Viewed = viewedPart;
				RegisterInnerEditor(this.ActiveEditor);
			}

		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// CurrentKB is checked because there may be no open knowledge base when the
				// control is disposed.
				if (UIServices.KB.CurrentKB != null)
				{
					UIServices.KB.CurrentKB.Events.Revoke(m_Editor);
				}
				Jalnora.Architecture.Common.Events.EventsService.Events.Revoke(m_Editor);
			}
			finally
			{
				// Being in finally, the release and base dispose run even if revoking the events
				// throws.
				if (m_Editor != null)
					m_Editor.Release();
				base.Dispose(disposing);
			}
		}

		protected override Control ActiveEditor
		{
			get
			{
				return m_Editor as Control;
			}
		}
		public PatternInstanceElement SelectedElement
		{
			get { return m_RootElem; }
			set { }
		}

		public PatternInstanceElement RootElement
		{
			get { return m_RootElem; }
		}

		public bool UpdateControl()
		{
			if (m_IgnoreUpdateControl)
			{
				m_IgnoreUpdateControl = false;
			}
			else
			{
				VarGxDocumentPart doc = m_Editor.Viewed as VarGxDocumentPart;
				VariablesPart p = doc.Part as VariablesPart;
				// The part is cleared first, so variables removed from the element do not linger.
				p.Clear();
				VariablesType variables = VariablesElement.Attributes.GetPropertyValue<VariablesType>("variables");
				VariableTransformation.Deserialize(variables.Xml, p);

				IPositionable ip = m_Editor as IPositionable;
				if (ip == null)
				{
					// Si el editor no soporta IPositionable simplemente llamo a UpdateView
					m_Editor.UpdateView();
				}
				else
				{
					// Si es posible me preservo la posicion actual
					IPosition pos = ip.CurrentPosition;
					m_Editor.UpdateView();
					ip.CurrentPosition = pos;
				}
			}
			// Always returns true, whether or not a reload happened.
			return true;
		}
	}
}
