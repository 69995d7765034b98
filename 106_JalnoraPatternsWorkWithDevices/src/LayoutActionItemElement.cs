/*
 * Wraps a pattern instance element of type "LayoutActionItem" as a typed object with one field
 * pair per attribute: the value and a flag that is true while the value is still the default.
 * LoadFrom fills both from the element's attributes. Each property setter changes the value and
 * clears its flag. SaveTo writes back only attributes whose flag is false and whose value is
 * non-null. Images are kept as KBObjectReference values and resolved through Instance.Model on
 * first read, which needs Parent to be set. The nested static classes list the string values used
 * for ImagePosition and InvisibleMode.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.Collections;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Metadata;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Jalnora.Patterns.WorkWithDevices
{
	#region LayoutActionItemElement

	public class LayoutActionItemElement : ILayoutElement, IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Filled by OnLoadedFrom at the end of LoadFrom. Initialize and Clone never touch it, so
		/// it stays null on an element that was never loaded and on a clone.
		/// </summary>
		string m_CustomProps;
		/// <summary>
		/// Called only as the last step of LoadFrom, after all attributes are read. The parsing is
		/// handed to LayoutDataItemElement.ReadCustomProperties.
		/// </summary>
		private void OnLoadedFrom (Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			this.m_CustomProps = Jalnora.Patterns.WorkWithDevices.LayoutDataItemElement.ReadCustomProperties (element);
		}

		public string ST_CustomProperties
		{
			get
			{
				return this.m_CustomProps;
			}
		}

		/// <summary>
		/// An action item has no separate id attribute, so its ControlName serves as the layout id.
		/// </summary>
		string Jalnora.Patterns.WorkWithDevices.ILayoutElement.Id
		{
			get
			{
				return ControlName;
			}
		}

		/// <summary>
		/// An action item has no child layout elements; yield break gives an empty, non-null
		/// sequence.
		/// </summary>
		System.Collections.Generic.IEnumerable<Jalnora.Patterns.WorkWithDevices.ILayoutElement> Jalnora.Patterns.WorkWithDevices.ILayoutElement.Items
		{
			get
			{
				yield break;
			}
		}



		#region Data members

		/// <summary>
		/// Holds the element's Name from the last LoadFrom, or "&lt;Unknown&gt;" after Initialize,
		/// and is exposed through ElementName.
		/// </summary>
		protected string m_ElementName;

		// ControlName attribute.

		private string m_ControlName;
		/// <summary>
		/// Every attribute below follows this pairing: a value field plus an m_Is...Default flag.
		/// While the flag is true, SaveAttribute skips that attribute.
		/// </summary>
		private bool   m_IsControlNameDefault;

		// OnClickEvent attribute.

		private GxEventReference m_OnClickEvent;
		private bool             m_IsOnClickEventDefault;

		// Width attribute.

		private int  m_Width;
		private bool m_IsWidthDefault;

		// Height attribute.

		private int  m_Height;
		private bool m_IsHeightDefault;

		// Caption attribute.

		private string m_Caption;
		private bool   m_IsCaptionDefault;

		// ControlType attribute.

		private StringValue m_ControlType;
		private bool        m_IsControlTypeDefault;

		// Class attribute.

		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_Class;
		private bool                                           m_IsClassDefault;

		// Visible attribute.

		private bool m_Visible;
		private bool m_IsVisibleDefault;

		// InvisibleMode attribute.

		private string m_InvisibleMode;
		private bool   m_IsInvisibleModeDefault;

		// Enabled attribute.

		private bool m_Enabled;
		private bool m_IsEnabledDefault;

		// Image attribute.

		private Image               m_Image;
		/// <summary>
		/// The reference is what gets loaded and saved. m_Image is only a cache that the Image
		/// getter fills on demand.
		/// </summary>
		private KBObjectReference   m_ImageReference;
		private bool                m_IsImageDefault;

		// DisabledImage attribute.

		private Image               m_DisabledImage;
		private KBObjectReference   m_DisabledImageReference;
		private bool                m_IsDisabledImageDefault;

		// ImagePosition attribute.

		private string m_ImagePosition;
		private bool   m_IsImagePositionDefault;

		#endregion // Data members

		#region Properties

		/// <summary>
		/// Every setter in this region clears its default flag. Even assigning the default value,
		/// such as "" here, makes SaveTo write the attribute.
		/// </summary>
		public string ControlName
		{
			get
			{
				return m_ControlName;
			}
			set
			{
				m_ControlName = value;
				m_IsControlNameDefault = false;
			}
		}

		public GxEventReference OnClickEvent
		{
			get
			{
				return m_OnClickEvent;
			}
			set
			{
				m_OnClickEvent = value;
				m_IsOnClickEventDefault = false;
			}
		}

		public int Width
		{
			get
			{
				return m_Width;
			}
			set
			{
				m_Width = value;
				m_IsWidthDefault = false;
			}
		}

		public int Height
		{
			get
			{
				return m_Height;
			}
			set
			{
				m_Height = value;
				m_IsHeightDefault = false;
			}
		}

		public string Caption
		{
			get
			{
				return m_Caption;
			}
			set
			{
				m_Caption = value;
				m_IsCaptionDefault = false;
			}
		}

		public StringValue ControlType
		{
			get
			{
				return m_ControlType;
			}
			set
			{
				m_ControlType = value;
				m_IsControlTypeDefault = false;
			}
		}

		public Jalnora.Packages.Patterns.Specification.PatternThemeClassReference ClassReference
		{
			get
			{
				return m_Class;
			}
			set
			{
				m_Class = value;
				m_IsClassDefault = false;
			}
		}

		/// <summary>
		/// String view over m_Class: the getter renders it through Instance.Model, or returns an
		/// empty string when there is no class. Assigning null changes neither the reference nor
		/// its default flag.
		/// </summary>
		public string Class
		{
			get
			{
				return (m_Class != null) ? m_Class.ToString(Instance.Model) : String.Empty;
			}
			set
			{
				if (value != null)
				{
					m_Class = new Jalnora.Packages.Patterns.Specification.PatternThemeClassReference(Instance.Model, value);
					m_IsClassDefault = false;
				}
			}
		}

		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
				m_IsVisibleDefault = false;
			}
		}

		public string InvisibleMode
		{
			get
			{
				return m_InvisibleMode;
			}
			set
			{
				m_InvisibleMode = value;
				m_IsInvisibleModeDefault = false;
			}
		}

		public bool Enabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
				m_IsEnabledDefault = false;
			}
		}

		/// <summary>
		/// On the first read after loading, the getter resolves m_ImageReference through
		/// Instance.Model and caches the object. The setter keeps the cache and the reference in
		/// step, and null clears both.
		/// </summary>
		public Image Image
		{
			get
			{
				if (m_Image == null && m_ImageReference != null)
				{
					m_Image = (Image)m_ImageReference.GetKBObject(Instance.Model);
				}

				return m_Image;
			}
			set
			{
				m_Image = value;
				m_ImageReference = (m_Image != null) ? new KBObjectReference(m_Image) : null;
				m_IsImageDefault = false;
			}
		}// Image

		/// <summary>
		/// Reads through the Image getter, so it may trigger the lookup through Instance.Model.
		/// Returns null when there is no image.
		/// </summary>
		public string ImageName
		{
			get
			{
				return (Image != null) ? Image.Name : null;
			}
		}

		/// <summary>
		/// Same lazy resolve-and-cache pattern as Image, over m_DisabledImageReference.
		/// </summary>
		public Image DisabledImage
		{
			get
			{
				if (m_DisabledImage == null && m_DisabledImageReference != null)
				{
					m_DisabledImage = (Image)m_DisabledImageReference.GetKBObject(Instance.Model);
				}

				return m_DisabledImage;
			}
			set
			{
				m_DisabledImage = value;
				m_DisabledImageReference = (m_DisabledImage != null) ? new KBObjectReference(m_DisabledImage) : null;
				m_IsDisabledImageDefault = false;
			}
		}// DisabledImage

		public string DisabledImageName
		{
			get
			{
				return (DisabledImage != null) ? DisabledImage.Name : null;
			}
		}

		public string ImagePosition
		{
			get
			{
				return m_ImagePosition;
			}
			set
			{
				m_ImagePosition = value;
				m_IsImagePositionDefault = false;
			}
		}

		#endregion // Properties

		#region Loading

		/// <summary>
		/// Fills this object from a "LayoutActionItem" element and replaces all state from any
		/// previous load.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			// Assigned before the type check, so an element of the wrong type still updates
			// InternalPath before the exception is thrown.
			this.InternalPath = element.InternalPath;

			if (element.Type != "LayoutActionItem")
			{
				throw new PatternInstanceException(
					String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutActionItem"));
			}

			// Resets the cached m_Image and m_DisabledImage, which are not read from the element.
			// Without this, a reload could return an image from the previous load.
			Initialize();

			m_ElementName = element.Name;

			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

			m_OnClickEvent = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.GxEventReference>("onClickEvent");
			m_IsOnClickEventDefault = element.Attributes.IsPropertyDefault("onClickEvent");

			m_Width = element.Attributes.GetPropertyValue<int>("width");
			m_IsWidthDefault = element.Attributes.IsPropertyDefault("width");

			m_Height = element.Attributes.GetPropertyValue<int>("height");
			m_IsHeightDefault = element.Attributes.IsPropertyDefault("height");

			m_Caption = element.Attributes.GetPropertyValue<string>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");

			m_ControlType = element.Attributes.GetPropertyValue<CaldaTro.Common.CustomTypes.StringValue>("ControlType");
			m_IsControlTypeDefault = element.Attributes.IsPropertyDefault("ControlType");

			m_Class = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");

			m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");

			m_Enabled = element.Attributes.GetPropertyValue<bool>("enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");

			// The value and its default flag are both read from "imageReference";
			// DisabledImage follows the same pattern below.
			m_ImageReference  = element.Attributes.GetPropertyValue<KBObjectReference>("imageReference");
			m_IsImageDefault  = element.Attributes.IsPropertyDefault("imageReference");

			m_DisabledImageReference  = element.Attributes.GetPropertyValue<KBObjectReference>("disabledImageReference");
			m_IsDisabledImageDefault  = element.Attributes.IsPropertyDefault("disabledImageReference");

			m_ImagePosition = element.Attributes.GetPropertyValue<string>("imagePosition");
			m_IsImagePositionDefault = element.Attributes.IsPropertyDefault("imagePosition");


			// Runs after every attribute is read, so any values it depends on are already set.
			OnLoadedFrom(element);
		}

		#endregion // Loading

		#region Saving

		/// <summary>
		/// Writes this object's state into a "LayoutActionItem" element. A non-null element of any
		/// other type throws.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "LayoutActionItem")
			{
				throw new PatternInstanceException(
					String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'",
					this.GetType().FullName, "LayoutActionItem"));
			}

			// Only non-default, non-null attributes are written below, so any attribute left out
			// keeps whatever state element.Initialize leaves it in.
			element.Initialize();

			// The marker attribute is set silently for the duration of the writes and reset after
			// them.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "onClickEvent", m_OnClickEvent, m_IsOnClickEventDefault);
			SaveAttribute(element, "width", m_Width, m_IsWidthDefault);
			SaveAttribute(element, "height", m_Height, m_IsHeightDefault);
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "ControlType", m_ControlType, m_IsControlTypeDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
			SaveAttribute(element, "enabled", m_Enabled, m_IsEnabledDefault);
			// Saves the reference rather than m_Image, so saving needs no lookup through
			// Instance.Model.
			SaveAttribute(element, "imageReference", m_ImageReference, m_IsImageDefault);
			SaveAttribute(element, "disabledImageReference", m_DisabledImageReference, m_IsDisabledImageDefault);
			SaveAttribute(element, "imagePosition", m_ImagePosition, m_IsImagePositionDefault);

			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");

		}

		/// <summary>
		/// Writes only when the flag is false and the value is non-null. Boxed int and bool values
		/// are never null. Example: Width loaded as a default 0 is skipped, but Width = 0 through
		/// the setter clears the flag and writes "width" as 0.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		#endregion // Saving

		#region ImagePositionValue
		/// <summary>
		/// ImagePosition is a plain string and is not checked against these values. Initialize uses
		/// the same text as AboveText.
		/// </summary>
		public static class ImagePositionValue
		{
			public const string AboveText = "Above Text";
			public const string BelowText = "Below Text";
			public const string BeforeText = "Before Text";
			public const string AfterText = "After Text";
			public const string BehindText = "Behind Text";
		}

		#endregion //ImagePositionValue

		#region InvisibleModeValue
		/// <summary>
		/// InvisibleMode is not checked against these values. Initialize starts it at the text of
		/// KeepSpace.
		/// </summary>
		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}

		#endregion //InvisibleModeValue

		//
		// Initialization
		//

		public LayoutActionItemElement()
		{
			Initialize();
		}

		/// <summary>
		/// Sets ControlName through its property, so the attribute counts as non-default and SaveTo
		/// writes it.
		/// </summary>
		public LayoutActionItemElement(string controlName)
		{
			Initialize();
			ControlName = controlName;
		}

		//
		// Initialize subcollections and default values for attributes and properties.
		//

		public void Initialize()
		{
			// Defaults: Visible and Enabled true, InvisibleMode "Keep Space", ImagePosition "Above
			// Text", both image caches and references null, and every default flag true.
			m_ElementName = "<Unknown>";

			m_ControlName = "";
			m_IsControlNameDefault = true;

			m_OnClickEvent = null;
			m_IsOnClickEventDefault = true;

			m_Width = 0;
			m_IsWidthDefault = true;

			m_Height = 0;
			m_IsHeightDefault = true;

			m_Caption = "";
			m_IsCaptionDefault = true;

			m_ControlType = null;
			m_IsControlTypeDefault = true;

			m_Class = null;
			m_IsClassDefault = true;

			m_Visible = true;
			m_IsVisibleDefault = true;

			m_InvisibleMode = "Keep Space";
			m_IsInvisibleModeDefault = true;

			m_Enabled = true;
			m_IsEnabledDefault = true;

			m_Image = null;
			m_ImageReference = null;
			m_IsImageDefault = true;

			m_DisabledImage = null;
			m_DisabledImageReference = null;
			m_IsDisabledImageDefault = true;

			m_ImagePosition = "Above Text";
			m_IsImagePositionDefault = true;

		}

		#region Hierarchy

		/// <summary>
		/// Delegates to Parent. With no Parent set, Class, Image and DisabledImage fail whenever
		/// they need Instance.Model.
		/// </summary>
		public WorkWithDevicesInstance Instance { get { return this.Parent.Instance; } }

		private IWorkWithDevicesInstanceElement m_Parent;
		public IWorkWithDevicesInstanceElement Parent
		{
			get
			{
				return m_Parent;
			}
			// Internal: a LayoutActionItemElement can only have one parent.
			internal set
			{
				m_Parent = value;
			}
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get
			{
				return this.Parent;
			}
		}

		internal string ElementName
		{
			get
			{
				return m_ElementName;
			}
		}

		/// <summary>
		/// Set by LoadFrom and SaveTo from the element's own InternalPath.
		/// </summary>
		private string m_InternalPath;
		public string InternalPath
		{
			get
			{
				return m_InternalPath;
			}
			internal set
			{
				m_InternalPath = value;
			}
		}

		#endregion // Hierarchy

		#region Cloning

		/// <summary>
		/// Copies values through the public setters, so every attribute in the clone counts as
		/// non-default even if it was default in the source. Parent, InternalPath, ElementName and
		/// custom properties are not copied. Reading Image and DisabledImage may resolve them
		/// through the source's Instance.Model.
		/// </summary>
		public LayoutActionItemElement Clone()
		{
			LayoutActionItemElement clone = new LayoutActionItemElement();
			clone.ControlName = this.ControlName;
			clone.OnClickEvent = this.OnClickEvent;
			clone.Width = this.Width;
			clone.Height = this.Height;
			clone.Caption = this.Caption;
			clone.ControlType = this.ControlType;
			clone.ClassReference = this.ClassReference;
			clone.Visible = this.Visible;
			clone.InvisibleMode = this.InvisibleMode;
			clone.Enabled = this.Enabled;
			clone.Image = this.Image;
			clone.DisabledImage = this.DisabledImage;
			clone.ImagePosition = this.ImagePosition;

			return clone;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		#endregion // Cloning

		#region Find child/element, get wrapper object

		/// <summary>
		/// Gets the element or component of this object that corresponds to the given path (which should contain XPath-style
		/// child selectors).
		/// </summary>
		internal object GetElement(List<string> path)
		{

			// An action item has no children. An empty path returns this object, any other path
			// throws, and the list is left unmodified.
			if (path.Count == 0)
			{
				return this;
			}

			string userElementName = path[0];
			
			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", userElementName, this.GetType()));
		}

		#endregion // Find child/element, get wrapper object

		#region Misc
		/// <summary>
		/// Renders ControlName, which is an empty string after Initialize.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}", ControlName);
		}
		#endregion //Misc
	}

	#endregion // LayoutActionItemElement

}
