/*
 * Holds the settings of one action (caption, tooltip, default mode and condition, enabled and
 * disabled images, and three theme classes) and converts them to and from a
 * PatternInstanceElement. Each value has a matching IsXDefault flag: Initialize sets every flag to
 * true, the public setters and LoadFrom clear or copy them, and SaveTo writes only values whose
 * flag is false. Images are kept as KBObjectReference and resolved lazily, and the string class
 * setters build references, both against Settings.Model. Settings is reached through Parent, so
 * Parent must be set before those members are used.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Selectors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.Common.Services;

using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;

using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;


namespace Jalnora.Patterns.WorkWith
{
	public class SettingsActionElement : IWorkWithSettingsElement
	{
		#region IWorkWithSettingsElement

		public bool InGrid(IWorkWithComponent component)
		{
			// Both conditions must hold: the component must be a grid action resource, and the
			// parent must report this element as placed in the grid.
			return component.ComponentType == ActionType.GridActionResource && Parent.IsInGrid(this);
		}

		#endregion

		#region Constructor

		public SettingsActionElement()
		{
			Initialize();
		}

		#endregion
			
		#region Initialize

		/// <summary>
		/// Does not touch m_InternalPath or m_Parent, so LoadFrom can set InternalPath first and a
		/// reload keeps the parent link.
		/// </summary>
		public virtual void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Caption = "";
			m_IsCaptionDefault = true;
			m_Tooltip = "";
			m_IsTooltipDefault = true;
			m_DefaultMode = true;
			m_IsDefaultModeDefault = true;
			m_DefaultCondition = "";
			m_IsDefaultConditionDefault = true;
			m_Image = null;
			m_ImageReference = null;
			m_ImageName = null;
			m_IsImageDefault = true;
			m_DisabledImage = null;
			m_DisabledImageReference = null;
			m_DisabledImageName = null;
			m_IsDisabledImageDefault = true;
			m_DisabledClass = null;
			m_IsDisabledClassDefault = true;
			m_ButtonClass = null;
			m_IsButtonClassDefault = true;
			m_InGridClass = null;
			m_IsInGridClassDefault = true;
		}

		#endregion

		#region Properties

		public WorkWithSettings Settings
		{
			get
			{
				// Goes through the interface, so a null Parent throws here, and so does every lazy
				// image lookup and string class setter that needs Settings.Model.
				return ((IWorkWithSettingsElement)Parent).Settings;
			}
		}

		public SettingsStandardActionsElement Parent
		{
			get
			{
				return m_Parent;
			}
			internal set
			{
				m_Parent = value;
			}
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Parent
		{
			get
			{
				return Parent;
			}
		}

		internal string ElementName
		{
			get
			{
				return m_ElementName;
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
				// Any assignment, even of the current value, marks the caption as explicit, so
				// SaveTo will write it.
				m_IsCaptionDefault = false;
			}
		}

		public string Tooltip
		{
			get
			{
				return m_Tooltip;
			}
			set
			{
				m_Tooltip = value;
				m_IsTooltipDefault = false;
			}
		}



		public bool DefaultMode
		{
			get
			{
				return m_DefaultMode;
			}
			set
			{
				m_DefaultMode = value;
				m_IsDefaultModeDefault = false;
			}
		}

		public string DefaultCondition
		{
			get { return m_DefaultCondition; }
			set { m_DefaultCondition = value; m_IsDefaultConditionDefault = false; }
		}

		public Image Image
		{
			get
			{
				if (m_Image == null && m_ImageReference != null)
				{
					// The resolved image is cached; later reads skip the model lookup until
					// Initialize or LoadFrom clears m_Image.
					m_Image = (Image)m_ImageReference.GetKBObject(Settings.Model);
				}
				return m_Image;
			}
			set
			{
				m_Image = value;
				// Keeps object, reference and name in step; assigning null clears all three, and
				// because the flag still becomes false, SaveTo then writes nothing for this
				// attribute.
				m_ImageReference = (value != null) ? new KBObjectReference(value) : null;
				m_ImageName = (value != null) ? value.Name : null;
				m_IsImageDefault = false;
			}
		}

		public string ImageName
		{
			get
			{
				if (m_ImageName == null && m_ImageReference != null)
				{
					// Reads only the name from the reference, so the image object itself does not
					// have to be loaded.
					m_ImageName = m_ImageReference.GetName(Settings.Model);
				}
				return m_ImageName;
			}
		}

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
				m_DisabledImageReference = (value != null) ? new KBObjectReference(value) : null;
				m_DisabledImageName = (value != null) ? value.Name : null;
				m_IsDisabledImageDefault = false;
			}
		}

		public string DisabledImageName
		{
			get
			{
				if (m_DisabledImageName == null && m_DisabledImageReference != null)
				{
					m_DisabledImageName = m_DisabledImageReference.GetName(Settings.Model);
				}
				return m_DisabledImageName;
			}
		}

		public PatternThemeClassReference DisabledClassReference
		{
			get { return m_DisabledClass; }
			set { m_DisabledClass = value; m_IsDisabledClassDefault = false; }
		}

		public string DisabledClass
		{
			get
			{
				if (m_DisabledClass != null)
				{
					// Converts through ThemeClassReferenceList to get the text form; an unset
					// class reads as an empty string rather than null.
					return ((ThemeClassReferenceList)m_DisabledClass).ToString(Settings.Model);
				}
				return String.Empty;
			}
			set
			{
				// A null string is ignored and leaves the flag unchanged; to clear the class,
				// assign null to DisabledClassReference instead.
				if (value != null)
				{
					m_DisabledClass = new PatternThemeClassReference(Settings.Model, value);
					m_IsDisabledClassDefault = false;
				}
			}
		}
		
		public PatternThemeClassReference ButtonClassReference
		{
			get { return m_ButtonClass; }
			set { m_ButtonClass = value; m_IsButtonClassDefault = false; }
		}

		public string ButtonClass
		{
			get
			{
				if (m_ButtonClass != null)
				{
					return ((ThemeClassReferenceList)m_ButtonClass).ToString(Settings.Model);
				}
				return String.Empty;
			}
			set
			{
				if (value != null)
				{
					m_ButtonClass = new PatternThemeClassReference(Settings.Model, value);
					m_IsButtonClassDefault = false;
				}
			}
		}

		public PatternThemeClassReference InGridClassReference
		{
			get { return m_InGridClass; }
			set { m_InGridClass = value; m_IsInGridClassDefault = false; }
		}

		public string InGridClass
		{
			get
			{
				if (m_InGridClass != null)
				{
					return ((ThemeClassReferenceList)m_InGridClass).ToString(Settings.Model);
				}
				return String.Empty;
			}
			set
			{
				if (value != null)
				{
					m_InGridClass = new PatternThemeClassReference(Settings.Model, value);
					m_IsInGridClassDefault = false;
				}
			}
		}


		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Only references are read for images; m_Image and m_ImageName stay null after Initialize
		/// and are filled on first access.
		/// </summary>
		internal virtual void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			this.InternalPath = element.InternalPath;
			// Clears any cached images and names left over from a previous load before the new
			// values are read.
			Initialize();

			m_ElementName = element.Name;

			m_Caption = element.Attributes.GetPropertyValue<string>("Caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("Caption");

			m_Tooltip = element.Attributes.GetPropertyValue<string>("Tooltip");
			m_IsTooltipDefault = element.Attributes.IsPropertyDefault("Tooltip");

			m_DefaultMode = element.Attributes.GetPropertyValue<bool>("DefaultMode");
			m_IsDefaultModeDefault = element.Attributes.IsPropertyDefault("DefaultMode");

			m_DefaultCondition = element.Attributes.GetPropertyValue<string>("DefaultCondition");
			m_IsDefaultConditionDefault = element.Attributes.IsPropertyDefault("DefaultCondition");

			m_ImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("ImageReference");
			m_IsImageDefault = element.Attributes.IsPropertyDefault("ImageReference");

			m_DisabledImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("DisabledImageReference");
			m_IsDisabledImageDefault = element.Attributes.IsPropertyDefault("DisabledImageReference");

			m_DisabledClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("DisabledClass");
			m_IsDisabledClassDefault = element.Attributes.IsPropertyDefault("DisabledClass");

			m_ButtonClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("ButtonClass");
			m_IsButtonClassDefault = element.Attributes.IsPropertyDefault("ButtonClass");

			m_InGridClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("InGridClass");
			m_IsInGridClassDefault = element.Attributes.IsPropertyDefault("InGridClass");
		}

		internal virtual void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			// Clears the target first, so attributes left at their defaults are absent from the
			// element and not carried over from an earlier save.
			element.Initialize();
			//para evitar llamadas al SetdefaultProperies en el set property de InternalPath
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true); 


			SaveAttribute(element, "Caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "Tooltip", m_Tooltip, m_IsTooltipDefault);
			SaveAttribute(element, "DefaultMode", m_DefaultMode, m_IsDefaultModeDefault);
			SaveAttribute(element, "DefaultCondition", m_DefaultCondition, m_IsDefaultConditionDefault);
			SaveAttribute(element, "ImageReference", m_ImageReference, m_IsImageDefault);
			SaveAttribute(element, "DisabledImageReference", m_DisabledImageReference, m_IsDisabledImageDefault);
			SaveAttribute(element, "DisabledClass", m_DisabledClass, m_IsDisabledClassDefault);
			SaveAttribute(element, "ButtonClass", m_ButtonClass, m_IsButtonClassDefault);
			SaveAttribute(element, "InGridClass", m_InGridClass, m_IsInGridClassDefault);

			// Copied back after saving, so this object follows the path the element holds once it
			// has been written.
			this.InternalPath = element.InternalPath;

			// Undoes the serializing flag set above, once all attributes and the path are written.
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// For example, a Caption of "" that was set explicitly is saved, because it is not
			// null; the initial "" is not saved, because its flag is still true.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue); 
			}
		}

		#endregion

		#region Clone

		public SettingsActionElement Clone()
		{
			// Uses the public setters, so every IsXDefault flag in the copy is false and SaveTo
			// will write all non-null values. Parent, ElementName and InternalPath are not copied.
			// Reading Image here may need this object's Settings.Model.
			return new SettingsActionElement
				{
					Caption = this.Caption,
					Tooltip = this.Tooltip,
					DefaultMode = this.DefaultMode,
					DefaultCondition = this.DefaultCondition,
					Image = this.Image,
					DisabledImage = this.DisabledImage,
					DisabledClassReference = this.DisabledClassReference,
					ButtonClassReference = this.ButtonClassReference,
					InGridClassReference = this.InGridClassReference,
				};
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Clone()
		{
			return Clone();
		}

		#endregion

		#region Path

		/// <summary>
		/// An action has no child elements: an empty path resolves to this object, and any
		/// remaining segment throws.
		/// </summary>
		internal virtual object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string part = path[0];

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", part, GetType()));
		}

		#endregion

		#region ToString

		public override string ToString()
		{
			// Shows "<Unknown>" until LoadFrom has assigned a name.
			return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", ElementName);
		}
		#endregion

		/// <summary>
		/// Protected so subclasses can set the name; the public API sets it only through LoadFrom.
		/// </summary>
		protected string m_ElementName;
		private string m_Caption;
		/// <summary>
		/// Each IsXDefault flag records whether its value still holds the Initialize default;
		/// LoadFrom copies it from the element, and SaveTo skips the value while it is true.
		/// </summary>
		private bool m_IsCaptionDefault;
		private string m_Tooltip;
		private bool m_IsTooltipDefault;
		private bool m_DefaultMode;
		private bool m_IsDefaultModeDefault;
		private string m_DefaultCondition;
		private bool m_IsDefaultConditionDefault;
		private Image m_Image;
		/// <summary>
		/// The persisted form of the image; m_Image and m_ImageName are caches derived from it.
		/// </summary>
		private KBObjectReference m_ImageReference;
		private string m_ImageName;
		private bool m_IsImageDefault;
		private Image m_DisabledImage;
		private KBObjectReference m_DisabledImageReference;
		private string m_DisabledImageName;
		private bool m_IsDisabledImageDefault;
		private PatternThemeClassReference m_DisabledClass;
		private bool m_IsDisabledClassDefault;
		private PatternThemeClassReference m_ButtonClass;
		private bool m_IsButtonClassDefault;
		private PatternThemeClassReference m_InGridClass;
		private bool m_IsInGridClassDefault;

		private SettingsStandardActionsElement m_Parent;
		private string m_InternalPath;

	}
}
