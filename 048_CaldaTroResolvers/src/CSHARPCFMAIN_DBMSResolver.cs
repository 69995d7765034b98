/*
 * Hides MAIN_DBMS and gives it no default or dependencies. The CS_REORG resolver reads this
 * property and compares it with 12 and 17.
 */
using Jalnora.Common.Framework.Help;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFMAIN_DBMSResolver : CSHARPCFResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IDependentResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
