/*
 * Holds an attribute's edit-control settings: GXAttribute creates it during its lazy property load
 * and the attribute lookup fills it through the setters. Until then the control type is Edit, the
 * two enum settings have their zero values and both ints are 0.
 */
namespace GXKnowledgeBase
{
	public class GXAttributeControlInfo
	{
		private GXAttribute m_Attribute;
		private ControlType m_ControlType = GXKnowledgeBase.ControlType.Edit;
		private EditInputType m_InputType;
		private EditSuggestType m_SuggestType;
		private int m_ValuesFromAttribute;
		private int m_DescriptionsFromAttribute;

		internal GXAttributeControlInfo(GXAttribute att)
		{
			m_Attribute = att;
		}
		public ControlType ControlType
		{
			get { return m_ControlType; }
			set { m_ControlType = value; }
		}
		public EditInputType InputType
		{
			get { return m_InputType; }
			set { m_InputType = value; }
		}
		public EditSuggestType SuggestType
		{
			get { return m_SuggestType; }
			set { m_SuggestType = value; }
		}
		public int ValuesFromAttribute
		{
			get { return m_ValuesFromAttribute; }
			set { m_ValuesFromAttribute = value; }
		}

		public int DescriptionsFromAttribute
		{
			get { return m_DescriptionsFromAttribute; }
			set { m_DescriptionsFromAttribute = value; }
		}
	}
}
