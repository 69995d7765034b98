/*
 * Hides its property in UserMode "1" when IsExternalQuery is true, and shows it otherwise.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
	internal class ParametersResolver : ResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
            // A result of 0 from CompareFromContext means UserMode is "1". In any other mode the
            // property is always shown.
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                // external query return.
                bool isexternalquery = properties.GetPropertyValue<bool>("IsExternalQuery");
                if (isexternalquery)
                {
                    return false;
                }
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "IsExternalQuery" };
        }
	}
}
