/*
 * Wraps one AttributesElement, which is created with the bar and parented to it once in the
 * constructor. Loading, saving and copying of the "attributes" child are all handed to it. Clone
 * copies into the new bar's own list, so the copied attributes keep the new bar as their parent.
 */
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The attributes bar of a view (element "fixedData"): the attributes shown above its tabs.
	/// </summary>
	public class FixedDataElement : WorkWithElement
	{
		private readonly AttributesElement m_Attributes = new AttributesElement();

		public FixedDataElement()
		{
			m_Attributes.Parent = this;
		}

		protected override string ElementType { get { return "FixedData"; } }

		public AttributesElement Attributes
		{
			get { return m_Attributes; }
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			BeginLoad(element);
			m_Attributes.LoadFrom(element.Children["attributes"]);
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			m_Attributes.SaveTo(element.Children["attributes"]);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			FixedDataElement result = new FixedDataElement();
			m_Attributes.CopyTo(result.m_Attributes);
			return result;
		}
	}
}
