using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// An element that names an attribute with a description (a grid's, an order's or a level's
	/// description attribute). The attribute is kept by reference and resolved on the first read.
	/// </summary>
	public abstract class AttributeItemElement : WorkWithElement
	{
		private Attribute m_Attribute;
		private KBObjectReference m_AttributeReference;
		private bool m_IsAttributeDefault = true;
		private string m_Description = "";
		private bool m_IsDescriptionDefault = true;

		/// <summary>
		/// Resolving needs the instance's model, so Parent must be set before the first read.
		/// </summary>
		public Attribute Attribute
		{
			get
			{
				if (m_Attribute == null && m_AttributeReference != null)
				{
					m_Attribute = (Attribute)m_AttributeReference.GetKBObject(Instance.Model);
				}
				return m_Attribute;
			}
			set
			{
				m_Attribute = value;
				m_AttributeReference = value != null ? new KBObjectReference(value) : null;
				m_IsAttributeDefault = false;
			}
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; m_IsDescriptionDefault = false; }
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			BeginLoad(element);
			m_Attribute = null;
			m_AttributeReference = element.Attributes.GetPropertyValue<KBObjectReference>("attributeReference");
			m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attributeReference");
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
			LoadValues(element);
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			SaveAttribute(element, "attributeReference", m_AttributeReference, m_IsAttributeDefault);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			SaveValues(element);
			EndSave(element);
		}

		/// <summary>
		/// The values the element adds to the attribute and its description.
		/// </summary>
		protected virtual void LoadValues(PatternInstanceElement element)
		{
		}

		protected virtual void SaveValues(PatternInstanceElement element)
		{
		}

		/// <summary>
		/// Copies the attribute and the description (those set) to a new element.
		/// </summary>
		protected void CopyTo(AttributeItemElement result)
		{
			if (!m_IsAttributeDefault) result.Attribute = Attribute;
			if (!m_IsDescriptionDefault) result.Description = m_Description;
		}

		public override string ToString()
		{
			return Attribute != null ? Attribute.Name : m_ElementName;
		}
	}
}
