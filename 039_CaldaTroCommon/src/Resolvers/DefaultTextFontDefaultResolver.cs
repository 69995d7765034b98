/*
 * Binds the base font resolver to the design model's PROP_TEXT_FONT property.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class DefaultTextFontDefaultResolver : DefaultFontDefaultResolver
	{
		public DefaultTextFontDefaultResolver() : base ("PROP_TEXT_FONT")
		{
		}
	}
}
