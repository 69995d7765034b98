/*
 * Maps a spec-location part name to its part type: Events and Rules map directly, and Source maps
 * to the data-provider source for data providers or to the procedure part otherwise. Formula and
 * any other name give Guid.Empty.
 */
using System;
using CaldaTro.Common;

namespace CaldaTro.Common.Helpers
{
	public class PartHelper
	{
		public static Guid GetGuidFromSpecLocation(Guid objType, string partName)
		{
			switch (partName)
			{
				case "Formula":
					break;
				case "Events":
					return PartType.Events;
				case "Rules":
					return PartType.Rules;
				case "Source":
					if (objType != ObjClass.DataProvider) { return PartType.Procedure; }
					return PartType.DataProviderSource;
				default:
					break;
			}
			return Guid.Empty;
		}
	}
}
