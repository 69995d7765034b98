/*
 * Holds a filter variable's name and definition, both set only when it is constructed. BasedOn
 * builds the definition from an attribute through a shared variables helper.
 */
using Jalnora.Patterns.WorkWithDevices;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class FilterVariable
	{
		public string Name { get; private set; }
		public string Definition { get; private set; }

		internal FilterVariable(string name, string definition)
		{
			Name = name;
			Definition = definition;
		}

		internal static FilterVariable BasedOn(string name, string attribute)
		{
			return new FilterVariable(name, CaldaTro.Common.Helpers.Variables.BasedOnAttribute(name, attribute));
		}
	}
}
