using static CaldaTro.Resolvers.TableControlProperties;
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	
	internal sealed class HTMLTBLCOLbackgroundGXResolver : HTMLTBLCOLResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The bgColor rule: GXabstract user mode, or a control that is not an abstract layout
			// control.
			return TypedCompareFromContext(propertyBag, UserModeProperty, UserModeEnum.GXabstract) == 0 ||
				TypedCompare(propertyBag, IsAbstractLayoutControlProperty, false) == 0;
		}
		
		static string[] m_dependencies = new string[] { IsAbstractLayoutControlProperty };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
