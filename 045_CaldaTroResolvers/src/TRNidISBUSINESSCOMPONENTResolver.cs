/*
 * Supplies a conditional default: true when idConnectivitySupport equals "idOnline", and no
 * default otherwise. TRNIsMainResolver reads the resulting value.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNidISBUSINESSCOMPONENTResolver : TRNResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// Names the only property that the default reads.
		/// </summary>
		private static string[] m_dependencies =
					new string[] { 
						"idConnectivitySupport"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
			{
				value = true;
				return true;
			}
			else
			{
				// In the other branch the method returns false and leaves value null rather than
				// supplying false.
				value = null;
				return false;
			}

		}

		public string[] GetDependencies() { return m_dependencies; }

	}
}
