/*
 * Fills a toolbar combo list with the names of the installed font families, each name serving as
 * both value and display text. Cloning builds a new list from the system fonts and then copies
 * this tool's settings onto it.
 */
using System.Drawing;
using System.Drawing.Text;
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// A list command that offers the installed font families by name.
	/// </summary>
	public class FontList : ComboList
	{
		public FontList(string key, CommandKey cmdKey) : base(key, cmdKey)
		{
			using (InstalledFontCollection fonts = new InstalledFontCollection())
			{
				foreach (FontFamily family in fonts.Families)
					this.ValueList.ValueListItems.Add(family.Name, family.Name);
			}
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			FontList tool = new FontList(Key, CommandKey);
			tool.InitializeFrom(this, cloneNewInstance);
			return tool;
		}
	}
}
