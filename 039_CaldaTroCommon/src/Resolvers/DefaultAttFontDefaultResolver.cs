/*
 * Binds the base font resolver to the design model's PROP_ATT_FONT property.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class DefaultAttFontDefaultResolver : DefaultFontDefaultResolver
	{
		public DefaultAttFontDefaultResolver() : base ("PROP_ATT_FONT")
		{
		}
	}
}
