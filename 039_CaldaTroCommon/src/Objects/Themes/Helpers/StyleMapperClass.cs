/*
 * Simple data holders for style mappings: a named class carries a list of name/value property
 * pairs, and that list starts empty so callers can add to it without a null check.
 */
using System.Collections.Generic;

namespace CaldaTro.Common.Objects.Themes.Helpers
{
	public class StyleMapperClass
	{
		public string Name { get; set; }
		public List<StyleMapperProperty> Properties { get; set; }
		public StyleMapperClass()
		{
			Properties = new List<StyleMapperProperty>();
		}
	}

	public class StyleMapperProperty
	{
		public string Name { get; set; }

		public string Value { get; set; }
		public StyleMapperProperty() { }
		public StyleMapperProperty(string name, string value)
		{
			Name = name;
			Value = value;
		}
	}
}
