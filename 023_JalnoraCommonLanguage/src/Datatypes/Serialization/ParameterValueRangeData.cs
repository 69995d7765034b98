/*
 * Serializable record of one allowed value range for a parameter: the type it applies to, its
 * listed values, and an integer minimum and maximum. ParameterDefinitionInfo keys its ranges by
 * ApplyToType, so each entry needs a distinct one.
 */
namespace Jalnora.Common.Language.Datatypes.Serialization
{
	using System;
	using System.Xml.Serialization;

	[Serializable]
	public class ParameterValueRangeData
	{
		private int m_ApplyToType;
		private string[] m_Values;
		private int m_MinValue;
		private int m_MaxValue;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor.
		/// </summary>
		public ParameterValueRangeData() { }

		public int ApplyToType
		{
			get { return m_ApplyToType; }
			set { m_ApplyToType = value; }
		}

		[XmlArray()]
		[XmlArrayItem(ElementName = "Value")]
		public string[] Values
		{
			get { return m_Values; }
			set { m_Values = value; }
		}

		public int MinValue
		{
			get { return m_MinValue; }
			set { m_MinValue = value; }
		}

		public int MaxValue
		{
			get { return m_MaxValue; }
			set { m_MaxValue = value; }
		}
	}
}
