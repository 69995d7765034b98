/*
 * Provides two selector types for picking a data-store definition, each paired with a type
 * converter that lists the standard values and turns an identifier, a name or a description back
 * into a definition. DbmsCustomTypeConverter narrows the list to the data stores that
 * ModelDefinitionsManager reports for the user-interface type and generated language set on the
 * object being edited. DbmsCustomAllTypeConverter lists what
 * ModelDefinitionsManager.GetDataStores(true) returns, with no dependency on the object. Both
 * converters resolve identifiers and names the same way, and both treat a description as a name.
 */
using System.ComponentModel;
using CaldaTro.Common.ModelParts;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(DbmsCustomTypeConverter))]
	public class DbmsCustomType : ModelSelector<DataStoreDefinition>
	{
	}

	[TypeConverter(typeof(DbmsCustomAllTypeConverter))]
	public class DbmsCustomAllType : ModelSelector<DataStoreDefinition>
	{
	}

	public class DbmsCustomTypeConverter : ModelSelectorConverter<DataStoreDefinition, DbmsCustomType>
	{
		/// <summary>
		/// Reads the edited object's "idReorgUserInterface" and "idReorgGeneratedLanguage"
		/// properties and passes both definitions to the lookup. It returns null when the context
		/// instance has no properties object.
		/// </summary>
		protected override IEnumerable<DataStoreDefinition> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			PropertiesObject po = PropertiesObject.GetFrom(context.Instance);
			if (po == null)
				return null;

			UserInterfaceType uit = po.GetPropertyValue<UserInterfaceType>("idReorgUserInterface");
			GeneratedLanguage language = po.GetPropertyValue<GeneratedLanguage>("idReorgGeneratedLanguage");

			// The data-store lookup needs both definitions, so a missing one yields null rather
			// than a partial query.
			if (uit == null || language == null)
				return null;

			return ModelDefinitionsManager.GetDataStoresFor(uit.Definition, language.Definition);
		}

		/// <summary>
		/// Assigns the ref argument only when a definition is found. On a miss it returns false and
		/// leaves the caller's value unchanged.
		/// </summary>
		protected override bool GetDefinitionFromIdentifier(ITypeDescriptorContext context, int identifier, ref DataStoreDefinition definition)
		{
			DataStoreDefinition kbpd = ModelDefinitionsManager.GetDataStoreDefinition(identifier);

			if (kbpd != null)
			{
				definition = kbpd;
				return true;
			}

			return false;
		}

		protected override bool GetDefinitionFromName(ITypeDescriptorContext context, string name, ref DataStoreDefinition definition)
		{
			DataStoreDefinition kbpd = ModelDefinitionsManager.GetDataStoreFromName(name);

			if (kbpd != null)
			{
				definition = kbpd;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Descriptions are resolved by name lookup, so a display text resolves only if it equals a
		/// data-store name.
		/// </summary>
		protected override bool GetDefinitionFromDescription(ITypeDescriptorContext context, string description, ref DataStoreDefinition definition)
		{
			return GetDefinitionFromName(context, description, ref definition);
		}
	}

	public class DbmsCustomAllTypeConverter : ModelSelectorConverter<DataStoreDefinition, DbmsCustomAllType>
	{
		protected override IEnumerable<DataStoreDefinition> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			return ModelDefinitionsManager.GetDataStores(true);
		}

		/// <summary>
		/// Resolves exactly as the restricted converter does, so both selectors accept the same
		/// identifiers even though their standard lists differ.
		/// </summary>
		protected override bool GetDefinitionFromIdentifier(ITypeDescriptorContext context, int identifier, ref DataStoreDefinition definition)
		{
			DataStoreDefinition kbpd = ModelDefinitionsManager.GetDataStoreDefinition(identifier);

			if (kbpd != null)
			{
				definition = kbpd;
				return true;
			}

			return false;
		}

		protected override bool GetDefinitionFromName(ITypeDescriptorContext context, string name, ref DataStoreDefinition definition)
		{
			DataStoreDefinition kbpd = ModelDefinitionsManager.GetDataStoreFromName(name);

			if (kbpd != null)
			{
				definition = kbpd;
				return true;
			}

			return false;
		}

		protected override bool GetDefinitionFromDescription(ITypeDescriptorContext context, string description, ref DataStoreDefinition definition)
		{
			return GetDefinitionFromName(context, description, ref definition);
		}
	}

}
