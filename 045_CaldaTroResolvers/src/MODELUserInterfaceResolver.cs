/*
 * Defaults its property to the string 1, rejects the value 3 and makes the property apply only
 * when ModelType compares equal to Prototype.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELUserInterfaceResolver : MODELResourceResolverBase, IDefaultResolver, IValidResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Compares the candidate value, not a bag property, so every value other than 3
			// passes.
			if (Compare(propertyBag, value, "3") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Prototype") == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"ModelType"};
	}
}
