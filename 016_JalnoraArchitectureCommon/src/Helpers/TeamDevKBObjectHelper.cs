/*
 * Static wrappers that compute a KB object's checksum through Checksum.LoadString and extract one
 * or many KBObject instances from any object through CollectionHelper<KBObject>.
 */
using Jalnora.Architecture.Common.Objects;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Helpers
{
	public class TeamDevKBObjectHelper
	{
		public static string GetChecksum(KBObject obj)
		{
			return Checksum.LoadString(obj);
		}

		public static IEnumerable<KBObject> TryGetKBObjectsFrom(object obj)
		{
			return CollectionHelper<KBObject>.TryGetObjectsFrom(obj);
		}

		public static KBObject TryGetKBObjectFrom(object obj)
		{
			return CollectionHelper<KBObject>.TryGetObjectFrom(obj);
		}
	}
}
