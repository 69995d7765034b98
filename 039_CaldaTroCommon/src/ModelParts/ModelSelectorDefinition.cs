/*
 * Serializable definition entries listed by ModelDefinitions. A shared base holds an integer
 * identifier, a constant and a friendly name. Four subclasses cover user interfaces, languages,
 * data stores and generators, and add icons, property objects and definition-file names. A
 * generator refers to its language, user interface and data stores by string.
 */
using System;

namespace CaldaTro.Common.ModelParts
{
	[Serializable]
	public class ModelSelectorDefinition
	{
		public int Identifier { get; set; }
		public string Constant { get; set; }
		public string FriendlyName { get; set; }
	}

	[Serializable]
	public class UserInterfaceDefinition : ModelSelectorDefinition
	{
	}

	[Serializable]
	public class LanguageDefinition : ModelSelectorDefinition
	{
		public string Icon { get; set; }
	}

	[Serializable]
	public class DataStoreDefinition : ModelSelectorDefinition
	{
		public string Icon { get; set; }
		public string PropertyObject { get; set; }
		public string PropertyDefinitionFile { get; set; }
		public string DataViewPropertyObject { get; set; }
		public string DataViewPropertyDefinitionFile { get; set; }
		public string DataViewIndexPropertyObject { get; set; }
		public string DataViewIndexPropertyDefinitionFile { get; set; }
	}

	[Serializable]
	public class GeneratorDefinition : ModelSelectorDefinition
	{
		public string PropertyObject { get; set; }
		public string PropertyDefinitionFile { get; set; }
		public string Language { get; set; }
		public string UserInterface { get; set; }
		public string FormClass { get; set; }

		/// <summary>
		/// Each string in this array is written as a DataStore element inside the array's wrapper
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem(ElementName = "DataStore")]
		public string[] DataStores { get; set; }
	}
}
