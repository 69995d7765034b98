/*
 * Makes a WinForms GroupBox act as a container in the form designer, paired with a properties
 * object of kind "FORMGRP". A PropertiesAdapter is created on the first access to Properties or to
 * any update method. It copies values between the properties, the control and form DOM elements,
 * and reports property edits to the editor as document changes. SetEditor has to run before such
 * an edit, since the handler uses the editor that SetEditor stores.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form;
using Jalnora.Architecture.Common.Helpers;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class GroupControl : GroupBox, IDesignControl, IElementVisitable
	{
		#region Properties
		protected readonly PropertiesObject m_Properties = new ControlProperties("FORMGRP", "Group", "Group");
        private BaseEditor m_Editor;

		/// <summary>
		/// Usable only once the control is sited in a designer, since it goes through Site.
		/// </summary>
		protected IDesignerHost Host
		{
			get
			{
				return (IDesignerHost)Site.GetService(typeof(IDesignerHost));
			}
		}

		#endregion

		#region IElementVisitable members
		/// <summary>
		/// Children that are not IElementVisitable are skipped, along with anything nested inside
		/// them.
		/// </summary>
		public virtual void Accept(IElementVisitor visitor)
		{
            visitor.EnterVisitor(this);
            visitor.Visit(this);

            foreach (Control control in this.Controls)
            {
                IElementVisitable visitable = control as IElementVisitable;
                if (visitable != null)
                {
                    visitable.Accept(visitor);
                }
            }
            visitor.LeaveVisitor(this);
		}
		#endregion

        #region IDesignComponent members

        /// <summary>
        /// Also records the edited object in the properties and, for form part editors, stores the
        /// selected form class type as "FormType".
        /// </summary>
        public void SetEditor(BaseEditor editor)
        {
            m_Editor = editor;

            PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);

            if (editor is IFormPartEditor)
                Properties.SilentSetPropertyValue("FormType", ((IFormPartEditor)editor).SelectedFormClass.Type.ToString());
        }

        /// <summary>
        /// Keeps the control name and the "Name" property in step when the name is set through this
        /// property.
        /// </summary>
        public new string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                m_Properties["Name"] = value;
            }
        }

        public string PropertiesSerialization
        {
            get { return m_Properties.SerializeToXml(); }
            // Deserializing changes only the properties; UpdateControl then pushes them onto the
            // control.
            set
            {
                m_Properties.DeserializeFromXml(value);
                UpdateControl();
            }
        }

        /// <summary>
        /// Calls GetAdapter first, so the adapter and its change handler exist before anyone edits
        /// the returned properties.
        /// </summary>
        public PropertiesObject Properties
        {
            get
            {
                GetAdapter();
                return this.m_Properties;
            }
        }

        public IDesignControl ParentControl
        {
            get
            {
                // Walks up past plain WinForms controls to the nearest design control, and returns
                // null when none is found.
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

        /// <summary>
        /// Copies the control's current Name into the properties before the adapter finishes
        /// loading.
        /// </summary>
        public void OnControlLoaded()
        {
            Properties.SilentSetPropertyValue("Name", Name);
            if (this.GetAdapter() != null)
                this.GetAdapter().OnControlLoaded();
        }

        public bool InitializeControlIfNeeded()
        { return true; }

        public void DoDefaultAction()
        { }

        #region PropertiesAdapter
        private PropertiesAdapter m_Adapter;
        /// <summary>
        /// Creates the adapter once and hooks its PropertyChanged; later calls return the same
        /// instance.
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

        #endregion

        #region IDesignControl Members

        /// <summary>
        /// Adds the child directly as a control inside the group box.
        /// </summary>
        public void AddChild(IDesignControl control)
        {
            this.Controls.Add(control as Control);
        }

        #endregion
    }
}
