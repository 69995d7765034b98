/*
 * Resolves a flag tied to ReadOnly: it defaults to false, becomes read-only and refuses true while
 * ReadOnly is false, and applies only in Experimental mode.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTReturnOnClickResolver : HTMLATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;

			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only exactly when ReadOnly compares equal to false, the same case in which
			// IsValid rejects true.
			if (this.TypedCompare(propertyBag, "ReadOnly", false) == 0)
			{
				return true;
			}

			return false;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// While ReadOnly is false only false is accepted; once ReadOnly is true, both values
			// pass.
			if ((this.TypedCompare(propertyBag, value, true) == 0) && (this.TypedCompare(propertyBag, "ReadOnly", false) == 0))
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "UserMode", (int)UserMode.Experimental) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "ReadOnly" };
	}
}
