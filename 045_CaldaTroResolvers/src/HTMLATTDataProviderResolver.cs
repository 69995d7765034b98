/*
 * Shares the data-provider parameters rules for visibility and applicability, keyed on
 * DataSourceFrom being DataProvider, and adds a validity check that rejects a null value.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTDataProviderResolver : HTMLATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
	{
		#region Constants

		private static string[] m_dependencies = new string[] { "DataSourceFrom" };

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) != 0 || this.CompareFromContext(propertyBag, "FormType", FormType.Text) == 0)
			{
				return false;
			}

			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Any value comparing equal to null is invalid; every non-null value passes.
			if (this.Compare(propertyBag, value, null) == 0)
			{
				return false;
			}

			if (this.Compare(propertyBag, value, null) == 0)
			{
				return false;
			}

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both tests must hold, DataSourceFrom equal to DataProvider and a context UserMode of
			// Experimental; the nested if has no braces of its own.
			if (this.TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)
				if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) == 0)
				{
					return true;
				}

			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
