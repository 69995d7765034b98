namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The attribute that describes a level's rows (element "descriptionAttribute").
	/// </summary>
	public class DescriptionAttributeElement : AttributeItemElement
	{
		protected override string ElementType { get { return "DescriptionAttribute"; } }

		public override IWorkWithInstanceElement Clone()
		{
			DescriptionAttributeElement result = new DescriptionAttributeElement();
			CopyTo(result);
			return result;
		}
	}
}
