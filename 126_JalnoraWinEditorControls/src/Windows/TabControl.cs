/*
 * Makes a WinForms TabControl act as a designer container in which each tab page holds one
 * TabPageControl filling the page. Pages added from outside get that content created through the
 * designer host when they arrive, with the page text set as its "CaptionExpression". Pages built
 * by AddChild already hold their content and are left alone. Properties of kind "FORMTABCTRL" are
 * tied to the control through a lazily created PropertiesAdapter, whose change events mark the
 * editor's document as changed.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class TabControl : System.Windows.Forms.TabControl, IDesignControl, IElementVisitable
    {
        private PropertiesAdapter m_Adapter;

        public TabControl() : base()
        {
            this.ControlAdded += new ControlEventHandler(TabControl_ControlAdded);   
        }

        /// <summary>
        /// A page holding exactly one control is treated as already filled. That is the case for
        /// pages made by AddChild, which adds the child before adding the page. Any other page gets
        /// a new TabPageControl, created through the designer host so that it is sited.
        /// </summary>
        void TabControl_ControlAdded(object sender, ControlEventArgs e)
        {
            TabPage tabPage = e.Control as TabPage;

            if (tabPage == null)
                return;

            if (tabPage.Controls.Count == 1)
                return;

            Control tabPageControl = this.Host.CreateComponent(typeof(TabPageControl)) as Control;
            tabPageControl.Dock = DockStyle.Fill;
            tabPage.Controls.Add(tabPageControl);

            PropertiesObject properties = (tabPageControl as IDesignControl).Properties;
            // The page text becomes the starting caption expression of the new content.
            object value = TextExpressionTypeConverter.Create(properties, tabPage.Text);
            properties.SilentSetPropertyValue("CaptionExpression", value);
        }

		#region IElementVisitable members
        /// <summary>
        /// Tab pages themselves are not visited. For each page holding exactly one control, that
        /// control's Accept runs between this control's EnterVisitor and LeaveVisitor.
        /// </summary>
        public virtual void Accept(IElementVisitor visitor)
        {
            visitor.EnterVisitor(this);
            visitor.Visit(this);

            foreach (Control c in this.Controls)
            {
                TabPage el = c as TabPage;
                if (el != null && el.Controls.Count == 1)
                {
                    IElementVisitable visitable = el.Controls[0] as IElementVisitable;
                    if (visitable != null)
                    {
                        visitable.Accept(visitor);
                    }
                }
            }

            visitor.LeaveVisitor(this);
        }

        /// <summary>
        /// Arguments that are not a TabPageControl are ignored. The child goes into its page before
        /// the page joins this control, so the ControlAdded handler sees one control and adds
        /// nothing; UpdateControl then applies the child's properties.
        /// </summary>
        public void AddChild(IDesignControl control)
        {
            TabPageControl child = control as TabPageControl;
            if (child == null)
                return;

            TabPage tabPage = new TabPage();
            child.Dock = DockStyle.Fill;

            tabPage.Controls.Add(child);
            this.Controls.Add(tabPage);

			child.UpdateControl();
        }
		#endregion

		protected IDesignerHost Host
		{
			get
			{
				return (IDesignerHost)Site.GetService(typeof(IDesignerHost));
			}
		}

        #region IDesignComponent members
        protected readonly PropertiesObject m_Properties = new ControlProperties("FORMTABCTRL", "Tab", "Tab");
        private Jalnora.Architecture.UI.Framework.Editors.BaseEditor m_Editor;
        /// <summary>
        /// Stores the editor that later property changes are reported to. Also records the edited
        /// object and, for form part editors, the form class type.
        /// </summary>
        public void SetEditor(Jalnora.Architecture.UI.Framework.Editors.BaseEditor editor)
        {
            m_Editor = editor;

            PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);

            if (editor is IFormPartEditor)
                Properties.SilentSetPropertyValue("FormType", ((IFormPartEditor)editor).SelectedFormClass.Type.ToString());
        }

		public new string Name
		{
			get { return base.Name; }
			set
			{
				base.Name = value;
                m_Properties["Name"] = value;
			}
		}

		/// <summary>
		/// The setter reloads the properties from XML and then applies them to the control.
		/// </summary>
		public string PropertiesSerialization
		{
			get { return m_Properties.SerializeToXml(); }
			set
			{
				m_Properties.DeserializeFromXml(value);
				UpdateControl();
			}
		}

		/// <summary>
		/// Ensures the adapter exists before the properties are returned.
		/// </summary>
		public PropertiesObject Properties
		{
			get
			{
				GetAdapter();
				return this.m_Properties;
			}
		}

		/// <summary>
		/// Returns the nearest design control among the ancestors, or null.
		/// </summary>
		public IDesignControl ParentControl
		{
			get
			{
				for (Control control = this.Parent; control != null; control = control.Parent)
				{
					if (control is IDesignControl)
						return control as IDesignControl;
				}
				return null;
			}
		}

		public void OnControlAdded()
		{ }

		public bool OnControlAdding()
		{ return true; }

		public void OnControlLoaded()
		{
			Properties.SilentSetPropertyValue("Name", Name);
			if (this.GetAdapter() != null)
				this.GetAdapter().OnControlLoaded();
		}

		public bool InitializeControlIfNeeded()
		{ return true; }

		public void DoDefaultAction()
		{
		}
		#endregion

		#region PropertiesAdapter
		/// <summary>
		/// Created once and reused; its PropertyChanged marks the document as changed, which
		/// depends on SetEditor having run.
		/// </summary>
		private PropertiesAdapter GetAdapter()
		{
			if (m_Adapter == null)
			{
				m_Adapter = new PropertiesAdapter(this, this.m_Properties);
				m_Adapter.PropertyChanged += new EventHandler(PropertiesAdapter_PropertyChanged);
			}
			return m_Adapter;
		}

		private void PropertiesAdapter_PropertyChanged(object sender, EventArgs e)
		{
			m_Editor.DocumentChanged(null);
		}

		public void UpdateFromElement(CaldaTro.Common.Parts.Form.DOM.FormElement element)
		{
			GetAdapter().UpdateFromElement(element);
		}

		public void UpdateElement(CaldaTro.Common.Parts.Form.DOM.FormElement element)
		{
			if (this.m_Properties != null)
			{
				GetAdapter().UpdateElement(element);
			}
		}

		public void UpdateControl()
		{
			if (this.m_Properties != null)
			{
				GetAdapter().UpdateControl();
			}
		}
		#endregion
	}
}
