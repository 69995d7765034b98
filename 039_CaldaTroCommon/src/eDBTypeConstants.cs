/*
 * Holds database type constants and treats CHARACTER, VARCHAR and LONGVARCHAR as the string types
 * checked by IsString.
 */
using System;

namespace CaldaTro.Common
{
	public class eDBTypeConstants
	{
		public const int MAX_NUMERIC_LENGTH = 18;

		private static eDBType[] CHARACTER_TYPES = new eDBType[] { eDBType.CHARACTER, eDBType.VARCHAR, eDBType.LONGVARCHAR };

		public static bool IsString(eDBType dbtype)
		{
			return System.Linq.Enumerable.Contains<eDBType>(CHARACTER_TYPES, dbtype);
		}
	}
}
