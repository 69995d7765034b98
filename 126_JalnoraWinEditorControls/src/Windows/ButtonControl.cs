/*
 * Wraps a WinForms button as a design-surface control whose settings live in a PropertiesObject
 * rather than in the button's own fields. A PropertiesAdapter, created on first use, moves values
 * between that property bag, the live button and FormElement nodes. It also reports property
 * changes to the editor given by SetEditor. Saving and loading go through the property bag's XML,
 * and the button owns and disposes the image wrapper it shows as its background.
 */
namespace Jalnora.WinEditor.Controls.Windows
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Drawing;

	using CaldaTro.Common;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Location;
	using CaldaTro.Common.Parts.Form;
	using CaldaTro.Common.Parts.Form.DOM;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Services;
	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.UI.Framework.Editors;
	using Jalnora.Udm.Framework;
	using Jalnora.Common.Properties;
	using Jalnora.Common;
	using Jalnora.Common.Collections;
	using Jalnora.Architecture.UI.Framework.Services;
	using Jalnora.Common.Framework.Sequences;
    using Jalnora.Common.Workers;
	using Jalnora.FrameworkDE.Controls;

	public class ButtonControl : System.Windows.Forms.Button, IDesignControl, IElementVisitable
	{
		/// <summary>
		/// Property bag for this button; Name, FormType, the edited object and Event are stored
		/// here, and the adapter works on this same instance.
		/// </summary>
		protected readonly PropertiesObject m_Properties = new ControlProperties("FORMBTN", "Button", "Button");

		public ButtonControl()
		{
			// By default the background image is centered and the visual-style back color is used.
			BackgroundImageLayout = ImageLayout.Center;
			UseVisualStyleBackColor = true;
		}

		private Jalnora.Common.ImageWrapper m_Image;
        public Jalnora.Common.ImageWrapper BackgroundImageWrapper
        {
            get { return m_Image; }
            set
            {
                // Replacing the wrapper disposes the old one, so the button owns whatever wrapper
                // it is given; assigning the same instance does nothing, and null clears
                // BackgroundImage.
                if (m_Image != value)
                {
                    if (m_Image != null)
                        m_Image.Dispose();

                    m_Image = value;
					BackgroundImage = m_Image == null ? null : m_Image.Image;
                }
            }
        }

		protected override void Dispose(bool disposing) 
		{
			base.Dispose(disposing);

            // The wrapper is released only on explicit disposal, after the base button has been
            // disposed.
            if (disposing && m_Image != null)
            {
                m_Image.Dispose();
                m_Image = null;
            }
		}
		
		protected System.ComponentModel.Design.IDesignerHost Host
		{
			// Requires the control to be sited; Site is null otherwise.
			get { return (System.ComponentModel.Design.IDesignerHost)Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost)); }
		}

		public virtual void Accept(IElementVisitor visitor)
		{
			visitor.Visit(this);
		}

		private PropertiesAdapter m_Adapter;

		private BaseEditor m_Editor;       
		/// <summary>
		/// Must run before the adapter raises PropertyChanged, because that handler calls
		/// DocumentChanged on the stored editor. It also records the edited object and, for form
		/// part editors, the selected form class type in the property bag.
		/// </summary>
		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;
            Jalnora.Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
			if (editor is IFormPartEditor)
				Properties.SilentSetPropertyValue("FormType", (editor as IFormPartEditor).SelectedFormClass.Type.ToString());
		}        

		/// <summary>
		/// Hides Control.Name, so a rename through this type also stores the name in the property
		/// bag; a rename through a base Control reference skips that.
		/// </summary>
		public new string Name
		{
			get { return base.Name; }
			set { base.Name = value; m_Properties["Name"] = value; }
		}

		public string PropertiesSerialization
		{
			get { return m_Properties.SerializeToXml(); }
			// Loading XML replaces the property values, then UpdateControl pushes them onto the
			// button.
			set { m_Properties.DeserializeFromXml(value); UpdateControl(); }
		}

		public PropertiesObject Properties
        {            
			// Reading Properties makes sure the adapter exists, so change notification is wired
			// before callers edit values.
			get { GetAdapter(); return m_Properties; }
		}
		
		public IDesignControl ParentControl	
		{
			get
			{
                // Walks up the WinForms parent chain to the nearest design control, skipping plain
                // containers; returns null when there is none.
                Control parent = Parent;
                while (parent != null)
                {
                    if (parent is IDesignControl)
                        return (IDesignControl)parent;

                    parent = parent.Parent;
                }
                return null;
			}
		}

		public void OnControlAdded() {}

		public bool OnControlAdding()
		{
            return true;
		}		

		public void OnControlLoaded() 
		{
            // Copies the current control name into the bag before the adapter's load step runs.
            Properties.SilentSetPropertyValue("Name", this.Name);
			PropertiesAdapter a = GetAdapter();
			if (a != null)
                a.OnControlLoaded();
		}

        /// <summary>
        /// Virtual so derived controls can supply a different adapter over the same property bag.
        /// </summary>
        protected virtual PropertiesAdapter CreateAdapter()
        {
			return new ButtonPropertiesAdapter(this, m_Properties);
        }

		private PropertiesAdapter GetAdapter()
		{
			// The adapter is created and hooked once; later calls reuse it.
			if (m_Adapter == null)
			{
				m_Adapter = CreateAdapter();
				m_Adapter.PropertyChanged += new EventHandler(m_Adapter_PropertyChanged);
			}
			return m_Adapter;
		}

		private void m_Adapter_PropertyChanged(object sender, EventArgs e)
		{
			m_Editor.DocumentChanged(null);
		}

		public void UpdateFromElement(FormElement element)
		{
			GetAdapter().UpdateFromElement(element);
		}

		public void UpdateElement(FormElement element)
		{
			if (m_Properties != null)
				GetAdapter().UpdateElement(element);
		}

		public void UpdateControl()
		{
			if (m_Properties != null)
				GetAdapter().UpdateControl();
		}

		public void DoDefaultAction()
		{
			// Event holds a GxEventReference; when one is set, the Events part of the edited
			// object opens at that event's key, otherwise nothing happens.
			GxEventReference eventRef = (GxEventReference) m_Properties["Event"];
			if (eventRef != null)
				UIServices.Objects.Open(m_Editor.Object, OpenDocumentOptions.ObjectVersionPart(PartType.Events, new EventPosition(m_Editor.Object.Parts[PartType.Events], eventRef.Key)));
		}

		public bool InitializeControlIfNeeded()
		{
			// Only refreshes the button from its properties and always reports success.
			UpdateControl();
			return true;
		}

		public void AddChild(IDesignControl control)
		{
		}
	}
}
