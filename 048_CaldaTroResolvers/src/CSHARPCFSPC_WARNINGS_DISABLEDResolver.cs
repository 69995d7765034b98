/*
 * Defaults the disabled warnings to one space-separated string of three codes: spc0096, spc0107
 * and spc0142. The setting lists no dependencies.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFSPC_WARNINGS_DISABLEDResolver : CSHARPCFResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "spc0096 spc0107 spc0142";
			return true;
		}

        public string[] GetDependencies()
        {
            return null;
        }
	}
}
