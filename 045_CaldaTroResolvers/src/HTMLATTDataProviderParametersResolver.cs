/*
 * Shows the data-provider parameters property only in Experimental mode on non-Text forms, and
 * applies it only when DataSourceFrom is DataProvider in Experimental mode.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTDataProviderParametersResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region Constants

		/// <summary>
		/// Lists DataSourceFrom, the only bag property that IsApplicable reads.
		/// </summary>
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

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The inner if is the whole body of the outer one; failing either test falls through
			// to return false.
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
