/*
 * Answers whether a type name has extended properties and returns its PropertiesDefinition.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IPropertiesProvider
	{
		bool HasExtendedProperties(string type);
		PropertiesDefinition GetDefinition(string objectType);
	}
}
