using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A menu option has no shortcut until one is given (ShortcutKeys.None).
	/// </summary>
	public class ShortcutKeysDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = ShortcutKeys.None;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
