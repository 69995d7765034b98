/*
 * Defaults an SD panel caption to the current Description value and declares Description as its
 * only dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class SDPanelCaptionDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = PropertyAccessor.GetValue(properties, "Description");
			return true;
		}

		public string[] GetDependencies()
		{
			return new string[] { "Description" };
		}
	}
}
