/*
 * Represents a line on the design surface as a user control whose properties, lazily wrapped by a
 * LinePropertiesAdapter or a subclass's CreateAdapter result, drive its look. Reading Properties
 * creates the adapter and subscribes its PropertyChanged to the editor's DocumentChanged, so
 * SetEditor has to come before any reported change. Visitors see only the line itself, and
 * AddChild ignores the control it is given, so a line gains no children through it. Property XML
 * set through PropertiesSerialization is deserialized and then applied to the control.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class LineControl : UserControl, IDesignControl, IElementVisitable
	{
		private PropertiesAdapter m_Adapter;
		BaseEditor m_Editor;
		protected readonly PropertiesObject m_Properties = new ControlProperties("FORMLINE", "Line", "Line");

		protected IDesignerHost Host
		{
			get
			{
				return ((IDesignerHost)(Site.GetService(typeof(IDesignerHost))));
			}
		}

		public virtual void Accept(IElementVisitor visitor)
		{
			// Only this control is visited, with no enter or leave calls around it.
			visitor.Visit(this);
		}


		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;
			// Reading Properties here creates the adapter after m_Editor is already set for its
			// handler.
			Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
			if (editor is CaldaTro.Common.Parts.Form.IFormPartEditor)
				Properties.SilentSetPropertyValue("FormType", ((editor as CaldaTro.Common.Parts.Form.IFormPartEditor).SelectedFormClass.Type).ToString());
		}

		#region IDesignControl Members

		public new string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
				// Mirrors the new name into the property object.
				m_Properties["Name"] = value;
			}
		}

		public string PropertiesSerialization
		{
			get
			{
				return m_Properties.SerializeToXml();
			}
			set
			{
				m_Properties.DeserializeFromXml(value);
				UpdateControl();
			}
		}

		public PropertiesObject Properties
		{
			get
			{
				// Ensures the adapter exists and is subscribed before properties are handed out.
				GetAdapter();
				return m_Properties;
			}
		}

		public IDesignControl ParentControl
		{
			get
			{
				Control parent = Parent;
				while (parent != null)
				{
					if (parent is IDesignControl)
						return parent as IDesignControl;

					parent = parent.Parent;
				}

				return null;
			}
		}
		
		public void OnControlAdded()
		{
		}

		public bool OnControlAdding()
		{
			return true;
		}

		public void OnControlLoaded()
		{
			Properties.SilentSetPropertyValue("Name", this.Name);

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

		#endregion
		#region IVisitable Members
		public void DoDefaultAction()
		{
		}

		#endregion

		/// <summary>
		/// Subclasses override this to supply their own adapter, as LineTextControl does.
		/// </summary>
		protected virtual PropertiesAdapter CreateAdapter()
		{
			return new LinePropertiesAdapter(this, m_Properties);
		}

		private PropertiesAdapter GetAdapter()
		{
			// Built on the first call only, so the PropertyChanged handler is attached once.
			if (m_Adapter == null)
			{
				m_Adapter = CreateAdapter();
				m_Adapter.PropertyChanged += new System.EventHandler(m_Adapter_PropertyChanged);
			}
			return m_Adapter;
		}

		private void m_Adapter_PropertyChanged(object sender, System.EventArgs e)
		{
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
		}
	}
}
