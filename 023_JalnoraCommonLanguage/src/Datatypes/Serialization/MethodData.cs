namespace Jalnora.Common.Language.Datatypes.Serialization
{
	using System;
	using System.Xml.Serialization;
	using Jalnora.Architecture.Datatypes;

	/// <summary>
	/// One rule, command or function definition as the definition files hold it:
	/// &lt;Rule&gt;&lt;Name/&gt;&lt;MinCount/&gt;&lt;MaxCount/&gt;&lt;Parameters&gt;&lt;Parameter/&gt;...&lt;/Parameters&gt;&lt;/Rule&gt;.
	/// A MaxCount of -1 takes any number of parameters.
	/// </summary>
	[Serializable]
	[XmlRoot("Rule")]
	public class MethodData
	{
		private string m_Name;
		private int m_MinCount;
		private int m_MaxCount;
		private ParameterData[] m_Parameters;
		private MemberStatus m_Status = MemberStatus.Active;
		private int m_ConditionType;

		public MethodData() { }

		public MethodData(string name, params ParameterData[] parameters)
		{
			m_Name = name;
			m_Parameters = parameters;
			m_MinCount = m_MaxCount = parameters == null ? 0 : parameters.Length;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public int MinCount
		{
			get { return m_MinCount; }
			set { m_MinCount = value; }
		}

		public int MaxCount
		{
			get { return m_MaxCount; }
			set { m_MaxCount = value; }
		}

		[XmlArray("Parameters")]
		[XmlArrayItem("Parameter")]
		public ParameterData[] Parameters
		{
			get { return m_Parameters; }
			set { m_Parameters = value; }
		}

		/// <summary>
		/// The name of the type the method returns; null for none.
		/// </summary>
		public string Return { get; set; }

		public MemberStatus Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}

		/// <summary>
		/// The conditions a rule may carry (RuleConditionType bits); 0 when it takes none.
		/// </summary>
		public int ConditionType
		{
			get { return m_ConditionType; }
			set { m_ConditionType = value; }
		}
	}
}
