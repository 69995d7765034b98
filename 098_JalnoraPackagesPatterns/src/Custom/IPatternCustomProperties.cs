using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Lets a pattern add its own properties to its instances and to their elements.
	/// </summary>
	public interface IPatternCustomProperties
	{
		IDefinitionLoader GetInstanceProperties();
		void GetElementProperties(PatternBaseData patternObject, SpecificationType type, PatternElementCustomProperties properties);
		void AddCustomResolvers(PatternBaseData patternObject, SpecificationType type, PropDefinitionCollection props);
		/// <summary>
		/// The properties of an element whose attributes come from another source (attFrom); null
		/// keeps the specification's own.
		/// </summary>
		PropDefinitionCollection GetPropertyDefinition(SpecificationType type, string attFrom);
	}
}
