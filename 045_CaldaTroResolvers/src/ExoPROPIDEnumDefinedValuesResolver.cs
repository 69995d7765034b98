using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Patterns;
using Jalnora.Common.Helpers.Text;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Framework.Context;
using CaldaTro.Common;
using Jalnora.Common.Services;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Framework.Commands;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Reads both of its answers from context values rather than from the bag.
	/// </summary>
	internal sealed class EXOPROPIDEnumDefinedValuesResolver: EXOPROPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{		
		/// <summary>
		/// Read-only exactly when the context value HAS_DOMAIN compares equal to true; any other
		/// result leaves the property editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "HAS_DOMAIN", true) == 0)
			{						
				return true;
			}
		
			return false;
		}

		/// <summary>
		/// Visible only when the context value OBJ_TYPE compares equal to "id_OTYPE_DOM"; any
		/// nonzero comparison hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{			
				
			if (TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") != 0)
			{
				return false;						
			}
			return true;
		}

		/// <summary>
		/// Lists AttID as the one dependency for both answers.
		/// </summary>
		private static string[] m_dependencies = new string[] { "AttID" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
