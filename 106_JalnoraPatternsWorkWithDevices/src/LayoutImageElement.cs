/*
 * Holds the settings of one image control in a work-with-devices layout: control name, image,
 * theme class, visibility, invisible mode and enabled state. Each setting has a flag that records
 * whether it still holds its default. The public setters clear that flag. LoadFrom copies both the
 * value and the flag from a PatternInstanceElement's attributes, and SaveTo writes back only
 * values whose flag is cleared and that are not null. The image is kept as a KBObjectReference and
 * resolved lazily against the model reached through Parent, so Parent must be set before Image,
 * ImageName or a non-null Class is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using Jalnora.Common.Helpers;
using Jalnora.FrameworkDE.XEvo;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts.SDPanel;
using Jalnora.Patterns.SmartDevices.Common.Instances;
using Jalnora.Patterns.SmartDevices.Common.Spec;
using Jalnora.Patterns.SmartDevices.Common.Resources;
using Jalnora.Patterns.SmartDevices.Common.Services;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Framework.Instance;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Specification;


namespace Jalnora.Patterns.WorkWithDevices
{
    public class LayoutImageElement:IWorkWithDevicesInstanceElement
    {
        #region Properties
		#region Custom properties

		/// <summary>
		/// Gets the image reference
		/// </summary>
		public KBObjectReference ST_ImageReference
		{
			// Returns the stored reference, not the resolved Image; it is null until an image is
			// set or loaded.
			get { return m_ImageReference; }
		}

		/// <summary>
		/// Filled only by LoadFrom through OnLoadedFrom; it stays null on an object that was only
		/// constructed, and Initialize does not reset it.
		/// </summary>
		public string ST_CustomProperties
		{
			get { return m_CustomProps; }
		}

		private string m_CustomProps;
		/// <summary>
		/// Runs as the last step of LoadFrom, after all standard attributes have been read.
		/// </summary>
		private void OnLoadedFrom(PatternInstanceElement element)
		{
			this.m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element);
		}
		#endregion

        /// <summary>
        /// Constructs a new, empty <see cref="LayoutImageElement"/> object.
        /// </summary>
		public LayoutImageElement()
        {
			// Every setting starts at its default with its default flag set, so a fresh object
			// writes no attributes on SaveTo.
			this.Initialize();
        }

        /// <summary>
        /// Constructs a new <see cref="LayoutImageElement"/> object.
        /// </summary>
        /// <param name="controlName">Name of the control to be shown in Layout Tab</param>
        public LayoutImageElement(string controlName)
		{
			// Goes through the ControlName setter, so the control name counts as non-default and
			// will be saved.
			this.Initialize();
			this.ControlName = controlName;
        }

        /// <summary>
        /// Re-Initializes a <see cref="LayoutImageElement"/> object.
        /// </summary>
        public void Initialize()
        {
			// Resets every setting and flag to its default but leaves Parent, InternalPath and the
			// custom properties as they are; LoadFrom calls it before reading attributes.
			m_ElementName = "<Unknown>";
            // Control Name
            this.m_ControlName = "";
            this.m_IsControlNameDefault = true;
            // Image
            this.m_Image = null;
            this.m_ImageReference = null;
            this.m_IsImageDefault = true;
            // Class
            this.m_Class = null;
            this.m_IsClassDefault = true;
            // Visible
            this.m_Visible = true;
            this.m_IsVisibleDefault = true;
            // InvisibleMode
            this.m_InvisibleMode = LayoutImageElement.InvisibleModeValue.KeepSpace;
            this.m_IsInvisibleModeDefault = true;       
            // Enabled
            this.m_Enabled = true;
            this.m_IsEnabledDefault = true;
        }

        #region Properties

        /// <summary>
        /// Gets the pattern instance this element belongs to.
        /// </summary>
        public WorkWithDevicesInstance Instance
        {
            // Delegates to the parent, so it throws a NullReferenceException while Parent is
            // unset.
            get { return this.Parent.Instance; }
        }

        /// <summary>
        /// Gets the parent element.
        /// </summary>
        public IWorkWithDevicesInstanceElement Parent
        {
            get { return m_Parent; }
            internal set { m_Parent = value; }
        }

        /// <summary>
        /// Explicit interface implementation that returns the same parent as the public property.
        /// </summary>
        IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
        {
            get { return this.Parent; }
        }
		
		internal string ElementName
		{
			get
			{ 
				return m_ElementName;
			}
		}

        /// <summary>
        /// Gets or sets ControlName
        /// </summary>
        /// <remarks>
        /// <para>If set to a null reference, clears the <see cref="ControlName"/> property.</para>
        /// </remarks>
        public string ControlName
        {
            get { return m_ControlName; }
            set
            {
                // A null value is accepted and still clears the default flag, but SaveAttribute
                // skips null values, so nothing is written for it.
                m_ControlName = value;
                m_IsControlNameDefault = false;
            }
        }
        /// <summary>
        /// Gets or sets image
        /// </summary>
        /// <remarks>
        /// <para>If set to a null reference, clears the <see cref="Image"/> property.</para>
        /// </remarks>
        public Image Image
        {
            get
            {
                // Resolves the reference only when nothing is cached yet; the result is cached in
                // m_Image, so later reads skip the model lookup.
                if (m_Image == null &&
                    m_ImageReference != null)
                {
                    m_Image = (Image)m_ImageReference.GetKBObject(this.Instance.Model);
                }
                return m_Image;
            }
            set
            {
                m_Image = value;
                // Keeps the reference in step with the image; setting null clears both the image
                // and the reference.
                m_ImageReference = (value != null) ? new KBObjectReference(value) : null;
                m_IsImageDefault = false;
            }
        }

        public string ImageName
        {
            // Reads through Image, so asking for the name can trigger the model lookup.
            get { return (Image != null) ? Image.Name : null; }
        }

        /// <summary>
        /// Gets or sets class
        /// </summary>
        /// <remarks>
        /// <para>If set to a null reference, clears the <see cref="ClassReference"/> property.</para>
        /// </remarks>
        public PatternThemeClassReference ClassReference
        {
            get { return m_Class; }
            set
            {
                m_Class = value;
                m_IsClassDefault = false;
            }
        }

        /// <summary>
        /// Text form of ClassReference, rendered against the instance model; it returns an empty
        /// string when no class is set.
        /// </summary>
        public string Class
        {
            get
            {
                if (this.m_Class != null)
                    return this.m_Class.ToString(Instance.Model);

                return string.Empty;
            }
            set
            {
                // A null value is ignored entirely: the class is not cleared and the default flag
                // stays as it was, unlike the ClassReference setter.
                if(value != null)
                { 
                    this.m_Class = new PatternThemeClassReference(this.Instance.Model, value); 
                    this.m_IsClassDefault = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets visible
        /// </summary>
        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                m_IsVisibleDefault = false;
            }
        }
        /// <summary>
        /// Gets or sets invisibleMode
        /// </summary>
        public string InvisibleMode
        {
            // Any string is accepted; the value is not checked against InvisibleModeValue.
            get { return m_InvisibleMode; }
            set
            {
                m_InvisibleMode = value;
                m_IsInvisibleModeDefault = false;
            }
        }

        /// <summary>
        /// Gets or sets enabled
        /// </summary>
        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                m_IsEnabledDefault = false;
            }
        }

		/// <summary>
		/// Gets InternalPath
		/// </summary>
		public string InternalPath
		{
			// Set from the element's path by both LoadFrom and SaveTo.
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		#endregion

		#region Serialization methods

		/// <summary>
		/// Loads the information of this object from an <see cref="PatternInstanceElement"/>.
		/// </summary>
		/// <param name="element">Pattern instance element from where the information for this object
		/// will be loaded.</param>
		internal void LoadFrom(PatternInstanceElement element)
		{
            if (element == null)
                throw new ArgumentNullException("element");

			// The path is recorded before the type check, so a mismatched element still updates
			// InternalPath while leaving the other settings untouched.
			this.InternalPath = element.InternalPath;

            if (element.Type != "LayoutImage")
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutImage"));

            // Runs only after the type check passes, then each value is read together with its
            // default flag so that a later SaveTo reproduces the same set of explicit attributes.
            this.Initialize();
            m_ElementName = element.Name;
            this.m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
            this.m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
            this.m_ImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("imageReference");
            this.m_IsImageDefault = element.Attributes.IsPropertyDefault("imageReference");
            this.m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("class");
            this.m_IsClassDefault = element.Attributes.IsPropertyDefault("class");
            this.m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
            this.m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
            this.m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
            this.m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");
            this.m_Enabled = element.Attributes.GetPropertyValue<bool>("enabled");
            this.m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");

			// Custom properties are read last, from the same element.
			OnLoadedFrom(element);
		}

		/// <summary>
		/// Saves the information of this object to an <see cref="PatternInstanceElement"/>.
		/// </summary>
		/// <param name="element">Pattern instance element where the information of this object
		/// will be saved.</param>
		internal void SaveTo(PatternInstanceElement element)
		{
            if (element == null)
                throw new ArgumentNullException("element");

            if (element.Type != "LayoutImage")
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutImage"));

            // The element is reset before writing, so attributes skipped below do not keep earlier
            // values.
            element.Initialize();
            // The serializing marker is raised around the attribute writes and reset once they are
            // done.
            element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
            // Order of writes matches the order LoadFrom reads them; each call is filtered by
            // SaveAttribute.
            this.SaveAttribute(element, "controlName", this.m_ControlName, this.m_IsControlNameDefault);
            this.SaveAttribute(element, "imageReference", this.m_ImageReference, this.m_IsImageDefault);
            this.SaveAttribute(element, "class", this.m_Class, this.m_IsClassDefault);
            this.SaveAttribute(element, "visible", this.m_Visible, this.m_IsVisibleDefault);
            this.SaveAttribute(element, "invisibleMode", this.m_InvisibleMode, this.m_IsInvisibleModeDefault);
            this.SaveAttribute(element, "enabled", this.m_Enabled, this.m_IsEnabledDefault);
			// Records the element's path after writing, so InternalPath reflects the element this
			// object was last saved to.
			InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");			
		}		

        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
                // Example: with Visible left at its default true, nothing is written for
                // "visible"; after Visible = false the flag is cleared and false is written.
                if (!isAttDefault && attValue != null)
                {
                    element.Attributes.SilentSetPropertyValue(attName, attValue);
                }                        
        }


		#endregion

        #region Clone

        /// <summary>
        /// Creates a new copy of this object.
        /// </summary>
        /// <returns>A <see cref="LayoutImageElement"/> that contains a copy of the information of this object.</returns>
        public LayoutImageElement Clone()
        {
            // Every value is copied through the public setters, so all default flags in the copy
            // are cleared. Parent, InternalPath, ElementName and custom properties are not copied.
            // Copying Image reads the source's Image getter, which needs the source's parent when
            // only a reference is held.
            LayoutImageElement c = new LayoutImageElement();

            // Control Name
            c.ControlName = this.ControlName;
            // Image
            c.Image = this.Image;
            // Class
            c.ClassReference = this.ClassReference;
            // Visible
            c.Visible = this.Visible;
            // InvisibleMode
            c.InvisibleMode = this.InvisibleMode;
            // Enabled
            c.Enabled = this.Enabled;
            return c;
        }

        #region IWorkWithDevicesInstanceElement Members

        /// <Copydocs cref="IWorkWithDevicesInstanceElement.Clone"/>
        IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
        {
            // Explicit interface form that returns the typed Clone result.
            return this.Clone();
        }
        #endregion

        #endregion

		internal object GetElement(System.Collections.Generic.List<string> path)
		{
			// The element has no children: an empty path resolves to this object, and any
			// non-empty path fails on its first key.
			if (path.Count == 0)
				return this;
			else
			{
				string key = path[0].ToString();

				// Example: a path of ["Foo"] throws "Child 'Foo' not found in" followed by this
				// type's name.
				throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", key, this.GetType()));
			}
		}

		public override string ToString()
		{
            // Shows the control name; a null name formats as an empty string.
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", this.ControlName);
        }


        #region Private members

		/// <summary>
		/// Set to a placeholder by Initialize and to the element's name by LoadFrom.
		/// </summary>
		protected string m_ElementName;
        
		private string m_ControlName;
        private bool m_IsControlNameDefault;
        
        /// <summary>
        /// Cache for the resolved image; filled by the Image getter or setter.
        /// </summary>
        private Image m_Image;
        private KBObjectReference m_ImageReference;
        private bool m_IsImageDefault;
        
        private PatternThemeClassReference m_Class;
        private bool m_IsClassDefault;
        
        private bool m_Visible;
        private bool m_IsVisibleDefault;
        
        private string m_InvisibleMode;
        private bool m_IsInvisibleModeDefault;
        
        private bool m_Enabled;
        private bool m_IsEnabledDefault;
        
        /// <summary>
        /// Assigned through the internal Parent setter; Instance, Image resolution and Class depend
        /// on it.
        /// </summary>
        private IWorkWithDevicesInstanceElement m_Parent;
        private string m_InternalPath;
        #endregion

        #region Utility classes

        /// <summary>
        /// Utility class defining possible values for <see cref="LayoutImageElement.InvisibleMode"/>.
        /// </summary>
        public static class InvisibleModeValue
        {
            /// <summary>
            /// Text values assigned to InvisibleMode; KeepSpace is the default that Initialize
            /// uses.
            /// </summary>
            public const string KeepSpace = "Keep Space";
            public const string CollapseSpace = "Collapse Space";
        }
		#endregion
		
        #endregion
    }
}
