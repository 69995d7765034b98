/*
 * Holds one action's caption, default-mode flag and two image references, and moves them to and
 * from a PatternInstanceElement of type "Action". Each value has a matching m_Is...Default flag.
 * Initialize sets every flag to true, each public setter clears its own flag, LoadFrom copies both
 * value and flag from the element's attributes, and SaveTo writes back only the values whose flag
 * is false. Images are stored as KBObjectReference and turned into objects or names only when
 * first read, through Settings.Model. That model is reached by walking up Parent, so those lazy
 * reads need a parent to be set first.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class SettingsActionElement : IWorkWithDevicesSettingsElement
	{
		/// <summary>
		/// Stays "&lt;Unknown&gt;" until LoadFrom copies element.Name into it; ToString returns
		/// this value.
		/// </summary>
		protected string m_ElementName;

		#region Constructors
		public SettingsActionElement()
		{
			Initialize();
		}
		#endregion //Constructors

		#region Initialization

		/// <summary>
		/// Puts every value back to its default and marks each one as default, so a SaveTo straight
		/// after this writes no attributes. LoadFrom calls this before filling fields, so nothing
		/// from an earlier load survives a reload.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_Caption = "";
			m_IsCaptionDefault = true;

			m_DefaultMode = true;
			m_IsDefaultModeDefault = true;

			m_Image = null;
			m_ImageReference = null;
			m_ImageName = null;
			m_IsImageDefault = true;

			m_DisabledImage = null;
			m_DisabledImageReference = null;
			m_DisabledImageName = null;
			m_IsDisabledImageDefault = true;
		}

		#endregion //Initialization

		#region Navigation

		/// <summary>
		/// Gets the settings root by asking the parent for its Settings. With no Parent set, the
		/// null cast result is dereferenced and a NullReferenceException is thrown.
		/// </summary>
		public WorkWithDevicesSettings Settings
		{
			get { return ((IWorkWithDevicesSettingsElement)Parent).Settings; }
		}

		SettingsStandardActionsElement m_Parent;
		public SettingsStandardActionsElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		/// <summary>
		/// Exposes the same parent through the interface type, so generic code can walk any
		/// settings element upward.
		/// </summary>
		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Parent
		{
			get { return Parent; }
		}

		#endregion // Navigation

		#region Implementation
		internal string ElementName
		{
			get { return m_ElementName; }
		}

		#region Caption
		string m_Caption;
		bool m_IsCaptionDefault;

		/// <summary>
		/// The setter clears the default flag even when the new value equals the default. That
		/// makes SaveTo write it, unless it is null.
		/// </summary>
		public string Caption
		{
			get { return m_Caption; }
			set
			{
				m_Caption = value;
				m_IsCaptionDefault = false;
			}
		}
		#endregion //Caption

		#region DefaultMode
		bool m_DefaultMode;
		bool m_IsDefaultModeDefault;

		public bool DefaultMode
		{
			get { return m_DefaultMode; }
			set
			{
				m_DefaultMode = value;
				m_IsDefaultModeDefault = false;
			}
		}
		#endregion //DefaultMode

		#region Image
		Image m_Image;
		KBObjectReference m_ImageReference;
		string m_ImageName;
		bool m_IsImageDefault;

		/// <summary>
		/// The getter resolves the stored reference against Settings.Model once and caches the
		/// object. The setter keeps the object, its reference and its name in step. Setting null
		/// clears all three but still marks the value non-default; SaveAttribute then skips the
		/// null reference, so no attribute is written.
		/// </summary>
		public Image Image
		{
			get
			{
				if (m_Image == null && m_ImageReference != null)
				{
					m_Image = (Image)m_ImageReference.GetKBObject(Settings.Model);
				}
				return m_Image;
			}
			set
			{
				m_Image = value;
				m_ImageReference = (m_Image != null) ? new KBObjectReference(m_Image) : null;
				m_ImageName = (m_Image != null) ? m_Image.Name : null;
				m_IsImageDefault = false;
			}
		}

		/// <summary>
		/// Returns the name captured by the Image setter, or asks the reference for the name
		/// without loading the Image object. The answer is cached after the first lookup, and it is
		/// null when there is neither a name nor a reference.
		/// </summary>
		public string ImageName
		{
			get
			{
				if (m_ImageName == null && (m_ImageReference != null))
				{
					m_ImageName = m_ImageReference.GetName(Settings.Model);
				}
				return m_ImageName;
			}
		}
		#endregion //Image

		#region DisabledImage
		Image m_DisabledImage;
		KBObjectReference m_DisabledImageReference;
		string m_DisabledImageName;
		bool m_IsDisabledImageDefault;

		/// <summary>
		/// Follows the same lazy-resolve and keep-in-step scheme as Image, using its own reference,
		/// name and flag fields.
		/// </summary>
		public Image DisabledImage
		{
			get
			{
				if (m_DisabledImage == null && m_DisabledImageReference != null)
				{
					m_DisabledImage = (Image)m_DisabledImageReference.GetKBObject(Settings.Model);
				}
				return m_DisabledImage;
			}
			set
			{
				m_DisabledImage = value;
				m_DisabledImageReference = (m_DisabledImage != null) ? new KBObjectReference(m_DisabledImage) : null;
				m_DisabledImageName = (m_DisabledImage != null) ? m_DisabledImage.Name : null;
				m_IsDisabledImageDefault = false;
			}
		}

		/// <summary>
		/// Reads the name from the disabled-image reference on first use and caches it, as
		/// ImageName does.
		/// </summary>
		public string DisabledImageName
		{
			get
			{
				if (m_DisabledImageName == null && (m_DisabledImageReference != null))
				{
					m_DisabledImageName = m_DisabledImageReference.GetName(Settings.Model);
				}
				return m_DisabledImageName;
			}
		}
		#endregion //DisabledImage

		#region InternalPath
		string m_InternalPath;

		/// <summary>
		/// Only LoadFrom and SaveTo assign this, copying it from the element they were given.
		/// </summary>
		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}
		#endregion //InternalPath
		#endregion // Implementation

		#region Serialization

		#region LoadFrom
		/// <summary>
		/// Rejects any element whose Type is not "Action" with a PatternInstanceException, and this
		/// check runs before Initialize. Only the image references are read here; the Image objects
		/// and their names stay null until the getters resolve them.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "Action")
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Action"));

			Initialize();
			m_ElementName = element.Name;

			// Each value is read together with IsPropertyDefault. An attribute the element holds
			// at its default therefore stays flagged as default and is not written out again by
			// SaveTo.
			m_Caption = element.Attributes.GetPropertyValue<string>("Caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("Caption");
			m_DefaultMode = element.Attributes.GetPropertyValue<bool>("DefaultMode");
			m_IsDefaultModeDefault = element.Attributes.IsPropertyDefault("DefaultMode");
			m_ImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("ImageReference");
			m_IsImageDefault = element.Attributes.IsPropertyDefault("ImageReference");
			m_DisabledImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("DisabledImageReference");
			m_IsDisabledImageDefault = element.Attributes.IsPropertyDefault("DisabledImageReference");
		}
		#endregion //LoadFrom

		#region SaveTo
		/// <summary>
		/// Clears the target element with element.Initialize and then writes only the non-default
		/// values. The "PatternInstanceElementIsSerializing" marker is set silently before the
		/// writes and reset after them.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "Action")
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Action"));

			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "Caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "DefaultMode", m_DefaultMode, m_IsDefaultModeDefault);
			SaveAttribute(element, "ImageReference", m_ImageReference, m_IsImageDefault);
			SaveAttribute(element, "DisabledImageReference", m_DisabledImageReference, m_IsDisabledImageDefault);

			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Writes an attribute only when it is both non-default and non-null. For example, Caption
		/// set to "" is written as "", and DefaultMode, boxed from a bool, is never null, so it is
		/// written whenever its flag is false.
		/// </summary>
		void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion //SaveTo
		#endregion //Serialization

		#region Clone
		/// <summary>
		/// Copies the four values through the public setters, so the clone has all four flags false
		/// and its SaveTo writes them even where the source held defaults. ElementName,
		/// InternalPath and Parent are not copied. Reading this.Image may resolve the reference
		/// through Settings.
		/// </summary>
		public SettingsActionElement Clone()
		{
			SettingsActionElement clonedSectionElement = new SettingsActionElement()
			{
				Caption = this.Caption, DefaultMode = this.DefaultMode, Image = this.Image, DisabledImage = this.DisabledImage,
			};

			return clonedSectionElement;
		}

		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Clone()
		{
			return this.Clone();
		}
		#endregion //Clone

		#region GetElement
		/// <summary>
		/// An empty path returns this element. An action has no children, so any remaining segment
		/// throws an exception that names the first segment.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string name = path[0];
			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", name, GetType()));

		}
		#endregion //GetElement

		public override string ToString()
		{
			return String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", this.ElementName);
		}
	}
}
