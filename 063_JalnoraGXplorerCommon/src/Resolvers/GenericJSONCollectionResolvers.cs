/*
 * Two resolvers for JSON collection properties that impose nothing. Every value counts as valid,
 * the default is the empty JSON array text [], and neither resolver declares dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.GXplorer.Common.Resolvers
{
	internal class GenericJSONCollectionValidResolver : IValidResolver
	{
		public string[] GetDependencies()
		{
			return new string[0];
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			return true;
		}
	}

	internal class GenericJSONCollectionDefaultResolver : IDefaultResolver
	{
		public string[] GetDependencies()
		{
			return new string[0];
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = "[]";
			return true;
		}
	}
}
