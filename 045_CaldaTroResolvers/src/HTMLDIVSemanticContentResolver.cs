/*
 * Offers the HTMLDIV SemanticContent property as a choice from a fixed table that pairs HTML tag
 * names with display names, defaulting to "div". Every bag gets the full table, and conversion
 * between names and values looks up the same table through the base class helpers.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;

	using Jalnora.Common.Properties;

	internal sealed class HTMLDIVSemanticContentResolver : HTMLDIVResourceResolverBase,
		IDefaultResolver,
		IValuesResolver
	{
        
		/// <summary>
		/// Each item pairs the stored value, an HTML element tag, with the name shown to the user.
		/// "div" is labelled General and is the default.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
															 new ValuesItem("header", "Header"), //Header
															 new ValuesItem("h1", "Subtitle1"), //Subtitle1
															 new ValuesItem("h2", "Subtitle2"), //Subtitle2
															 new ValuesItem("h3", "Subtitle3"), //Subtitle3
															 new ValuesItem("h4", "Subtitle4"), //Subtitle4
															 new ValuesItem("h5", "Subtitle5"), //Subtitle5
															 new ValuesItem("h6", "Subtitle6"), //Subtitle6
															 new ValuesItem("section", "Section"), //Section.
															 new ValuesItem("main", "Main"), //Main.
															 new ValuesItem("footer", "Footer"), //Footer
															 new ValuesItem("div", "General"), //General
                                                             new ValuesItem("address", "Address"), //Address
                                                             new ValuesItem("nav", "Navigation menu"), //Navigation menu
                                                             new ValuesItem("article", "Reference container"), //Reference container
															 new ValuesItem("aside", "Related") //Related
														 };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "div";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}


		/// <summary>
		/// Looks up m_values through the base GetValue. For the item ("nav", "Navigation menu"),
		/// the name is "Navigation menu" and the value is "nav"; GetNameFromValue works the other
		/// way over the same table.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
			
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
