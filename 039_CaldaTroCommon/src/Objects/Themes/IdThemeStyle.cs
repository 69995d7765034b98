using System.Collections.Generic;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Objects.Themes
{
	/// <summary>
	/// A style for the element with one id: its rule selector is "#" and the name, nested under
	/// the parent's selector like a class style.
	/// </summary>
	public class IdThemeStyle : ThemeStyle
	{
		public IdThemeStyle(ThemeStylesPart part, ThemeStyle parent) : base(part, parent) { }

		public override string GetInternalType()
		{
			return ThemeStyle.HTML_ID_TYPE;
		}

		public override string GetStyleRuleName(List<string> labelClassReferences)
		{
			// A responsive variant uses its owner's selector.
			if (Parent != null && !string.IsNullOrEmpty(this.RuleId))
				return Parent.GetStyleRuleName(labelClassReferences);
			string styleRuleName = "#" + Name;
			if (Parent != null)
				styleRuleName = Parent.GetStyleRuleName(labelClassReferences) + " " + styleRuleName;
			return styleRuleName.Trim() + " ";
		}

		protected override ThemeStyle CreateStyleForRule(string ruleId)
		{
			IdThemeStyle item = new IdThemeStyle(this.Part, this);
			item.Name = this.Name;
			return item;
		}
	}
}
