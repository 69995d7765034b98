/*
 * Supplies a font property's default and decides when the property is shown, hiding it for certain
 * AttType and ControlType values and for user controls.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMFontResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Names of the properties whose changes can alter this resolver's answers; the same static
		/// array instance is returned to every caller.
		/// </summary>
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a fixed string that does not read the bag, so the method always
			// reports success.
			value = "Verdana,12";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Each check returns false as soon as it matches; only when none match is the property
			// visible.
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
				return false;

			return true;
		}

		#endregion

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
