using static CaldaTro.Resolvers.TableControlProperties;
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	
	/// <summary>
	/// Offered, as bgColor, in the GXabstract user mode or when the cell is not an abstract layout
	/// control.
	/// </summary>
	internal sealed class HTMLTBLCELLbackgroundGXResolver : HTMLTBLCELLResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return TypedCompareFromContext(propertyBag, UserModeProperty, UserModeEnum.GXabstract) == 0 ||
				TypedCompare(propertyBag, IsAbstractLayoutControlProperty, false) == 0;
		}
		
		/// <summary>
		/// Lists IsAbstractLayoutControl so the applicability is re-evaluated when that property
		/// changes.
		/// </summary>
		static string[] m_dependencies = new string[] { IsAbstractLayoutControlProperty };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
