/*
 * Derives a default data source code from idReorgGeneratedLanguage and makes the property apply
 * only when ModelType compares equal to Prototype.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELDataSourceResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Each language code appears in just one branch, so the order of the checks does not
			// change the result; for example 9 and 15 both yield 12, as does 22.
			if (Compare(propertyBag, "idReorgGeneratedLanguage", "11") == 0)
			{
				value = "7";
				return true;
			}
			else if (Compare(propertyBag, "idReorgGeneratedLanguage", "22") == 0)
			{
				value = "12";
				return true;
			}
			else if (Compare(propertyBag, "idReorgGeneratedLanguage", "15") == 0 || Compare(propertyBag, "idReorgGeneratedLanguage", "9") == 0)
			{
				value = "12";
				return true;
			}
			else if (Compare(propertyBag, "idReorgGeneratedLanguage", "5") == 0 || Compare(propertyBag, "idReorgGeneratedLanguage", "6") == 0)
			{
				value = "4";
				return true;
			}
			else if (Compare(propertyBag, "idReorgGeneratedLanguage", "19") == 0)
			{
				value = "17";
				return true;
			}
			else if (Compare(propertyBag, "idReorgGeneratedLanguage", "27") == 0)
			{
				value = "19";
				return true;
			}
			// Any other language code gives no default: value is null and false is returned.
			value = null;
			return false;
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

		/// <summary>
		/// Both names are read: the language by GetDefaultValue, ModelType by IsApplicable.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"idReorgGeneratedLanguage", "ModelType"};
	}
}
