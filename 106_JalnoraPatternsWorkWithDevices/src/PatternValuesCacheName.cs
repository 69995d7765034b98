/*
 * String constants, each equal to its own name, for keys such as column count, layout
 * configurations and panel variables.
 */
namespace Jalnora.Patterns.WorkWithDevices
{
	public class PatternValuesCacheName
	{
		public const string ColumnCount = "ColumnCount";
		public const string BaseControlProperties = "BaseControlProperties";

		public const string CollectLayoutConfigurations = "CollectLayoutConfigurations";
	    public const string VariablesForPanel = "VariablesForPanel";
	}
}
