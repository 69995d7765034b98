namespace Jalnora.Common.Language.Datatypes.Serialization
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// One parameter of a MethodData. Value holds the accepted expression types as a hexadecimal
	/// number; a Modifier of "optional" makes the parameter optional.
	/// </summary>
	[Serializable]
	public class ParameterData
	{
		private string m_Name;
		private string m_Type;
		private string m_Modifier;
		private string m_XValue;
		private ParameterValueRangeData[] m_ValueRange;

		public ParameterData() { }

		public ParameterData(string name, string type) : this(name, type, null) { }

		public ParameterData(string name, string type, string modifier)
		{
			m_Name = name;
			m_Type = type;
			m_Modifier = modifier;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		public string Modifier
		{
			get { return m_Modifier; }
			set { m_Modifier = value; }
		}

		[XmlElement("Value")]
		public string XValue
		{
			get { return m_XValue; }
			set { m_XValue = value; }
		}

		[XmlArray("ValueRange")]
		[XmlArrayItem("Range")]
		public ParameterValueRangeData[] ValueRange
		{
			get { return m_ValueRange; }
			set { m_ValueRange = value; }
		}
	}
}
