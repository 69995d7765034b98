using static CaldaTro.Resolvers.TableControlProperties;
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	
	internal sealed class HTMLTBLCOLbackgroundGXResolver : HTMLTBLCOLResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Requires Jalnora user mode, together with GXabstract mode or a non-abstract
			// control; this is stricter than the bgColor rule.
			return TypedCompareFromContext(propertyBag, UserModeProperty, UserModeEnum.Jalnora) == 0 &&
				(TypedCompareFromContext(propertyBag, UserModeProperty, UserModeEnum.GXabstract) == 0 ||
				TypedCompare(propertyBag, IsAbstractLayoutControlProperty, false) == 0);
		}
		
		static string[] m_dependencies = new string[] { IsAbstractLayoutControlProperty };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
