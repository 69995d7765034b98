using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The attributes of a grid, a tab or the fixed data (element "attributes", one "attribute"
	/// child each).
	/// </summary>
	public class AttributesElement : WorkWithElementCollection<AttributeElement>
	{
		protected override string ChildName { get { return "attribute"; } }

		public AttributeElement AddAttribute(Attribute attribute)
		{
			AttributeElement element = new AttributeElement(attribute);
			Add(element);
			return element;
		}

		public override string ToString()
		{
			return "Attributes";
		}
	}
}
