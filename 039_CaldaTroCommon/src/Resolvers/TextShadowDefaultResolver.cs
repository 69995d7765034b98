/*
 * Reports an empty string as the text shadow default for every property bag, always succeeds and
 * declares no dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Common.Resolvers
{
	public class TextShadowDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
