using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Helpers
{
	/// <summary>
	/// Reads names and source text back out of parser objects.
	/// </summary>
	public static class NameHelper
	{
		/// <summary>
		/// The name a node stands for: a word's text, a call's or command's name, an event's name;
		/// null for a node that has none.
		/// </summary>
		public static string GetName(IParserObjectBase obj)
		{
			if (obj == null)
				return null;
			if (obj is IParserWord)
				return ((IParserWord)obj).Text;
			if (obj is IParserFunction)
				return GetName(((IParserFunction)obj).Name);
			if (obj is IParserCommands)
				return GetName(((IParserCommands)obj).Name);
			if (obj is IParserCommandEvent)
				return GetName(((IParserCommandEvent)obj).EventName);
			return GetExpressionText(obj);
		}

		/// <summary>
		/// The node written back as source text, without surrounding blanks.
		/// </summary>
		public static string GetExpressionText(IParserObjectBase obj)
		{
			return GetExpressionText(obj, null);
		}

		public static string GetExpressionText(IParserObjectBase obj, IParserData validationdata)
		{
			if (obj == null)
				return null;
			string text = obj.SerializeToText(validationdata);
			return text == null ? null : text.Trim();
		}
	}
}
