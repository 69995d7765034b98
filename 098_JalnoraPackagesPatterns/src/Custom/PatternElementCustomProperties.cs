using Jalnora.Common.Properties;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// The properties a pattern adds to an element: new ones, supporting ones, and ones that take
	/// the place of an existing definition of the same name.
	/// </summary>
	public class PatternElementCustomProperties
	{
		private readonly PropDefinitionCollection m_Properties = new PropDefinitionCollection();
		private readonly PropDefinitionCollection m_SupportProperties = new PropDefinitionCollection();
		private readonly PropDefinitionCollection m_OverrideProperties = new PropDefinitionCollection();

		public PropDefinitionCollection Properties { get { return m_Properties; } }
		public PropDefinitionCollection SupportProperties { get { return m_SupportProperties; } }
		public PropDefinitionCollection OverrideProperties { get { return m_OverrideProperties; } }
	}
}
