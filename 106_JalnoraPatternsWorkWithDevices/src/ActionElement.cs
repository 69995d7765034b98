/*
 * Holds the settings of one "Action" element of a pattern instance: name, caption, priority,
 * control type, class, visibility, enabled state, two images and image position. Each setting is a
 * value field paired with a flag that records whether it still holds its default. Public setters
 * clear that flag, and Initialize sets every pair back to its default. LoadFrom fills the pairs
 * from a PatternInstanceElement's attributes. SaveTo writes back only the values that are
 * non-default and non-null. Images are stored as KBObjectReference and resolved lazily through
 * Parent.Instance.Model, so Parent must be set before Image or DisabledImage is read while
 * unresolved.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class ActionElement : IWorkWithDevicesInstanceElement
	{
		#region Constructors

		public ActionElement()
		{
			Initialize();
		}

		public ActionElement(string name)
		{
			Initialize();
			// Going through the property clears m_IsNameDefault, so SaveTo will write this name,
			// even an empty string, since only null is skipped.
			Name = name;
		}

		#endregion

		#region Initialization code

		/// <summary>
		/// Public, so callers can reset the element at any time; m_Parent and m_InternalPath are
		/// left untouched.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_Name = "";
			m_IsNameDefault = true;
			m_Caption = "";
			m_IsCaptionDefault = true;
			// These defaults are the same strings as PriorityValue.Normal,
			// InvisibleModeValue.KeepSpace and ImagePositionValue.AboveText.
			m_Priority = "Normal";
			m_IsPriorityDefault = true;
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

		#endregion

		#region Properties

		/// <summary>
		/// Read through Parent, so it needs Parent to be assigned, which only happens through the
		/// internal setter.
		/// </summary>
		public WorkWithDevicesInstance Instance { get { return Parent.Instance; } }

		public IWorkWithDevicesInstanceElement Parent { get { return m_Parent; } internal set { m_Parent = value; } }

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent { get { return Parent; } }

		internal string ElementName { get { return m_ElementName; } }

		public string Name
		{
			get { return m_Name; }
			// Any assignment, even of the default value, marks the setting non-default, so SaveTo
			// writes it out.
			set { m_Name = value; m_IsNameDefault = false; }
		}

		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; m_IsCaptionDefault = false; }
		}

		public string Priority
		{
			get { return m_Priority; }
			set { m_Priority = value; m_IsPriorityDefault = false; }
		}

		public StringValue ControlType
		{
			get { return m_ControlType; }
			set { m_ControlType = value; m_IsControlTypeDefault = false; }
		}

		public string Class
		{
			get { return m_Class; }
			set { m_Class = value; m_IsClassDefault = false; }
		}

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; m_IsVisibleDefault = false; }
		}

		public string InvisibleMode
		{
			get { return m_InvisibleMode; }
			set { m_InvisibleMode = value; m_IsInvisibleModeDefault = false; }
		}

		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; m_IsEnabledDefault = false; }
		}

		public Image Image
		{
			get
			{
				// The reference is resolved only on the first read and the result is cached in
				// m_Image; with no reference the getter returns null.
				if (m_Image == null && m_ImageReference != null)
				{
					m_Image = (Image)m_ImageReference.GetKBObject(Instance.Model);
				}
				return m_Image;
			}
			set
			{
				m_Image = value;
				// Assigning null also drops the reference; the flag still becomes false, but
				// SaveAttribute skips null values, so nothing is written.
				m_ImageReference = m_Image != null ? new KBObjectReference(m_Image) : null;
				m_IsImageDefault = false;
			}
		}

		/// <summary>
		/// Reading the name goes through Image and so may trigger the model lookup.
		/// </summary>
		public string ImageName { get { return Image == null ? null : Image.Name; } }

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
				m_DisabledImageReference = m_DisabledImage != null ? new KBObjectReference(m_DisabledImage) : null;
				m_IsDisabledImageDefault = false;
			}
		}

		public string DisabledImageName { get { return DisabledImage == null ? null : DisabledImage.Name; } }

		public string ImagePosition
		{
			get { return m_ImagePosition; }
			set { m_ImagePosition = value; m_IsImagePositionDefault = false; }
		}

		public string InternalPath { get { return m_InternalPath; } internal set { m_InternalPath = value; } }

		#endregion

		#region Load/Save

		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			// InternalPath is taken before the type check, so it is updated even when the type
			// check then throws.
			InternalPath = element.InternalPath;

			if (element.Type != "Action")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Action"));
			}

			// Resetting first clears m_Image and m_DisabledImage, so images cached from an earlier
			// load are not reused with the newly read references.
			Initialize();

			m_ElementName = element.Name;

			m_Name = element.Attributes.GetPropertyValue<string>("name");
			m_IsNameDefault = element.Attributes.IsPropertyDefault("name");
			m_Caption = element.Attributes.GetPropertyValue<string>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");
			m_Priority = element.Attributes.GetPropertyValue<string>("priority");
			m_IsPriorityDefault = element.Attributes.IsPropertyDefault("priority");
			m_ControlType = element.Attributes.GetPropertyValue<StringValue>("ControlType");
			m_IsControlTypeDefault = element.Attributes.IsPropertyDefault("ControlType");
			m_Class = element.Attributes.GetPropertyValue<string>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");
			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
			m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");
			m_Enabled = element.Attributes.GetPropertyValue<bool>("enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");
			m_ImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("imageReference");
			// The value and its default flag are both read from "imageReference".
			m_IsImageDefault = element.Attributes.IsPropertyDefault("imageReference");
			m_DisabledImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("disabledImageReference");
			m_IsDisabledImageDefault = element.Attributes.IsPropertyDefault("disabledImageReference");
			m_ImagePosition = element.Attributes.GetPropertyValue<string>("imagePosition");
			m_IsImagePositionDefault = element.Attributes.IsPropertyDefault("imagePosition");
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "Action")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Action"));
			}

			// The element is reinitialized before this object's non-default values are written
			// onto it.
			element.Initialize();

			// The marker attribute is set silently for the span of the writes and silently reset
			// after InternalPath is copied back.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "name", m_Name, m_IsNameDefault);
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "priority", m_Priority, m_IsPriorityDefault);
			SaveAttribute(element, "ControlType", m_ControlType, m_IsControlTypeDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
			SaveAttribute(element, "enabled", m_Enabled, m_IsEnabledDefault);
			SaveAttribute(element, "imageReference", m_ImageReference, m_IsImageDefault);
			SaveAttribute(element, "disabledImageReference", m_DisabledImageReference, m_IsDisabledImageDefault);
			SaveAttribute(element, "imagePosition", m_ImagePosition, m_IsImagePositionDefault);

			// The path is read back from the element after saving, mirroring what LoadFrom does.
			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Example: after Visible = false the flag is false and the boxed false is non-null, so
			// "visible" is written. A value still marked default is not written.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes[attName] = attValue;
			}
		}

		#endregion

		#region Copy/Clone

		/// <summary>
		/// Every setting is copied through its setter, so all of them are marked non-default on the
		/// clone, even those that were default on the source. Reading Image and DisabledImage here
		/// may resolve references through the source's Parent. Parent and InternalPath are not
		/// copied.
		/// </summary>
		public ActionElement Clone()
		{
			return new ActionElement
			{
				Name = Name,
				Caption = Caption,
				Priority = Priority,
				ControlType = ControlType,
				Class = Class,
				Visible = Visible,
				InvisibleMode = InvisibleMode,
				Enabled = Enabled,
				Image = Image,
				DisabledImage = DisabledImage,
				ImagePosition = ImagePosition
			};
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}

		#endregion

		#region GetElement

		/// <summary>
		/// Each entry in path names a child, taken from the front. An Action has no children, so an
		/// empty path returns this element and any other path throws, naming its first entry.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}

			string childName = path[0];

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}

		#endregion

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.CurrentCulture,
				"Action ({0})",
				new object[] { Name });
		}

		#region Private members

		protected string m_ElementName;

		private string m_Name;
		private bool m_IsNameDefault;
		private string m_Caption;
		private bool m_IsCaptionDefault;
		private string m_Priority;
		private bool m_IsPriorityDefault;
		private StringValue m_ControlType;
		private bool m_IsControlTypeDefault;
		private string m_Class;
		private bool m_IsClassDefault;
		private bool m_Visible;
		private bool m_IsVisibleDefault;
		private string m_InvisibleMode;
		private bool m_IsInvisibleModeDefault;
		private bool m_Enabled;
		private bool m_IsEnabledDefault;
		private Image m_Image;
		private KBObjectReference m_ImageReference;
		private bool m_IsImageDefault;
		private Image m_DisabledImage;
		private KBObjectReference m_DisabledImageReference;
		private bool m_IsDisabledImageDefault;
		private string m_ImagePosition;
		private bool m_IsImagePositionDefault;
		private IWorkWithDevicesInstanceElement m_Parent;
		private string m_InternalPath;

		#endregion
		#region Enum values

		/// <summary>
		/// String constants for the values used by Priority, InvisibleMode and ImagePosition; the
		/// setters themselves do not check values against these.
		/// </summary>
		public static class PriorityValue
		{
			public const string High = "High";
			public const string Normal = "Normal";
			public const string Low = "Low";
		}

		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}

		public static class ImagePositionValue
		{
			public const string AboveText = "Above Text";
			public const string BelowText = "Below Text";
			public const string BeforeText = "Before Text";
			public const string AfterText = "After Text";
			public const string BehindText = "Behind Text";
		}

		#endregion
	}
}
