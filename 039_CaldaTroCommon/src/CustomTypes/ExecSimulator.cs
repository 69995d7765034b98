/*
 * ExecSimulator pairs a simulator id with a name. AppleSimulatorInfo holds OS, version, name and
 * Guid as public fields and formats the first three as one line.
 */
using System;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
	[Serializable]
	[TypeConverter(typeof(CaldaTro.Common.CustomTypes.ExecSimulatorConverter))]
	public class ExecSimulator
	{
		private string m_Id;
		private string m_Name;

		public ExecSimulator(string id, string name)
		{
			m_Id = id;
			m_Name = name;
		}

		public string SimulatorId
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public string SimulatorName
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

	}

	
	public class AppleSimulatorInfo
	{
		public string OS;
		public string OSVersion;
		public string Name;
		public string Guid;

		public override string ToString()
		{
			// For example, OS "X", OSVersion "1" and Name "Y" give "X 1 Y"; null fields appear as
			// empty text.
			return string.Format("{0} {1} {2}", OS, OSVersion, Name);
		}
	}
}
