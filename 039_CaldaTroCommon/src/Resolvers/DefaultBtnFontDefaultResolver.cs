/*
 * Binds the base font resolver to the design model's PROP_BTN_FONT property.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class DefaultBtnFontDefaultResolver : DefaultFontDefaultResolver
	{
		public DefaultBtnFontDefaultResolver() : base ("PROP_BTN_FONT")
		{
		}
	}
}
