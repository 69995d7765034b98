using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A parameter of a generated object (element "parameter"): an attribute name, or a variable
	/// ("&amp;Mode"), and whether it may be null.
	/// </summary>
	public class ParameterElement : WorkWithElement
	{
		private string m_Name;
		private bool m_Null = true;
		private bool m_IsNullDefault = true;

		public ParameterElement()
		{
		}

		public ParameterElement(string name)
		{
			m_Name = name;
		}

		protected override string ElementType { get { return "Parameter"; } }

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public bool Null
		{
			get { return m_Null; }
			set { m_Null = value; m_IsNullDefault = false; }
		}

		/// <summary>
		/// A parameter named by a variable starts with '&amp;'; any other names an attribute.
		/// </summary>
		public bool IsAttribute
		{
			get { return !string.IsNullOrEmpty(m_Name) && !m_Name.StartsWith("&"); }
		}

		internal override void LoadFrom(PatternInstanceElement element)
		{
			BeginLoad(element);
			m_Name = element.Attributes.GetPropertyValue<string>("name");
			m_Null = element.Attributes.GetPropertyValue<bool>("null");
			m_IsNullDefault = element.Attributes.IsPropertyDefault("null");
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			BeginSave(element);
			SaveAttribute(element, "name", m_Name, false);
			SaveAttribute(element, "null", m_Null, m_IsNullDefault);
			EndSave(element);
		}

		public override IWorkWithInstanceElement Clone()
		{
			ParameterElement result = new ParameterElement(m_Name);
			if (!m_IsNullDefault) result.Null = m_Null;
			return result;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
