using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Base of the properties a pattern adds to its instances and elements: by default none.
	/// </summary>
	public class PatternCustomProperties : IPatternCustomProperties
	{
		public virtual IDefinitionLoader GetInstanceProperties() { return null; }
		public virtual void GetElementProperties(PatternBaseData patternObject, SpecificationType type, PatternElementCustomProperties properties) { }
		public virtual void AddCustomResolvers(PatternBaseData patternObject, SpecificationType type, PropDefinitionCollection props) { }
		public virtual PropDefinitionCollection GetPropertyDefinition(SpecificationType type, string attFrom) { return null; }
	}
}
