/*
 * Represents a theme style that targets an HTML element selector built from tag, class, id and
 * pseudo-class parts. Renaming is turned off at construction. A change to ThemeStyleName is parsed
 * into the four parts, which are kept as values in the style's property bag. GetStyleRuleName puts
 * those parts back together and adds the parent's rule name in front, so nested element styles
 * produce descendant or compound CSS selectors.
 */
using System;
using System.Text;
using System.Windows.Forms.Design;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.UI.TypeEditors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Designer;
using Jalnora.Architecture.UI.Framework.Helpers;
using System.Collections.Generic;
using Jalnora.Common.Helpers.SD;


namespace CaldaTro.Common.Objects.Themes
{
	[KmwElement(Name = "Element", SerializeProperties = false)]
	public class ElementThemeStyle : ThemeStyle, IDescriptive
	{
		public ElementThemeStyle(ThemeStylesPart part, ThemeStyle parent)
			: base(part, parent, null)
		{
			CanRename = false;
			// Keeps the selector parts in step with the style name whenever the name changes.
			PropertyValueChanged += new PropertyValueChangedHandler(ElementThemeStyle_PropertyValueChanged);
		}

		void ElementThemeStyle_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			if(e.Name == "ThemeStyleName")
			{
				string elementWithClass = e.Value as string;

				StringBuilder tag, sb;
				StringBuilder cls = null, id = null, pseudoCls = null;
				sb = tag = new StringBuilder();

				// Each '.', '#' or first ':' starts a new part, and the characters after it go
				// there: 'a.menu:hover' gives tag a, class menu and pseudo-class hover. A second
				// '.' replaces the class collected so far, and a later ':' is appended to the
				// current part.
				for (int i = 0; i < elementWithClass.Length; i++)
				{
					char c = elementWithClass[i];

					if (c == '.')
						sb = cls = new StringBuilder();
					else if (c == '#')
						sb = id = new StringBuilder();
					else if (c == ':' && pseudoCls == null)
						sb = pseudoCls = new StringBuilder();
					else
						sb.Append(c);
				}

				// The tag is always overwritten, even with an empty string; the other parts change
				// only when present, so a class that was removed from the name keeps its previous
				// value.
				HtmlTag = tag.ToString();
				if (cls != null)
					HtmlClass = cls.ToString();
				if (id != null)
					HtmlId = id.ToString();
				if(pseudoCls != null)
					HtmlPseudoClass = pseudoCls.ToString();
			}
		}

		public override string GetInternalType()
		{
			return HTML_ELEMENT_TYPE;
		}

		protected override ThemeStyle CreateStyleForRule(string ruleId)
		{
			// The per-rule copy is a child of this style and carries its name and selector parts.
			return new ElementThemeStyle(Part, this)
			{
				Name = this.Name,
				HtmlClass = this.HtmlClass,
				HtmlId = this.HtmlId,
				HtmlPseudoClass = this.HtmlPseudoClass,				
				HtmlTag = this.HtmlTag	
			};
		}

		static class PropertyNames
		{
			internal static readonly string HtmlTag = "ThemeStyleHtmlTag";
			internal static readonly string HtmlClass = "ThemeStyleHtmlClass";
			internal static readonly string HtmlId = "ThemeStyleHtmlId";
			internal static readonly string HtmlPseudoClass = "ThemeStyleHtmlPseudoClass";
		}

		public string HtmlTag
		{
			get { return GetPropertyValue<string>(PropertyNames.HtmlTag); }
			set { SetPropertyValue(PropertyNames.HtmlTag, value); }
		}

		public string HtmlClass
		{
			get { return GetPropertyValue<string>(PropertyNames.HtmlClass); }
			set { SetPropertyValue(PropertyNames.HtmlClass, value); }
		}

		public string HtmlId
		{
			get { return GetPropertyValue<string>(PropertyNames.HtmlId); }
			set { SetPropertyValue(PropertyNames.HtmlId, value); }
		}

		public string HtmlPseudoClass
		{
			get { return GetPropertyValue<string>(PropertyNames.HtmlPseudoClass); }
			set { SetPropertyValue(PropertyNames.HtmlPseudoClass, value); }
		}

		public override string GetStyleRuleName(List<string> labelClassReferences)
		{
			// A rule copy has a RuleId and defers to its parent, so it reports the same selector
			// as its parent.
			if (Parent != null && !string.IsNullOrEmpty(RuleId))
				return Parent.GetStyleRuleName(labelClassReferences);

			string ret = "";
			if (!string.IsNullOrEmpty(HtmlTag))
				ret += HtmlTag.ToUpper();
			if (!string.IsNullOrEmpty(HtmlClass))
				ret += "." + HtmlClass;
			if (!string.IsNullOrEmpty(HtmlId))
				ret += "#" + HtmlId;
			if (!string.IsNullOrEmpty(HtmlPseudoClass))
				ret += ":" + HtmlPseudoClass;

			ThemeStyle parent = Parent;
			if (parent != null)
			{
				// A class-only part is joined to the parent's selector as a compound selector, and
				// anything else as a descendant: parent DIV with child .menu gives DIV.menu, and
				// with child a gives DIV A.
				if (ret.StartsWith("."))
					ret = parent.GetStyleRuleName(labelClassReferences) + ret;
				else
					ret = parent.GetStyleRuleName(labelClassReferences) + " " + ret;
			}
			// Trim removes the leading space left when the parent returns an empty name.
			return ret.Trim();
		}


		
		string IDescriptive.Type
		{
			get { return Messages.ElementThemeStyleDescriptiveType; }
		}

		string IDescriptive.Description
		{
			get { return Name; }
		}

		bool IDescriptive.IsReadOnly
		{
			// Read-only whenever the part's KBObject is read-only.
			get { return Part.KBObject.IsReadOnly; }
		}
		
	}	
}
