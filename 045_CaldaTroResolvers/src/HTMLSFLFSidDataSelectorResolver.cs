/*
 * Resolver that applies its property only when GxObjClass is not WebMainPanel and UserMode
 * compares equal to NonManaged. GxObjClass, read directly from the bag, is its listed dependency.
 */
using Jalnora.Common.Framework.Information;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Framework.RuleEditor;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using System;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSidDataSelectorResolver : HTMLSFLFSResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "GxObjClass" };

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Same test as the data selector parameters resolver: a WebMainPanel object is
            // excluded in either user mode.
            if (this.TypedCompare(propertyBag, "GxObjClass", (int)Enum.GXObjectClass.WebMainPanel) != 0 && 
                this.TypedCompareFromContext(propertyBag, "UserMode",
                (int)Enum.StyleNameBehaviour.NonManaged) == 0)
                return true;
            return false;
        }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
