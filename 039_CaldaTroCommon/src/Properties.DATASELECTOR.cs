/*
 * Holds string constants giving the key texts for a data selector's settings; DataSelector and
 * Parameters map to texts with an id prefix.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
        public class DATASELECTOR
        {
            public const string Description = "Description";
            public const string DataSelector = "idDataSelector";
            public const string Parameters = "idDataSelectorParms";
            public const string Name = "Name";
            public const string SdtTypes = "SdtTypes";
            public const string Signatures = "Signatures";
        }
    }
}
