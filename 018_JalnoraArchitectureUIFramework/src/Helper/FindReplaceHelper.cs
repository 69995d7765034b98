/*
 * Tests one string against find options and returns false for null input or an unhandled search
 * type.
 */
using Jalnora.Architecture.UI.Framework.Services;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public abstract class FindReplaceHelper
	{
		public static bool MatchText(string text, IFindReplaceOptions options)
		{
			if (options == null || text == null || options.FindText == null)
				return false;

			switch (options.SearchType)
			{
				case FindReplaceSearchType.Normal:
					// With MatchWholeWord set, the whole text must equal the find text. Without
					// MatchCase, "Order" matches "order" but not "orders"; with MatchWholeWord
					// cleared, "orders" would also match.
					string findText = options.FindText;
					if (!options.MatchCase)
					{
						text = text.ToLower();
						findText = findText.ToLower();
					}
					if (options.MatchWholeWord)
						return text.Equals(findText);
					else
						return text.Contains(findText); ;
				// Here FindText is used as the regular-expression pattern itself.
				case FindReplaceSearchType.RegularExpression:
					if (options.MatchCase)
						return Regex.Match(text, options.FindText).Success;
					else
						return Regex.Match(text, options.FindText, RegexOptions.IgnoreCase).Success; ;
			}

			return false;
		}
	}
}
