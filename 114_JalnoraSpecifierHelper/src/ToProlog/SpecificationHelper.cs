/*
 * Builds a Prolog font term from a System.Drawing Font. Styles are listed in the fixed order bold,
 * italic, underline, strikeout, and the point size is rounded to an integer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Jalnora.Common.Helpers;

namespace Jalnora.Specifier.Helper.ToProlog
{
	public static class SpecificationHelper
	{
		/// <summary>
		/// font(Name, Points, [Styles]), e.g. font('MS Shell Dlg',8,[]) or
		/// font('Arial',10,[bold,italic]).
		/// </summary>
		public static string GetPrologDescriptor(Font font)
		{
			List<string> styles = new List<string>();
			if (font.Bold)
				styles.Add("bold");
			if (font.Italic)
				styles.Add("italic");
			if (font.Underline)
				styles.Add("underline");
			if (font.Strikeout)
				styles.Add("strikeout");
			// Math.Round rounds half to even, so 8.5 points becomes 8 and 9.5 becomes 10. A font
			// with no styles yields [].
			return string.Format(CultureInfo.InvariantCulture, "font({0},{1},[{2}])", PrologFormat.ToString(font.Name), (int)Math.Round(font.SizeInPoints), string.Join(",", styles.ToArray()));
		}
	}
}
