using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// An attribute an order sorts by (element "attribute" of an order), ascending or not.
	/// </summary>
	public class OrderAttributeElement : WorkWithElement
	{
		private Attribute m_Attribute;
		private KBObjectReference m_AttributeReference;
		private bool m_IsAttributeDefault = true;
		private string m_Description = "";
		private bool m_IsDescriptionDefault = true;
		private bool m_Ascending = true;
		private bool m_IsAscendingDefault = true;

		protected override string ElementType { get { return "OrderAttribute"; } }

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

		public bool Ascending
		{
			get { return m_Ascending; }
			set { m_Ascending = value; m_IsAscendingDefault = false; }
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			m_Attribute = null;
			BeginLoad(element);
			m_AttributeReference = element.Attributes.GetPropertyValue<KBObjectReference>("attributeReference");
			m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attribute");
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
			m_Ascending = element.Attributes.GetPropertyValue<bool>("ascending");
			m_IsAscendingDefault = element.Attributes.IsPropertyDefault("ascending");
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			SaveAttribute(element, "attributeReference", m_AttributeReference, m_IsAttributeDefault);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			SaveAttribute(element, "ascending", m_Ascending, m_IsAscendingDefault);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			OrderAttributeElement result = new OrderAttributeElement();
			if (!m_IsAttributeDefault) result.Attribute = Attribute;
			if (!m_IsDescriptionDefault) result.Description = m_Description;
			if (!m_IsAscendingDefault) result.Ascending = m_Ascending;
			return result;
		}
	}
}
