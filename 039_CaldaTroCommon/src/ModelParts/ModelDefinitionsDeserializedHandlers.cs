namespace CaldaTro.Common.ModelParts
{
	/// <summary>
	/// Raised by ModelDefinitionsReader for each definition as soon as it has been read.
	/// </summary>
	public delegate void ModelDefinitionsDeserializedHandler(ModelDefinitions modelDefinitions);
	public delegate void GeneratorDefinitionDeserializedHandler(GeneratorDefinition generatorDefinition);
	public delegate void DataStoreDefinitionDeserializedHandler(DataStoreDefinition dataStoreDefinition);
	public delegate void LanguageDefinitionDeserializedHandler(LanguageDefinition languageDefinition);
	public delegate void UserInterfaceDefinitionDeserializedHandler(UserInterfaceDefinition userInterfaceDefinition);
}
