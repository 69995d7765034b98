/*
 * Holds one view item attribute of a category instance: an attribute plus its description, link
 * and visible settings, each paired with a flag that records whether it still has its default.
 * LoadFrom fills the values and flags from an "Attribute"-typed pattern element. SaveTo writes
 * back only values whose flag is cleared and that are non-null. After loading, only a
 * KBObjectReference is held, and the Attribute getter resolves it on first read through the owning
 * CategoryInstance's model, so Parent must be set by then.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.Category
{
	public class AttributeElement : ICategoryInstanceElement
	{

		protected string m_ElementName;

		private Attribute m_Attribute;
		private KBObjectReference m_AttributeReference;
		/// <summary>
		/// Default flags like this one start true in Initialize and are cleared by the matching
		/// property setter; SaveTo reads them to decide what to write.
		/// </summary>
		private bool m_IsAttributeDefault;
		private string m_Description;
		private bool m_IsDescriptionDefault;
		private bool m_Link;
		private bool m_IsLinkDefault;
		private bool m_Visible;
		private bool m_IsVisibleDefault;
		private CategoryInstance m_Parent;
		private string m_InternalPath;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AttributeElement"/> class.
		/// </summary>
		public AttributeElement()
		{
			Initialize();
		}

		/// <summary>
		/// Assigns through the Attribute setter, so the attribute counts as explicitly set and a
		/// reference to it is built.
		/// </summary>
		public AttributeElement(Attribute attribute)
		{
			Initialize();
			Attribute = attribute;
		}
		#endregion


		#region Initialization
		/// <summary>
		/// Resets every field except Parent and InternalPath; LoadFrom calls it so that values from
		/// an earlier load do not linger.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			
			m_Attribute = null;
			m_AttributeReference = null;
			m_IsAttributeDefault = true;
			m_Description = "";
			m_IsDescriptionDefault = true;
			m_Link = true;
			m_IsLinkDefault = true;
			m_Visible = true;
			m_IsVisibleDefault = true;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The root instance.
		/// </summary>
		public CategoryInstance Instance 
		{ 
			// Walks up through Parent, whose explicit Instance returns itself, so this throws
			// NullReferenceException while Parent is null.
			get { return ((ICategoryInstanceElement)Parent).Instance; }
		}

		public CategoryInstance Parent 
		{
			get { return m_Parent; } 
			internal set { m_Parent = value; }
		}
		
		// ICategoryInstanceElement implementation
		ICategoryInstanceElement ICategoryInstanceElement.Parent { get { return Parent; } }
		internal string ElementName{ get { return m_ElementName; } }
		
		public Attribute Attribute
		{
			get
			{
				// Lazy resolution runs only when no object is cached but a reference exists, as
				// right after LoadFrom; the result is cached for later reads.
				if (m_Attribute == null && m_AttributeReference != null) m_Attribute = (Attribute)m_AttributeReference.GetKBObject(this.Instance.Model);
				return m_Attribute;
			}
			set
			{
				m_Attribute = value;
				// Setting null also drops the reference, but the flag is still cleared;
				// SaveAttribute then skips the null reference.
				m_AttributeReference = value != null ? new KBObjectReference(value) : null;
				m_IsAttributeDefault = false;
			}
		}

		public string AttributeName
		{
			get
			{
				if (Attribute != null)
					return Attribute.Name;
				return null;
			}
		}

		public string Description
		{
			get{ return m_Description; }
			set 
			{
				m_Description = value;
				m_IsDescriptionDefault = false;
			}
		}
		
		public bool Link
		{
			get{ return m_Link; }
			set 
			{
				m_Link = value;
				m_IsLinkDefault = false;
			}
		}
		
		public bool Visible
		{
			get{ return m_Visible; }
			set 
			{
				m_Visible = value;
				m_IsVisibleDefault = false;
			}
		}
		
		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		#endregion

		#region Serialization
		
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "Attribute")
				throw new PatternInstanceException(string.Format(
					"Objects of class '{0}' can only be loaded from elements of type '{1}'",
					GetType().FullName, "Attribute"));
			
			Initialize();
			m_ElementName = element.Name;
			
			// Each value is paired with its IsPropertyDefault result, and the keys match those
			// SaveTo writes, so a value's default state survives a save and reload.
			m_AttributeReference = element.Attributes.GetPropertyValue<KBObjectReference>( "attributeReference");
			m_IsAttributeDefault = element.Attributes.IsPropertyDefault( "attributeReference");
			m_Description = element.Attributes.GetPropertyValue<string>( "description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault( "description");
			m_Link = element.Attributes.GetPropertyValue<bool>( "link");
			m_IsLinkDefault = element.Attributes.IsPropertyDefault( "link");
			m_Visible = element.Attributes.GetPropertyValue<bool>( "visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault( "visible");
		}
		
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "Attribute")
				throw new PatternInstanceException(string.Format(
					"Objects of class '{0}' can only be saved to elements of type '{1}'",
					GetType().FullName, "Attribute"));
				
			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "attributeReference", m_AttributeReference, m_IsAttributeDefault);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			SaveAttribute(element, "link", m_Link, m_IsLinkDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			
			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// A value is written only if it was explicitly set and is non-null; for example, Link
			// left at its default true is not written.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone

		/// <summary>
		/// Copies through the public setters, so every copied property is marked non-default in the
		/// clone; reading Attribute may resolve the reference, and Parent and InternalPath are not
		/// copied.
		/// </summary>
		public AttributeElement Clone()
		{
			return new AttributeElement
						{
							Attribute = Attribute,
							Description = Description,
							Link = Link,
							Visible = Visible,
						};
		}

		ICategoryInstanceElement ICategoryInstanceElement.Clone()
		{
			return Clone();
		}
		#endregion

		#region Element access

		/// <summary>
		/// This element is a leaf: an empty path returns it, and any remaining segment throws,
		/// naming the first one.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string childName = path[0];

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}
		#endregion
		
		#region ToString
		public override string ToString()
		{
			// AttributeName is null when no attribute is known, and string.Format renders that as
			// an empty string.
			return string.Format(CultureInfo.CurrentCulture, "{0}", AttributeName);
		}
		#endregion
	}
}
