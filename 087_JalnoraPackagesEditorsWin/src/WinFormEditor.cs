using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.WinEditor.DesignerControl;
using Jalnora.WinEditor.DesignerControl.Factories;

namespace Jalnora.Packages.Editors.Win
{
	/// <summary>
	/// The editor of a Windows (or text) form part: it attaches itself to the part, shows the form
	/// of the selected form class on a design surface (one design control per stored element),
	/// hands the selected controls' properties to the IDE's selection, runs the form designer's
	/// commands (WinFormCommandManager) and, when the part is saved, gives back the form document
	/// built from the controls.
	/// </summary>
	public class WinFormEditor : BaseEditor, IFormPartEditor
	{
		private const int INSERT_MARGIN = 8;

		private WinFormPart m_Part;
		private FormDocument m_FormDocument;
		private FormClass m_FormClass;
		private HostControl m_Host;
		private IItemFactory m_Factory;
		private MenuCommandService m_MenuService;
		private WinFormCommandManager m_Commands;

		public WinFormEditor()
		{
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// The design surface's control (null before a form is loaded).
		/// </summary>
		public HostControl HostControl
		{
			get { return m_Host; }
		}

		protected override void LoadDocument(object data)
		{
			DetachPart();
			m_Part = data as WinFormPart;
			if (m_Part != null)
				m_Part.AttachEditor(this);
		}

		private void DetachPart()
		{
			if (m_Part != null)
			{
				m_Part.DetachEditor(this);
				m_Part = null;
			}
		}

		#region IFormPartEditor Members

		/// <summary>
		/// The form document with the selected form class's form as the design surface holds it.
		/// </summary>
		public FormDocument FormDocument
		{
			get
			{
				if (m_FormDocument != null && m_Host != null)
				{
					IElementVisitable canvas = CanvasControl as IElementVisitable;
					if (canvas != null)
					{
						ElementBuilder builder = new ElementBuilder(m_Factory);
						canvas.Accept(builder);
						if (builder.Canvas != null)
							m_FormDocument.SetDefinition(m_FormClass, builder.Canvas);
					}
				}
				return m_FormDocument;
			}
		}

		public FormClass SelectedFormClass
		{
			get { return m_FormClass; }
		}

		/// <summary>
		/// A design surface of the part's form of the form class, apart from the editor's own (the
		/// web IDE draws it as a picture).
		/// </summary>
		public HostControl GetRootControl(WinFormPart part, FormClass formClass)
		{
			return EditorFactory.CreateEditor(this, part.MyDocument, formClass);
		}

		public void LoadFromDocument(FormDocument document)
		{
			m_FormDocument = document;
			if (m_FormClass == null)
				m_FormClass = FormClassManager.GetDefault(document, document.Part.KBObject);
			ShowForm();
		}

		Jalnora.Architecture.Common.Objects.KBObject IFormPartEditor.Object
		{
			get { return Object; }
		}

		Jalnora.Architecture.UI.Framework.Objects.IGxDocument IFormPartEditor.Document
		{
			get { return Document; }
		}

		/// <summary>
		/// Below the lowest control of the form, at the left margin.
		/// </summary>
		public Point InsertLocation
		{
			get
			{
				int top = INSERT_MARGIN;
				Control canvas = CanvasControl;
				if (canvas != null)
				{
					foreach (Control control in canvas.Controls)
						top = Math.Max(top, control.Bottom + INSERT_MARGIN);
				}
				return new Point(INSERT_MARGIN, top);
			}
		}

		/// <summary>
		/// Adds a control for the element to the form; false when the form type does not show it.
		/// </summary>
		public bool InsertElement(FormElement element)
		{
			Control canvas = CanvasControl;
			if (canvas == null || ReadOnly)
				return false;

			IDesignControl control = m_Factory.CreateControl(m_Host.DesignerHost, element);
			if (control == null)
				return false;

			FormContainer container = element as FormContainer;
			if (container != null)
			{
				foreach (FormElement child in container.Elements)
				{
					IDesignControl childControl = m_Factory.CreateControl(m_Host.DesignerHost, child);
					if (childControl != null)
					{
						((dynamic)control).AddChild(childControl);
						childControl.OnControlLoaded();
					}
				}
			}

			((dynamic)canvas).AddChild(control);
			control.OnControlLoaded();
			DocumentChanged(null);
			return true;
		}

		#endregion

		/// <summary>
		/// The canvas control of the form (the root component's first control).
		/// </summary>
		private Control CanvasControl
		{
			get
			{
				if (m_Host == null || m_Host.RootControl == null || m_Host.RootControl.Controls.Count == 0)
					return null;
				return m_Host.RootControl.Controls[0];
			}
		}

		/// <summary>
		/// The properties of the selected control (null when none is selected).
		/// </summary>
		public PropertiesObject SelectedControlProperties
		{
			get
			{
				if (m_Host == null || m_Host.SelectionService == null)
					return null;
				IDesignControl control = m_Host.SelectionService.PrimarySelection as IDesignControl;
				return control != null ? control.Properties : null;
			}
		}

		private void ShowForm()
		{
			ReleaseHost();

			m_Host = EditorFactory.CreateEditor(this, m_FormDocument, m_FormClass);
			m_Factory = EditorFactory.GetFactory(this, m_FormClass.Type);
			m_Host.Dock = DockStyle.Fill;

			m_MenuService = new MenuCommandService(m_Host.Services, this);
			m_Host.Services.SetMenuCommandService(m_MenuService);
			m_Commands = new WinFormCommandManager(m_Host, this);

			ISelectionService selection = m_Host.SelectionService;
			if (selection != null)
				selection.SelectionChanged += new EventHandler(Selection_SelectionChanged);
			IComponentChangeService changes = (IComponentChangeService)m_Host.Services.GetService(typeof(IComponentChangeService));
			if (changes != null)
				changes.ComponentChanged += new ComponentChangedEventHandler(Changes_ComponentChanged);

			Controls.Add(m_Host);
		}

		private void ReleaseHost()
		{
			if (m_Host != null)
			{
				Controls.Remove(m_Host);
				m_Host.Dispose();
				m_Host = null;
			}
			m_Commands = null;
			m_MenuService = null;
		}

		private void Selection_SelectionChanged(object sender, EventArgs e)
		{
			List<object> selected = new List<object>();
			foreach (object component in m_Host.SelectionService.GetSelectedComponents())
			{
				IDesignControl control = component as IDesignControl;
				if (control != null)
					selected.Add(control.Properties);
			}
			SetSelection(selected.Count > 0 ? selected : null, null);
		}

		private void Changes_ComponentChanged(object sender, ComponentChangedEventArgs e)
		{
			DocumentChanged(null);
		}

		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (m_Commands != null && m_Commands.Exec(cmdKey, commandData))
				return true;
			return base.Exec(cmdKey, commandData);
		}

		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			if (m_Commands != null && m_Commands.QueryState(cmdKey, commandData, ref status))
				return true;
			return base.QueryState(cmdKey, commandData, ref status);
		}

		public override void Release()
		{
			DetachPart();
			ReleaseHost();
			base.Release();
		}
	}
}
