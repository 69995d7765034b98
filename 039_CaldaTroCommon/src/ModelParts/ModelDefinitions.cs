/*
 * XML-serializable root that holds a model's definitions as four public arrays: user interfaces,
 * languages, data stores and generators. The element types of these arrays are declared in
 * ModelSelectorDefinition.cs.
 */
using System;
using System.Xml.Serialization;

namespace CaldaTro.Common.ModelParts
{
	[Serializable]
	[XmlRoot]
	public class ModelDefinitions
	{
		UserInterfaceDefinition[] m_UserInterfaces;
		LanguageDefinition[] m_Languages;
		DataStoreDefinition[] m_DataStores;
		GeneratorDefinition[] m_Generators;

		public UserInterfaceDefinition[] UserInterfaces
		{
			get { return m_UserInterfaces; }
			set { m_UserInterfaces = value; }
		}

		public LanguageDefinition[] Languages
		{
			get { return m_Languages; }
			set { m_Languages = value; }
		}

		public DataStoreDefinition[] DataStores
		{
			get { return m_DataStores; }
			set { m_DataStores = value; }
		}

		public GeneratorDefinition[] Generators
		{
			get { return m_Generators; }
			set { m_Generators = value; }
		}
	}
}
