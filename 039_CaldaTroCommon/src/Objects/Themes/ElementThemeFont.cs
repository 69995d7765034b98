/*
 * Describes a theme font element that is serialized under the KMW name "Font". Its constructor
 * ignores the given part, its descriptive properties return fixed text, and IsReadOnly is always
 * true.
 */
using System;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Objects.Themes
{
	[KmwElement(Name = "Font")]
	public class ElementThemeFont : IDescriptive
	{
		public ElementThemeFont(ThemeFontsPart part)
		{
		}

		public string Type
		{
			get
			{
				return "Type Name";
			}
		}

		public string Description
		{
			get
			{
				return "Description";
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return true;
			}
		}
	}
}
