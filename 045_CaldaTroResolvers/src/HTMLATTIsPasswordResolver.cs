/*
 * Decides when a password flag is shown and applied. It applies to anything the context does not
 * mark as a formula.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTIsPasswordResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Only ControlType 2 can show the flag; even then, AttType 7, 93, 92, 14 or 45, or a
			// user control, hides it.
			if (TypedCompare(propertyBag, "ControlType", 2) != 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "AttType", 7) == 0 || 
			    TypedCompare(propertyBag, "AttType", 93) == 0 || 
			    TypedCompare(propertyBag, "AttType", 92) == 0 || 
			    TypedCompare(propertyBag, "AttType", 14) == 0 || 
			    TypedCompare(propertyBag, "AttType", 45) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0)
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
		/// Lists exactly the bag properties that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ControlType",
			"AttType",
			"IsUserControl"
		};
	}
}
