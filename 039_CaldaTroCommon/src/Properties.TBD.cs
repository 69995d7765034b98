/*
 * Holds the TBD property key strings as constants; Description and Name match the strings of TBL's
 * keys of those names, while the other four begin with "TBD".
 */
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TBD
		{
			public const string Description = "Description";
			public const string Name = "Name";
			public const string Object = "TBDExistingObject";
			public const string IsExternalProgram = "TBDIsExternalProgram";
			public const string Namespace = "TBDObjNamespace";
			public const string Type = "TBDObjType";
		}
	}
}
