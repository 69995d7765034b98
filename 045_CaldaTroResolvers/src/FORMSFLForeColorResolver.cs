/*
 * Sets the rules for the foreground color property of a form control. Its default is the system
 * color named WindowText. It is hidden for image, GX image, BLOB and Video attribute types, and
 * for abstract layout controls in the Language designer. It does not apply when FormType is Text.
 */
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;


namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLForeColorResolver : FORMSFLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// ColorConverter turns the invariant name WindowText into the matching known system
			// color, and a new converter is built on each call.
			value = new ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		/// <summary>
		/// The result is true only when no hiding case matches and AttType is not Video. For
		/// example, a BLOB attribute is hidden in either designer.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
            return ! (   0 == TypedCompareFromContext(propertyBag, "AttType", GxRefType.TypeImage)
                      || 0 == TypedCompareFromContext(propertyBag, "AttType", GxRefType.TypeGXImage)

                       //not visible for an AbstractLayoutControl in the Language designer
                      || (0 == TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true)
                      && 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Language))

                      || 0 == TypedCompareFromContext(propertyBag, "AttType", GxRefType.TypeBLOB)
                     ) && 0 != TypedCompareFromContext(propertyBag, "AttType", GxRefType.TypeVideo);
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A FormType of Text marks the control as inside a table.
			bool isInTable = 0 == TypedCompare(propertyBag, "FormType", "Text");
			return !isInTable;// not applyable if it is inside a table
		}
		#endregion

		#region IResolver Members
		static string[] m_dependencies = new string[] {"AttID", "FormType"};
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
}
