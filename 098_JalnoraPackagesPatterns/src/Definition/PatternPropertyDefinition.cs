using System.Xml;
using Jalnora.Common.Helpers.Cache;

namespace Jalnora.Packages.Patterns.Definition
{
	/// <summary>
	/// A property definition that the pattern definition file declares (pd:PropertyDefinition).
	/// </summary>
	public class PatternPropertyDefinition : PatternDefinitionItem
	{
		internal PatternPropertyDefinition(PatternDefinition definition, XmlElement element) : base(definition)
		{
			this.Name = StringCache.Get(element.GetAttribute("Name"));
		}

		public string Name { get; private set; }
	}
}
