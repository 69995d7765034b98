/*
 * Static helpers that turn a PatternInstancePart into a byte array and back by delegating to the
 * part's own GetBytes and SetBytes.
 */
using System.Text;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.Patterns.Objects
{
	public class PatternInstancePartSerializer
	{
		public static byte[] SerializeData(PatternInstancePart patternPart)
		{
            return patternPart.GetBytes();
		}

		public static void DeserializeData(PatternInstancePart patternPart, byte[] data)
		{
		    patternPart.SetBytes(data);
		}
	}
}
