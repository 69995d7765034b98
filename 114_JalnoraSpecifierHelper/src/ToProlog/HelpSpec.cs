using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Specifier.Helper.Requests;

namespace Jalnora.Specifier.Helper.ToProlog
{
	/// <summary>
	/// Asserts the help text of an object, a help_i(Class, Id, Line, Text) fact per line; false
	/// when the object has no help or its help is empty.
	/// </summary>
	internal static class HelpSpec
	{
		const int LINE_MAX_LENGTH = 80;

		public static bool AssertHelp(KBObject kbObject)
		{
			HelpPart help = kbObject.Parts.Get<HelpPart>();
			if (help == null)
				return false;
			KeyValuePair<int, int> key = Interop.GetPrologObjectKey(kbObject.Key);
			int line = 0;
			foreach (string text in help.GetTextLines(LINE_MAX_LENGTH))
			{
				line++;
				Global.Prolog.Assert(string.Format("help_i({0},{1},{2},{3})", key.Key, key.Value, line, PrologFormat.ToString(text ?? string.Empty)));
			}
			return line > 0;
		}
	}
}
