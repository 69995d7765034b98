/*
 * Supplies a fixed pattern list as the default and shows the property only when TranslationType is
 * not None and ModelType is not Design.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELTranslationsExceptionsResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// One verbatim string; the @ prefix keeps backslashes literal, so editing it needs no
			// C# escaping.
			value = @"@a[0123456789ABCDEF]{6}#0.*javascript.*#0[ \t\-_=x\*]+#0[^[:alpha:]]*#0<.*>#1create[[:blank:]]+.*#0delete[[:blank:]]+.*[[:blank:]]+from[[:blank:]]+.*#0insert[[:blank:]]+into[[:blank:]]+.*#0select[[:blank:]]+ .*[[:blank:]]+from[[:blank:]]+.*#0truncate[[:blank:]]+table[[:blank:]]+.*#0update[[:blank:]]+.*[[:blank:]]+set[[:blank:]]+.*#0";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// TranslationType is checked first, and either hiding condition alone is enough.
			if (TypedCompare(propertyBag, "TranslationType", "None") == 0)
			{
				return false;
			}
			if (Compare(propertyBag, "ModelType", "Design") == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Lists both properties that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"TranslationType", "ModelType"};
	}
}
