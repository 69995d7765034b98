/*
 * When IsRubyGenerator reports true for the bag, hides its property and supplies a default.
 * Otherwise the property is visible.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
	internal partial class EncryptDataResolver : IVisibleResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
            return !IsRubyGenerator(properties);
		}

		public string[] GetDependencies()
		{
			return null;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
            // For that generator the default "false" is reported as provided. Otherwise "true" is
            // assigned but the method returns false.
            if (IsRubyGenerator(properties))
			{
				value = "false";
				return true;
			}
			else
			{
				value = "true";
				return false;
			}
		}
	}
}
