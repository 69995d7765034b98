/*
 * Holds the editable attributes shared by dashboard items: name, description, image and theme
 * class. Each attribute is paired with a flag that records whether it still carries its default.
 * LoadFrom copies the values and flags from a PatternInstanceElement's attributes, and SaveTo
 * writes back only those that are non-default and non-null. The public setters clear the matching
 * flag. The image is stored as a KB object reference and resolved lazily through the owning
 * instance's model, which is reached by walking Parent, so Parent must be set before Instance is
 * read.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.Dashboard
{
	public class BaseItemElement : IDashboardInstanceElement
	{
		protected string m_ElementName;
		private string m_Name;
		/// <summary>
		/// True while Name has been neither assigned through its setter nor loaded as non-default;
		/// while it is true, SaveTo leaves the attribute unwritten.
		/// </summary>
		private bool m_IsNameDefault;
		private string m_Description;
		private bool m_IsDescriptionDefault;
		private Image m_Image;
		/// <summary>
		/// This reference is the persisted form of the image; m_Image is only a cache filled from
		/// it on first read.
		/// </summary>
		private KBObjectReference m_ImageReference;
		private bool m_IsImageDefault;
		private PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;
		private IDashboardInstanceElement m_Parent;
		private string m_InternalPath;

		public BaseItemElement()
		{
			Initialize();
		}
		
		public virtual void Initialize()
		{
			// Placeholder returned by ToString and ElementName until LoadFrom copies the pattern
			// element's name.
			m_ElementName = "<Unknown>";
			m_Name = "";
			m_IsNameDefault = true;
			m_Description = "";
			m_IsDescriptionDefault = true;
			m_Image = null;
			m_ImageReference = null;
			m_IsImageDefault = true;
			m_Class = null;
			m_IsClassDefault = true;
		}

		public DashboardInstance Instance
		{
			// Delegates up the parent chain; with a null Parent this read throws
			// NullReferenceException.
			get { return Parent.Instance; }
		}

		public IDashboardInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IDashboardInstanceElement IDashboardInstanceElement.Parent
		{
			get { return Parent; }
		}
		
		internal string ElementName
		{
			get { return m_ElementName; }
		}

		public string Name
		{
			get { return m_Name; }
			set
			{
				// Any assignment counts as an explicit value and marks the name non-default, even
				// an empty string.
				m_Name = value;
				m_IsNameDefault = false;
			}
		}

		public string Description
		{
			get { return m_Description; }
			set
			{
				m_Description = value;
				m_IsDescriptionDefault = false;
			}
		}

		public Image Image
		{
			get
			{
				// Resolves the stored reference only once; later reads return the cached object
				// without touching the model.
				if (m_Image == null && m_ImageReference != null)
				{
					m_Image = (Image)m_ImageReference.GetKBObject(Instance.Model);
				}
				return m_Image;
			}
			set
			{
				m_Image = value;
				// Keeps the reference in step with the object, because SaveTo persists the
				// reference rather than the image.
				m_ImageReference = (value != null) ? new KBObjectReference(value) : null;
				m_IsImageDefault = false;
			}
		}

		public string ImageName
		{
			get { return (Image != null) ? Image.Name : null; }
		}

		public PatternThemeClassReference ClassReference
		{
			get { return m_Class; }
			set
			{
				m_Class = value;
				m_IsClassDefault = false;
			}
		}

		public string Class
		{
			// Renders the reference as text in the instance model; when no class is set, this
			// returns an empty string.
			get { return (m_Class != null) ? m_Class.ToString(Instance.Model) : string.Empty; }
			set
			{
				// A null assignment is ignored, so both the current class and its default flag
				// stay unchanged.
				if (value != null)
				{
					m_Class = new PatternThemeClassReference(Instance.Model, value);
					m_IsClassDefault = false;
				}
			}
		}
		
		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		internal virtual void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (element == null)
				throw new ArgumentNullException("element");
			
			// Resetting first also clears the cached m_Image, so the next Image read resolves the
			// newly loaded reference instead of a stale object.
			Initialize();
			m_ElementName = element.Name;
			
			m_Name = element.Attributes.GetPropertyValue<string>("Name");
			m_IsNameDefault = element.Attributes.IsPropertyDefault("Name");

			m_Description = element.Attributes.GetPropertyValue<string>("Description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("Description");

			m_ImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("ImageReference");
			// The value and its default flag are both read from "ImageReference".
			m_IsImageDefault = element.Attributes.IsPropertyDefault("ImageReference");

			m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("Class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("Class");
		}

		internal virtual void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			// The element is cleared before writing, so any attribute this object skips is left as
			// Initialize leaves it on the element. The serializing marker stays set only for the
			// duration of the writes.
			element.Initialize();
			// Para evitar trabajo innecesario.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "Name", m_Name, m_IsNameDefault);
			SaveAttribute(element, "Description", m_Description, m_IsDescriptionDefault);
			SaveAttribute(element, "ImageReference", m_ImageReference, m_IsImageDefault);
			SaveAttribute(element, "Class", m_Class, m_IsClassDefault);

			InternalPath = element.InternalPath;
			
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Example: a Description assigned "" through the setter is saved, while an untouched
			// Description or a null one is skipped.
			if (!isAttDefault && attValue != null)
				element.Attributes.SilentSetPropertyValue(attName, attValue);
		}

		/// <summary>
		/// The copy is built through the public setters, so all four copied values count as
		/// non-default. It has no Parent or InternalPath, and its ElementName stays
		/// "&lt;Unknown&gt;".
		/// </summary>
		public BaseItemElement Clone()
		{
			return new BaseItemElement 
			{
				Name = this.Name,
				Description = this.Description,
				Image = this.Image,
				ClassReference = this.ClassReference
			};
		}

		IDashboardInstanceElement IDashboardInstanceElement.Clone()
		{
			return this.Clone();
		}
		
		internal virtual object GetElement(List<string> path)
		{
			// An empty path names this element itself. Because this class holds no children, any
			// remaining segment is reported as missing; subclasses can override this method to
			// descend.
			if (path.Count == 0)
				return this;
			string current = path[0];
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", current, this.GetType()));
		}

		public override string ToString()
		{
			return this.ElementName;
		}
	}
}
