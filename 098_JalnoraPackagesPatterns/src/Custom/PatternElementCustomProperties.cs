using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// The properties a pattern adds to an element: new ones, supporting ones, and ones that take
	/// the place of an existing definition of the same name.
	/// </summary>
	public class PatternElementCustomProperties
	{
		private readonly List<PropDefinition> m_Properties = new List<PropDefinition>();
		private readonly List<PropDefinition> m_SupportProperties = new List<PropDefinition>();
		private readonly List<PropDefinition> m_OverrideProperties = new List<PropDefinition>();

		public List<PropDefinition> Properties { get { return m_Properties; } }
		public List<PropDefinition> SupportProperties { get { return m_SupportProperties; } }
		public List<PropDefinition> OverrideProperties { get { return m_OverrideProperties; } }
	}
}
