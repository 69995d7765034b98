/*
 * Opens the child elements of an embedded subprocess in their own BPMN editor window and writes
 * the edits back when the window closes. The constructor copies each child element into a new
 * document and shifts it so the children compartment's position becomes the origin. The first
 * change to the model document marks the subprocess part and this window dirty. On closing, a
 * dirty window runs UpdateDesigner. That copies the edited objects back, shifted by the
 * compartment position, and replaces both the compartment's designers and the subprocess's
 * "Children" compartment contents. Commands sent to this window are passed to the inner editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using Jalnora.FrameworkDE;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Repositories;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.Patterns.Diagram;
using Jalnora.Common.Framework.Selection;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.UI.BPMNEditor.Resources;
using Jalnora.Udm.Framework;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	public class EmbeddedSubProcessEditor :  MdiChildWindow, ICommandTarget
	{
		/// <summary>
		/// Inner editor that holds the working copy; it is created as embedded and initialized
		/// before any document is loaded into it.
		/// </summary>
		private readonly BpmnEditor		m_Editor;
		private readonly EmbeddedSubProcessDesigner	m_Designer;
		/// <summary>
		/// Set by the first model change and cleared by UpdateDesigner; OnClosing writes back only
		/// when it is set.
		/// </summary>
		private bool					m_Dirty;

		public EmbeddedSubProcessEditor(EmbeddedSubProcessDesigner designer)
		{
			Icon = Images.SubProcessEmbeddedIcon;
			Text = designer.SubProcess.Name;
			m_Designer = designer;

			m_Editor = new BpmnEditor();
			m_Editor.IsEmbedded = true;
			m_Editor.Initialize();

			SuspendLayout();
			Dock = DockStyle.Fill;
			m_Editor.Dock = DockStyle.Fill;
			Controls.Add(m_Editor);
			ResumeLayout(true);

			// Loading must come before AttachToEvents, which subscribes to the model document that
			// LoadFromDesigner puts into the view.
			LoadFromDesigner();
			AttachToEvents();
		}

		public EmbeddedSubProcessDesigner Designer
		{
			get	{ return m_Designer;}
		}

		public void UpdateDesigner()
		{
			// Builds a new document from a copy of the editor's objects so the compartment can
			// take them without sharing instances with the editor's view.
			BusinessProcessDiagramViewDocument doc = new BusinessProcessDiagramViewDocument();
			doc.ModelDocument = new BusinessProcessDiagramDocument();
			doc.ModelDocument.AutoAssignNames = false;
			doc.CopyFromCollection(m_Editor.View.Document);

			foreach (GoObject obj in doc)
			{
				obj.Visible = false;
				obj.Printable = false;
			}

			PointF offset = m_Designer.ChildrenCompartmentDesigner.Position;
			PointF origin = m_Editor.View.Document.TopLeft;
			// Shifts objects back into diagram coordinates, for example compartment at (100, 50)
			// and editor TopLeft (-20, 10) give a shift of (120, 60), so an object at x = -20
			// lands at x = 100.
			SizeF trans = new SizeF(offset.X + Math.Abs(origin.X),
									offset.Y + Math.Abs(origin.Y));
			TranslateObjects(doc, trans);

			EmbeddedSubProcessChildrenCompartmentDesigner designer = m_Designer.ChildrenCompartmentDesigner;
			// Undo recording is switched off for the whole rebuild and switched back on just
			// before the method returns.
			designer.SkipsUndoManager = true;
			// The designers are copied into a list first so removing their objects does not change
			// the sequence being enumerated.
			List<IGraphicalElementDesigner> designers = new List<IGraphicalElementDesigner>(designer.GetElementDesigners());
			foreach (IGraphicalElementDesigner gDesigner in designers)
			{
				gDesigner.DesignerObject.Remove();
			}

			designer.AddCollection(doc, true);

			// The model compartment is emptied and refilled from the new designers, with
			// AutoAssignNames off while elements are moved in.
			CompositeElementCompartment comp = m_Designer.SubProcess.GetCompartment("Children");
			comp.Composite.Document.AutoAssignNames = false;
			comp.Clear();

			// Bounds start from the saved size and grow to include every child, so the stored size
			// can get larger here but never smaller.
			RectangleF newBounds = new RectangleF(m_Designer.Position, m_Designer.SavedSize);
			foreach (IGraphicalElementDesigner gDesigner in designer.GetElementDesigners())
			{
				DiagramElement element = gDesigner.Element as DiagramElement;
				if (element != null)
				{
					element.Remove();
					comp.Add(element);
					newBounds = RectangleF.Union(newBounds, gDesigner.DesignerObject.Bounds);
				}
			}

			comp.Composite.Document.AutoAssignNames = true;

			newBounds.Inflate(EmbeddedSubProcessDesigner.MARGIN);
			// Only the size is kept; the position stays as it was, and the size includes MARGIN on
			// every side.
			m_Designer.SavedSize = newBounds.Size;
			designer.SkipsUndoManager = false;
			m_Dirty = false;
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			Jalnora.Architecture.UI.Framework.Helper.EditorServicesHelper.UpdateServices(m_Editor);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// The editor is released and handlers detached before the write-back, so
			// UpdateDesigner's rebuild does not feed back into this window.
			m_Editor.Release();
			DetachFromEvents();
			if (m_Dirty)
			{
				UpdateDesigner();
			}
		}

		/// <summary>
		/// Copies all the compartment's elements through one CopyDictionary. FinishDelayedsCopies
		/// runs after every element is added, so deferred copy work sees the whole set.
		/// </summary>
		private void LoadFromDesigner()
		{
			BusinessProcessDiagramDocument document = new BusinessProcessDiagramDocument();
			document.Part = m_Designer.SubProcess.Part;
			document.AutoAssignNames = false;
			CopyDictionary dictionary = new CopyDictionary();
			foreach (IGraphicalElementDesigner gDesigner in m_Designer.ChildrenCompartmentDesigner.GetElementDesigners())
			{
				document.Add((DiagramElement)((PropertiesObjectEx)gDesigner.Element).Copy(dictionary));
			}

			dictionary.FinishDelayedsCopies();
			document.AutoAssignNames = true;

			BusinessProcessDiagramViewDocument doc = new BusinessProcessDiagramViewDocument();
			// The document gets a fixed 1000 by 1000 size before objects are placed in it.
			doc.Size = new SizeF(1000, 1000);
			doc.ModelDocument = document;

			m_Editor.View.Document = doc;
			PointF offset = m_Designer.ChildrenCompartmentDesigner.Position;
			// Moves the compartment's position to the origin, so (100, 50) becomes (0, 0);
			// UpdateDesigner adds this offset back.
			SizeF transSize = new SizeF(-offset.X, -offset.Y);
			TranslateObjects(doc, transSize);

			doc.TopLeft = new PointF(0, 0);
			m_Editor.View.DocPosition = doc.TopLeft;
		}

		/// <summary>
		/// Moves every object by the offset inside one "Translate" transaction with routing
		/// suspended. Links are moved first by their Position (top-left). All other objects are
		/// then moved by their Location.
		/// </summary>
		private static void TranslateObjects(GoDocument doc, SizeF offset)
		{
			doc.StartTransaction();
			doc.SuspendsRouting = true;

			foreach (GoObject obj in doc)
			{
				if (obj is IGoLink)
				{
					obj.Position = new PointF(obj.Left + offset.Width, obj.Top + offset.Height);
				}
			}

			foreach (GoObject obj in doc)
			{
				if (!(obj is IGoLink))
				{
					obj.Location = new PointF(obj.Location.X + offset.Width, obj.Location.Y + offset.Height);
				}
			}

			doc.SuspendsRouting = false;
			doc.FinishTransaction("Translate");
		}

		private void AttachToEvents()
		{
			GotFocus += EmbeddedSubProcessEditor_GotFocus;
			m_Editor.SelectionChanged += m_Editor_SelectionChanged;

			DiagramDocument modelDocument = ((DiagramViewDocument)m_Editor.View.Document).ModelDocument;
			modelDocument.Changed += modelDoc_Changed;
		}

		private void modelDoc_Changed(object sender, EventArgs e)
		{
			// Only the first change does any work; later changes find m_Dirty already set.
			if (!m_Dirty)
			{
				m_Designer.SubProcess.Part.Dirty = true;
				m_Dirty = true;
			}
		}

		private void DetachFromEvents()
		{
			m_Editor.SelectionChanged -= m_Editor_SelectionChanged;
		}

		private void m_Editor_SelectionChanged(object sender, EventArgs e)
		{
			UIServices.TrackSelection.OnSelectChange(m_Editor);
		}

		private void EmbeddedSubProcessEditor_GotFocus(object sender, EventArgs e)
		{
			UIServices.TrackSelection.OnSelectChange(m_Editor);
			m_Editor.Activate();
		}

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			return m_Editor.Exec(cmdKey, commandData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return m_Editor.QueryState(cmdKey, commandData, ref status);
		}
	}
}
