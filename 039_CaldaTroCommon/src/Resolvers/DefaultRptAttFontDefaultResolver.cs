/*
 * Chooses PROP_RPT_ATT_FONT as the design-model font property read by the base resolver.
 */
namespace CaldaTro.Common.Resolvers
{
	public class DefaultRptAttFontDefaultResolver : DefaultRptLayoutFontDefaultResolver
	{
		protected override string FontPropertyName
		{
			get { return "PROP_RPT_ATT_FONT"; }
		}
	}
}
