/*
 * Deserializes model definitions through the serializer's base reader and raises an event after it
 * reads each model, generator, data store, language or user-interface definition. Each override
 * calls the base read, passes the returned object to its handlers, then returns that same object.
 * Changes a handler makes therefore remain in the result. Read is the entry point, so handlers
 * must be attached before it is called or they miss every notification.
 */
using System;
using System.Xml.Serialization;

#pragma warning disable 612, 618

namespace CaldaTro.Common.ModelParts
{
	internal class ModelDefinitionsReader : ModelDefinitionsSerializer.BaseReader
	{
		/// <summary>
		/// Handlers receive the instance the base method built, and the same instance is returned
		/// to the caller.
		/// </summary>
		protected override ModelDefinitions Read7_ModelDefinitions(bool isNullable, bool checkType)
		{
			ModelDefinitions result = base.Read7_ModelDefinitions(isNullable, checkType);
			if (ModelDefinitionsDeserialized != null)
			{
				ModelDefinitionsDeserialized(result);
			}
			return result;
		}

		protected override GeneratorDefinition Read6_GeneratorDefinition(bool isNullable, bool checkType)
		{
			GeneratorDefinition result = base.Read6_GeneratorDefinition(isNullable, checkType);
			if (GeneratorDefinitionDeserialized != null)
			{
				GeneratorDefinitionDeserialized(result);
			}
			return result;
		}

		protected override DataStoreDefinition Read5_DataStoreDefinition(bool isNullable, bool checkType)
		{
			DataStoreDefinition result = base.Read5_DataStoreDefinition(isNullable, checkType);
			if (DataStoreDefinitionDeserialized != null)
			{
				DataStoreDefinitionDeserialized(result);
			}
			return result;
		}

		protected override LanguageDefinition Read4_LanguageDefinition(bool isNullable, bool checkType)
		{
			LanguageDefinition result = base.Read4_LanguageDefinition(isNullable, checkType);
			if (LanguageDefinitionDeserialized != null)
			{
				LanguageDefinitionDeserialized(result);
			}
			return result;
		}

		protected override UserInterfaceDefinition Read3_UserInterfaceDefinition(bool isNullable, bool checkType)
		{
			UserInterfaceDefinition result = base.Read3_UserInterfaceDefinition(isNullable, checkType);
			if (UserInterfaceDefinitionDeserialized != null)
			{
				UserInterfaceDefinitionDeserialized(result);
			}
			return result;
		}

		/// <summary>
		/// Starts the read at Read8_ModelDefinitions and casts the result; a root that is not a
		/// ModelDefinitions throws InvalidCastException.
		/// </summary>
		internal ModelDefinitions Read()
		{
			return (ModelDefinitions)Read8_ModelDefinitions();
		}

		#region Events and definitions of EventHandler's

		/// <summary>
		/// Each event is tested for null before it is raised, so with no subscribers the read
		/// simply skips notification.
		/// </summary>
		public event ModelDefinitionsDeserializedHandler ModelDefinitionsDeserialized;
		public event GeneratorDefinitionDeserializedHandler GeneratorDefinitionDeserialized;
		public event DataStoreDefinitionDeserializedHandler DataStoreDefinitionDeserialized;
		public event LanguageDefinitionDeserializedHandler LanguageDefinitionDeserialized;
		public event UserInterfaceDefinitionDeserializedHandler UserInterfaceDefinitionDeserialized;

		#endregion
	}
}
