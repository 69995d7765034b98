/*
 * Keeps two flags of an attribute item, each paired with a marker that tells whether it still
 * holds its default. Setting a property clears its marker. LoadValues reads both the value and the
 * marker from the instance element, and SaveValues hands both to SaveAttribute.
 */
using Jalnora.Packages.Patterns.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// An attribute shown by a grid, a tab or the fixed data (element "attribute"): its
	/// description, whether it is visible and whether it links to its view.
	/// </summary>
	public class AttributeElement : AttributeItemElement
	{
		/// <summary>
		/// Until the element is loaded or set, both flags are true and both count as default.
		/// </summary>
		private bool m_Visible = true;
		private bool m_IsVisibleDefault = true;
		private bool m_Autolink = true;
		private bool m_IsAutolinkDefault = true;

		public AttributeElement()
		{
		}

		public AttributeElement(Attribute attribute)
		{
			Attribute = attribute;
		}

		protected override string ElementType { get { return "Attribute"; } }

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

		protected override void LoadValues(PatternInstanceElement element)
		{
			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
			m_Autolink = element.Attributes.GetPropertyValue<bool>("autolink");
			m_IsAutolinkDefault = element.Attributes.IsPropertyDefault("autolink");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "autolink", m_Autolink, m_IsAutolinkDefault);
		}

		public override IWorkWithInstanceElement Clone()
		{
			AttributeElement result = new AttributeElement();
			CopyTo(result);
			// Assigning through the properties clears the clone's markers, so only values that
			// were not default are copied and the rest stay default.
			if (!m_IsVisibleDefault) result.Visible = m_Visible;
			if (!m_IsAutolinkDefault) result.Autolink = m_Autolink;
			return result;
		}
	}
}
