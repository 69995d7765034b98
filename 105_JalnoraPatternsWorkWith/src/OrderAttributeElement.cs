/*
 * Adds an ascending flag, true by default, to an attribute item, read and written through the
 * LoadValues and SaveValues overrides. The flag is paired with a default marker: an untouched
 * value is saved as default and is not passed to a clone, which starts at true anyway.
 */
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// An attribute an order sorts by (element "attribute" of an order), ascending or not.
	/// </summary>
	public class OrderAttributeElement : AttributeItemElement
	{
		private bool m_Ascending = true;
		private bool m_IsAscendingDefault = true;

		protected override string ElementType { get { return "OrderAttribute"; } }

		public bool Ascending
		{
			get { return m_Ascending; }
			set { m_Ascending = value; m_IsAscendingDefault = false; }
		}

		protected override void LoadValues(PatternInstanceElement element)
		{
			m_Ascending = element.Attributes.GetPropertyValue<bool>("ascending");
			m_IsAscendingDefault = element.Attributes.IsPropertyDefault("ascending");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "ascending", m_Ascending, m_IsAscendingDefault);
		}

		public override IWorkWithInstanceElement Clone()
		{
			OrderAttributeElement result = new OrderAttributeElement();
			CopyTo(result);
			if (!m_IsAscendingDefault) result.Ascending = m_Ascending;
			return result;
		}
	}
}
