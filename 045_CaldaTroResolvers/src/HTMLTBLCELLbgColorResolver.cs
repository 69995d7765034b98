using static CaldaTro.Resolvers.TableControlProperties;
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	
	/// <summary>
	/// Applies in GXabstract mode or whenever the cell is not an abstract layout control, as
	/// backgroundGX does.
	/// </summary>
	internal sealed class HTMLTBLCELLbgColorResolver : HTMLTBLCELLResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return TypedCompareFromContext(propertyBag, UserModeProperty, UserModeEnum.GXabstract) == 0 ||
				TypedCompare(propertyBag, IsAbstractLayoutControlProperty, false) == 0;
		}
		
		/// <summary>
		/// Declared so a change to IsAbstractLayoutControl re-checks applicability.
		/// </summary>
		static string[] m_dependencies = new string[] { IsAbstractLayoutControlProperty };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
