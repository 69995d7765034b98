/*
 * Lets a property hold a reference to a data store category of the model. The reference takes its
 * name, identifier and entity key from the category of the data store it wraps. The converter
 * offers every data store of the model as a standard value and turns text into a reference. When
 * the text matches nothing, the converter adds a data store with that name and saves the model.
 * The default resolver supplies a reference to the model's current data store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Helpers;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	[TypeConverter(typeof(WFGXDataStoreCategoryReferenceTypeConverter))]
	public class WFGXDataStoreCategoryReference : ItemReference<GxDataStore>, IHasEntityReferences
	{
        public WFGXDataStoreCategoryReference()
        {
        }

		public WFGXDataStoreCategoryReference(GxDataStore definition)
		{
			this.Definition = definition;
		}

		/// <summary>
		/// Name and Identifier are read through the wrapped data store's category, so Definition
		/// must be set before either is read.
		/// </summary>
		public override string Name
		{
			get { return m_Definition.DataStoreCategory.Name; }
		}

		public override int Identifier
		{
			get { return m_Definition.DataStoreCategory.Id; }
		}

		public IEnumerable<Jalnora.Udm.Framework.References.EntityReferenceTo> GetReferences(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Yields exactly one strong reference to the category's key, tagged with the Source
			// reference type.
			yield return new Jalnora.Udm.Framework.References.EntityReferenceTo(m_Definition.DataStoreCategory.Key, (int) CustomPropertyReferenceTypes.Source, Jalnora.Udm.Framework.References.ReferenceType.Strong);
		}
	}

	public class WFGXDataStoreCategoryReferenceTypeConverter : ItemReferenceConverter<GxDataStore, WFGXDataStoreCategoryReference>
	{
		protected override IEnumerable<GxDataStore> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			KBModel model = PropertyContextHelper.GetModel(context);

			if (model != null)
			{
                // Every data store of the model is offered, with no filtering; a null model yields
                // no values.
                foreach (GxDataStore ds in model.GetAs<GxModel>().DataStores)
                    yield return ds;
			}
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			WFGXDataStoreCategoryReference def = null;

			if (value != null)
			{
				Type type = value.GetType();

				string compare;

				// Only these exact runtime types are accepted, because the check compares types
				// for equality; derived types and any other type throw a GxException.
				if (type == typeof(string))
					compare = (string)value;
				else if (type == typeof(StringStorage))
					compare = ((StringStorage)value).Data;
				else if (type == typeof(KMString))
					compare = ((KMString)value).Data;
				else
					throw new GxException(Architecture.Common.Resources.Messages.FormatMECanNotConvertValueForType(type));

				// Null or empty text returns a null reference rather than an error.
				if (!string.IsNullOrEmpty(compare))
				{
					int id;
					GxDataStore definition = null;

					// A numeric string is looked up only by identifier, never by name; other text
					// tries name, then description. For example, "7" searches only for id 7 and,
					// if that fails, a data store literally named "7" is created.
					if (int.TryParse(compare, out id) ? !GetDefinitionFromIdentifier(context, id, ref definition) : 
						(!GetDefinitionFromName(context, compare, ref definition) &&
						!GetDefinitionFromDescription(context, compare, ref definition)))
					{
						KBModel model = PropertyContextHelper.GetModel(context);

						// For a target-specific model, the new data store goes into the
						// environment's target model instead.
						if (model.Type == Jalnora.Udm.Framework.ModelType.TargetSpecificModel)
							model = model.Environment.TargetModel;

                        CaldaTro.Common.ModelParts.DataStoresPart part = model.Parts[typeof(CaldaTro.Common.ModelParts.DataStoresPart).GUID] as CaldaTro.Common.ModelParts.DataStoresPart;

                        // The model is saved right after the add, and the data store is then
                        // fetched back by name to become the definition.
                        part.AddDataStore(compare, 0);
						model.Save();
						definition = part.GetDataStore(compare);
					}

					def = new WFGXDataStoreCategoryReference();
					def.Definition = definition;
				}
			}

			return def;
		}
	}

	public class WFGXDataStoreDefaultResolver : IDefaultResolver
	{

		/// <summary>
		/// Shared empty array, meaning the default depends on no other properties.
		/// </summary>
		static readonly string[] s_Dependencies = new string[0];

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
            
			value = null;
			PropertyManager manager = properties as PropertyManager;

			if (manager != null)
			{
				KBModel model = manager.Owner as KBModel;

				if (model != null)
                {
                    GxDataStore ds = model.GetAs<GxModel>().DataStore;
					value = new WFGXDataStoreCategoryReference(ds);
                }
			}
            
			// Returns true even when the bag has no KBModel owner, in which case the default value
			// is null.
			return true;
		}

		public string[] GetDependencies()
		{
			return s_Dependencies;
		}
    }


}
