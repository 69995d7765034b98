/*
 * Shows a form image on the design surface through a stretched PictureBox whose settings,
 * including the image reference, live in a PropertiesObject. A hidden label fills the box for
 * text, and the control owns and disposes the ImageWrapper it displays. InitializeControlIfNeeded
 * prompts for an image only when no reference is set yet. The default action opens the object's
 * Events part at the control's Click event. A lazily created adapter syncs the properties, the
 * control and FormElement nodes, and reports changes to the editor set by SetEditor.
 */
namespace Jalnora.WinEditor.Controls.Windows
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Xml.Serialization;
	using System.Windows.Forms;
	using System.Drawing;

	using CaldaTro.Common;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Location;
	using CaldaTro.Common.Parts.Form;
	using CaldaTro.Common.Parts.Form.DOM;
    using CaldaTro.Common.Services;
	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.UI.Framework.Editors;
	using Jalnora.Udm.Framework;
	using Jalnora.Common.Properties;
	using Jalnora.Common;
	using Jalnora.Common.Collections;
	using Jalnora.Architecture.UI.Framework.Services;

	[Docking()]
	[Designer(typeof(System.Windows.Forms.Design.ControlDesigner))]
	public class ImageControl : System.Windows.Forms.PictureBox, IDesignControl, IElementVisitable
	{
		/// <summary>
		/// Property bag; the image reference is stored under the key Image.
		/// </summary>
		protected readonly PropertiesObject m_Properties = new ControlProperties("FORMIMG", "Image", "Image");
		System.Windows.Forms.Label m_Text;
		public ImageControl()
		{            
			SizeMode = PictureBoxSizeMode.StretchImage;
			// The label fills the box, centered and hidden at first; as a child control it draws
			// over the picture when shown.
			m_Text = new System.Windows.Forms.Label();
			m_Text.Dock = DockStyle.Fill;
			m_Text.TextAlign = ContentAlignment.MiddleCenter;
			m_Text.Visible = false;
			Controls.Add(m_Text);
		}

		/// <summary>
		/// Returns the overlay label and hides Control.Text when accessed through ImageControl.
		/// </summary>
		public System.Windows.Forms.Label Text
		{
			get { return m_Text; }
		}

		private bool SelectImage()
        {
			LocalizableImageReference objReference;
			if (ElderenUIServices.SelectImage.SelectImage(m_Editor.Object, out objReference))
			{
				this.ImageReference = objReference.EntityKey != null ? objReference : LocalizableImageReference.None;
				return true;
			}
			return false;
        }
        
		public bool InitializeControlIfNeeded()
		{
            // Any existing reference, None included, counts as initialized; only a null reference
            // prompts.
            return this.ImageReference != null || SelectImage();
		}

		public LocalizableImageReference ImageReference
		{
            get { return m_Properties.GetPropertyValue<LocalizableImageReference>("Image"); }
            // Stored through SetPropertyValue, unlike the SilentSetPropertyValue calls used for
            // Name and FormType.
            set { m_Properties.SetPropertyValue("Image", value); }
		}

		Jalnora.Common.ImageWrapper m_Image;
        public Jalnora.Common.ImageWrapper ImageWrapper
        {
            get { return m_Image; }
            set
            {
                // Replacing the wrapper disposes the old one; the same instance is ignored, and
                // null clears Image.
                if (m_Image != value)
                {
                    if (m_Image != null)
                        m_Image.Dispose();

                    m_Image = value;
                    Image = m_Image == null ? null : m_Image.Image;
                }
            }
        }

		protected override void Dispose(bool disposing) 
		{
			base.Dispose(disposing);

            // The wrapper is released only on explicit disposal, after base disposal.
            if (disposing && m_Image != null)
            {
                m_Image.Dispose();
                m_Image = null;
            }
		}
		
		public void DoDefaultAction()
		{
			// The event name is the control name followed by .Click, and the Events part opens at
			// that position.
			string eventName = this.Name + ".Click";
			if (!string.IsNullOrEmpty(eventName))
				UIServices.Objects.Open(m_Editor.Object, OpenDocumentOptions.ObjectVersionPart(PartType.Events, new EventPosition(m_Editor.Object.Parts[PartType.Events], eventName)));
		}

		protected System.ComponentModel.Design.IDesignerHost Host
		{
			get { return (System.ComponentModel.Design.IDesignerHost)Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost)); }
		}

		public virtual void Accept(IElementVisitor visitor)
		{
			visitor.Visit(this);
		}

		private PropertiesAdapter m_Adapter;

		private BaseEditor m_Editor;
		/// <summary>
		/// Must precede any adapter PropertyChanged, whose handler calls DocumentChanged on this
		/// editor; also records the edited object and, for form part editors, the form type.
		/// </summary>
		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;
            Jalnora.Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
			if (editor is IFormPartEditor)
				Properties.SilentSetPropertyValue("FormType", (editor as IFormPartEditor).SelectedFormClass.Type.ToString());
		}

		public new string Name
		{
			get { return base.Name; }
			// Hides Control.Name so a rename through this type also updates the property bag.
			set { base.Name = value; m_Properties["Name"] = value; }
		}

		public string PropertiesSerialization
		{
			get { return m_Properties.SerializeToXml(); }
			// Applies the loaded XML, then refreshes the picture from it.
			set { m_Properties.DeserializeFromXml(value); UpdateControl(); }
		}

		public PropertiesObject Properties
		{
			// Reading Properties creates the adapter if needed, wiring change notification.
			get { GetAdapter(); return m_Properties; }
		}

		public IDesignControl ParentControl
		{
			get
			{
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

		public void OnControlAdded() { }

		public bool OnControlAdding()
		{
            return true;
		}

		public void OnControlLoaded()
		{
			// Copies the current name into the bag before the adapter's load step.
			Properties.SilentSetPropertyValue("Name", this.Name);
			PropertiesAdapter a = GetAdapter();
			if (a != null)
				a.OnControlLoaded();
		}

        protected virtual PropertiesAdapter CreateAdapter()
        {
			return new ImagePropertiesAdapter(this, m_Properties);
        }

		private PropertiesAdapter GetAdapter()
		{
			// Created and hooked once, then reused.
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

		public void AddChild(IDesignControl control)
		{
		}
	}
}
