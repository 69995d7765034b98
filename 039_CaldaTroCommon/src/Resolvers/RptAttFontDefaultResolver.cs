/*
 * Chooses PROP_RPT_ATT_FONT as the model font property read by the layout font resolver.
 */
namespace CaldaTro.Common.Resolvers
{
	public class RptAttFontDefaultResolver : RptLayoutFontDefaultResolver
	{
		protected override string FontPropertyName
		{
			get { return "PROP_RPT_ATT_FONT"; }
		}
	}
}
