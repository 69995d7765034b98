/*
 * Locks a property when IsPrompt is true, and rejects a proposed value that is null or an empty
 * string.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPNameResolver : WBPResourceResolverBase, IReadOnlyResolver, IValidResolver
	{
		static string[] m_dependencies = new string[] { "IsPrompt" };
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			//Si es un externo la propriedad naqme no es editable
			if (TypedCompare(propertyBag, "IsPrompt", true) == 0)
				return true;

			return false;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            // A null value is refused by the untyped Compare before the typed check for an empty
            // string runs, so each case is caught by its own test.
            if(Compare(propertyBag, value, null)==0)
                return false;
			
			if (TypedCompare(propertyBag, value, "") == 0)
				return false;

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
