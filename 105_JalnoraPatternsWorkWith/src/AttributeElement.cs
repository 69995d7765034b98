using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// An attribute shown by a grid, a tab or the fixed data (element "attribute"): its
	/// description, whether it is visible and whether it links to its view.
	/// </summary>
	public class AttributeElement : WorkWithElement
	{
		private Attribute m_Attribute;
		private KBObjectReference m_AttributeReference;
		private bool m_IsAttributeDefault;
		private string m_Description;
		private bool m_IsDescriptionDefault;
		private bool m_Visible;
		private bool m_IsVisibleDefault;
		private bool m_Autolink;
		private bool m_IsAutolinkDefault;

		public AttributeElement()
		{
			Initialize();
		}

		public AttributeElement(Attribute attribute)
		{
			Initialize();
			Attribute = attribute;
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Attribute = null;
			m_AttributeReference = null;
			m_IsAttributeDefault = true;
			m_Description = "";
			m_IsDescriptionDefault = true;
			m_Visible = true;
			m_IsVisibleDefault = true;
			m_Autolink = true;
			m_IsAutolinkDefault = true;
		}

		protected override string ElementType { get { return "Attribute"; } }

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

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; m_IsVisibleDefault = false; }
		}

		public bool Autolink
		{
			get { return m_Autolink; }
			set { m_Autolink = value; m_IsAutolinkDefault = false; }
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			Initialize();
			BeginLoad(element);
			m_AttributeReference = element.Attributes.GetPropertyValue<KBObjectReference>("attributeReference");
			m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attribute");
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
			m_Autolink = element.Attributes.GetPropertyValue<bool>("autolink");
			m_IsAutolinkDefault = element.Attributes.IsPropertyDefault("autolink");
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			SaveAttribute(element, "attributeReference", m_AttributeReference, m_IsAttributeDefault);
			SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "autolink", m_Autolink, m_IsAutolinkDefault);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			AttributeElement result = new AttributeElement();
			if (!m_IsAttributeDefault) result.Attribute = Attribute;
			if (!m_IsDescriptionDefault) result.Description = m_Description;
			if (!m_IsVisibleDefault) result.Visible = m_Visible;
			if (!m_IsAutolinkDefault) result.Autolink = m_Autolink;
			return result;
		}

		public override string ToString()
		{
			return Attribute != null ? Attribute.Name : m_ElementName;
		}
	}
}
