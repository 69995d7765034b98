/*
 * Supplies the choices for ConfirmTransaction and defaults it to UMPV. IsValid rejects NoFirst,
 * and GetValues filters the static table through IsValid, so only UMPV, All and None are offered,
 * while name and value lookups still search all four entries. The property is hidden when the
 * CFMTRN context value compares equal to Yes.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Propiedad ConfirmTransaction.
	/// </summary>
	internal sealed class PRCConfirmTransactionResolver : PRCResourceResolverBase, IDefaultResolver, IValuesResolver, IValidResolver, IVisibleResolver
	{
		private static ValuesItem[] m_values =
		{
            new ValuesItem("UMPV","Use Environment property value"),
			new ValuesItem("All", "Always prompt"),
			new ValuesItem("None", "Never prompt"),
            new ValuesItem("NoFirst", "Do not prompt on first level")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "UMPV";
			return true;			
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (CompareFromContext(propertyBag, "CFMTRN", "Yes") == 0)
                return false;
            return true;
        }
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (TypedCompare(propertyBag, value, "NoFirst") == 0)
                return false;
            return true;
        }

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            // Example: the four entries pass through IsValid one by one, and NoFirst compares
            // equal and is dropped, which leaves three.
            return Where(m_values, v => IsValid(propertyBag, v.Value) );
		}

		public object GetValueFromName(string name)
		{
			// Searches the unfiltered table, so NoFirst still resolves here.
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
