/*
 * In UserMode "1", hides its property for external queries and for Types other than pivottable,
 * table or default. For those three Types it shows the property only while Paging is on. Outside
 * that mode it is always visible.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Common;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
	internal class PageSizeResolver : ResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if(CompareFromContext(properties,"UserMode","1")==0)
			{
                // external query return.
                bool isexternalquery = properties.GetPropertyValue<bool>("IsExternalQuery");
                if (isexternalquery)
                {
                    return false;
                }


                string type = properties.GetPropertyValue<string>("Type");

                bool paging = properties.GetPropertyValue<bool>("Paging");


                // Compared lowercased. Example: Type "Table" with Paging false hides it, Paging
                // true shows it, and Type "Chart" hides it whatever Paging is.
                if (type.ToString().ToLower() == "pivottable" || type.ToString().ToLower() == "table" || type.ToString().ToLower() == "default")
                    return paging;
                else
                    return false;
			}
			return true;
		}

        public string[] GetDependencies()
        {
            return new string[] { "Type", "Paging", "IsExternalQuery" };
        }
    }
}
