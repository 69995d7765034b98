using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// The values of an enumerated attribute type, in declared order; a non-exclusive enum lets
	/// several values be picked.
	/// </summary>
	public class SpecificationEnumInfo
	{
		private readonly List<ValuesItem> m_Values;
		private readonly bool m_Exclusive;

		public SpecificationEnumInfo(List<ValuesItem> values, bool exclusive)
		{
			m_Values = values;
			m_Exclusive = exclusive;
		}

		public List<ValuesItem> Values
		{
			get { return m_Values; }
		}

		public bool Exclusive
		{
			get { return m_Exclusive; }
		}
	}
}
