/*
 * Sets the rules for the Fill property. Its default depends on ControlType. It is hidden for
 * image, GX image, BLOB and Video attribute types. It applies only in the Language designer and
 * when FormType is not Text.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;


namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLFillResolver : FORMSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// For an Image control the default is false, and the method returns true for it.
			if (0 == TypedCompareFromContext(propertyBag, "ControlType", GxWebControlTypes.Image))
			{
				value = false;
				return true;
			}
			// Every other control type gets true through value while the method returns false,
			// unlike the Image branch.
			value = true;
			return false; //the value is a default but the representation of the default is changed dynamically...
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
            return !(0 == TypedCompareFromContext(propertyBag, "AttType", GxRefType.TypeImage) ||
                    0 == TypedCompareFromContext(propertyBag, "AttType", GxRefType.TypeGXImage) ||
                    0 == TypedCompareFromContext(propertyBag, "AttType", GxRefType.TypeBLOB)
                ) && 0 != TypedCompareFromContext(propertyBag, "AttType", GxRefType.TypeVideo);
        }
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Both conditions must hold, so a table (FormType Text) in the Language designer gets
		/// false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Language) &&
								0 != TypedCompare(propertyBag, "FormType", "Text");// not applyable if it is inside a table
		}
		#endregion
		#region IResolver Members
		static string[] m_dependencies = new string[] {"AttID", "FormType"};
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
}
