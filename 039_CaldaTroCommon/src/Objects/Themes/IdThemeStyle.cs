namespace CaldaTro.Common.Objects.Themes
{
	using System.Collections.Generic;
	using CaldaTro.Common.Parts;
	using CaldaTro.Common.Resources;
	using Jalnora.Common.Properties;

	/// <summary>
	/// A style for the element with an HTML id: its rule selector is "#" and the name.
	/// </summary>
	public class IdThemeStyle : ThemeStyle, IDescriptive
	{
		public IdThemeStyle(ThemeStylesPart part, ThemeStyle parent) : base(part, parent) { }

		public override string GetInternalType()
		{
			return ThemeStyle.HTML_ID_TYPE;
		}

		public override string GetStyleRuleName(List<string> labelClassReferences)
		{
			// Like a class style: a responsive variant uses its owner's selector, and a nested
			// style becomes a descendant selector.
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

		string IDescriptive.Type
		{
			get { return Messages.IdThemeStyleDescriptiveType; }
		}

		string IDescriptive.Description
		{
			get { return Name; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return Part.KBObject.IsReadOnly; }
		}
	}
}
