/*
 * A panel that acts as a tab page on a designer surface and keeps its settings in a property
 * object. A lazily created adapter moves values between those properties, the control and form
 * elements. When the adapter reports a property change, the page tells its editor that the
 * document changed. The page also lets a visitor walk it and all its nested visitable controls.
 */
using System;
using System.Windows.Forms;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.WebForm;
using Properties = Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.UI.Framework.Selection;
using Jalnora.Common.Properties;
using System.ComponentModel.Design;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Types;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Items;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class TabPageControl : Panel, IDesignControl, IElementVisitable
	{
		/// <summary>
		/// Created with the page and never replaced, so it is never null.
		/// </summary>
		protected readonly PropertiesObject m_Properties = new ControlProperties("FORMTABPAGE", "Tab Page", "TabPage");

		/// <summary>
		/// Works only once the control is sited; before that, Site is null.
		/// </summary>
		protected IDesignerHost Host
		{ get { return (IDesignerHost)Site.GetService(typeof(IDesignerHost)); } }

		#region IElementVisitable Members

		/// <summary>
		/// Order: enter, visit this page, recurse into direct children that accept visitors, then
		/// leave. A child that does not accept visitors is skipped along with everything inside it.
		/// </summary>
		public virtual void Accept(IElementVisitor visitor)
		{
			visitor.EnterVisitor(this);
			visitor.Visit(this);
			foreach (Control c in Controls)
			{
				IElementVisitable element = c as IElementVisitable;
				if (element != null)
				{
					element.Accept(visitor);
				}
			}
			visitor.LeaveVisitor(this);
		}

		#endregion

		#region Editor property

		private Jalnora.Architecture.UI.Framework.Editors.BaseEditor m_Editor;

		/// <summary>
		/// The editor must not be null. Reading Properties here also creates the adapter. The
		/// editor is needed later to report property changes.
		/// </summary>
		public void SetEditor(Jalnora.Architecture.UI.Framework.Editors.BaseEditor editor)
		{
			m_Editor = editor;
			Jalnora.Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
			if (editor is IFormPartEditor)
			{
				Properties.SilentSetPropertyValue("FormType", (editor as IFormPartEditor).SelectedFormClass.Type.ToString());
			}
		}

		#endregion

		#region IDesignControl Members

		public new 	string Name
		{
			get	{ return base.Name;	}
			// Keeps the stored Name property in step with the control's own name.
			set	{ base.Name = value; m_Properties["Name"] = value; 	}
		}

		public string PropertiesSerialization
		{
			get	{ return m_Properties.SerializeToXml();	}
			// After loading the properties, pushes them onto the control so both match.
			set 	{ m_Properties.DeserializeFromXml(value); UpdateControl();	}
		}

		public PropertiesObject Properties
		{
			get
			{
				// Ensures the adapter exists and is subscribed before callers change properties
				// through this object.
				GetAdapter();
				return m_Properties;
			}
		}

		public IDesignControl ParentControl
		{
			get
			{
				// Walks up the ancestors and returns the nearest one that is a design control,
				// skipping plain containers; returns null if there is none.
				for (Control c = Parent; c != null; c = c.Parent)
				{
					if (c is IDesignControl)
						return c as IDesignControl;
				}
				return null;
			}
		}

		public void OnControlAdded()
		{		}

		public bool OnControlAdding()
		{
			return true;
		}

		public void OnControlLoaded()
		{
			// Copies the control's current name into the properties without raising a change.
			Properties.SilentSetPropertyValue("Name", Name);
			PropertiesAdapter adapter = GetAdapter();
			if (adapter != null)
			{
				adapter.OnControlLoaded();
			}
		}

		public bool InitializeControlIfNeeded()
		{
			return true;
		}

		public void DoDefaultAction()
		{ }

		#endregion

		protected virtual PropertiesAdapter CreateAdapter()
		{
			return new TabPagePropertiesAdapter(this, m_Properties);
		}

		private PropertiesAdapter m_Adapter;
		/// <summary>
		/// Creates the adapter on first use and subscribes to its change event only then, so the
		/// handler is attached exactly once.
		/// </summary>
		private PropertiesAdapter GetAdapter()
		{
			if (m_Adapter == null)
			{
				m_Adapter = CreateAdapter();
				m_Adapter.PropertyChanged += new EventHandler(m_Adapter_PropertyChanged);
			}
			return m_Adapter;
		}

		void m_Adapter_PropertyChanged(object sender, EventArgs e)
		{
			// Relies on SetEditor having been called before the adapter reports any change.
			m_Editor.DocumentChanged(null);
		}

		public void UpdateFromElement(CaldaTro.Common.Parts.Form.DOM.FormElement element)
		{
			GetAdapter().UpdateFromElement(element);
		}

		public void UpdateElement(CaldaTro.Common.Parts.Form.DOM.FormElement element)
		{
			if (m_Properties != null)
			{
				GetAdapter().UpdateElement(element);
			}
		}

		public void UpdateControl()
		{
			if (m_Properties != null)
			{
				GetAdapter().UpdateControl();
			}
		}

		public void AddChild(IDesignControl control)
		{
			// Adds the child only if it is also a WinForms control.
			Controls.Add(control as Control);
		}

	}
}
