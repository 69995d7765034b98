/*
 * Lets a property hold a data store chosen through its category, and turns text into such a
 * reference. DataStoreCategoryReference takes its name and id from the wrapped data store's
 * category and reports that category as its one entity reference. The converter offers the model's
 * data stores as standard values, and in a user-defined model it works on the environment's target
 * model instead. ConvertFrom reads a string, StringStorage or KMString and resolves it by id, then
 * name, then description. When nothing matches, it adds a new data store under that text and saves
 * the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(DataStoreCategoryReferenceTypeConverter))]
	public class DataStoreCategoryReference : ItemReference<GxDataStore>, IHasEntityReferences
	{
		/// <summary>
		/// The name and id come from the category of the wrapped definition, not from the data
		/// store itself, so m_Definition must be set before either is read.
		/// </summary>
		public override string Name
		{
			get { return m_Definition.DataStoreCategory.Name; }
		}

		public override int Identifier
		{
			get { return m_Definition.DataStoreCategory.Id; }
		}

		#region IHasEntityReferences Members

		/// <summary>
		/// Yields a single reference, of kind Other, to the category's key.
		/// </summary>
		public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			yield return new EntityReferenceTo(m_Definition.DataStoreCategory.Key, 1, ReferenceType.Other);
		}

		#endregion
	}

	public class DataStoreCategoryReferenceTypeConverter : ItemReferenceConverter<GxDataStore, DataStoreCategoryReference>
	{
		protected override IEnumerable<GxDataStore> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			KBModel model = PropertyContextHelper.GetModel(context);
			// A user-defined model is swapped for its environment's target model, and the data
			// stores are read from there; ConvertFrom makes the same switch.
			if (model.Type == Jalnora.Udm.Framework.ModelType.UserDefinedModel)
				model = model.Environment.TargetModel;
			return model.GetAs<GxModel>().DataStores;
		}
		
		/// <summary>
		/// Null input, or text that is null or empty after unwrapping, gives a null reference and
		/// leaves the model untouched.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            DataStoreCategoryReference reference = null;
            if (value != null)
            {
                Type valueType = value.GetType();
                string strValue;
                if(valueType == typeof (string))
                    strValue = (string) value;
                else
                {
                    // Any other source type throws GxException rather than returning null.
                    if(valueType == typeof (StringStorage))
                        strValue = ((StringStorage)value).Data;
                    else if(valueType == typeof(KMString))
                        strValue = ((KMString)value).Data;
                    else
                        throw new GxException(Messages.FormatMECanNotConvertValueForType(valueType));
                }

                if (!string.IsNullOrEmpty(strValue))
                {
                    int id;
                    GxDataStore definition = null;
                    // Numeric text such as "5" goes to the id lookup first. If that fails and
                    // category 5 exists, the text becomes the category's name, definition stays
                    // null, and a store under that name is created below. If no such category
                    // exists, the model's DataStore is used.
                    if (int.TryParse(strValue, out id))
                    {
                        if (!GetDefinitionFromIdentifier(context, id, ref definition))
                        {
                            KBModel model = PropertyContextHelper.GetModel(context);
                            DataStoreCategory category = DataStoreCategory.GetCategory(model, id);
                            if (category != null)
                                strValue = category.Name;
                            else
                            {
                                if (model.Type == Jalnora.Udm.Framework.ModelType.UserDefinedModel)
                                    model = model.Environment.TargetModel;
                                definition = model.GetAs<GxModel>().DataStore;
                            }
                        }
                    }
                    else
                    {
                        // Non-numeric text is tried as a name, then as a description.
                        if (!GetDefinitionFromName(context, strValue, ref definition))
                            GetDefinitionFromDescription(context, strValue, ref definition);
                    }
                    
                    // Reaching this point with no definition means conversion changes the model:
                    // it adds a data store named after the text, with the Object use kind, and
                    // saves the model.
                    if (definition == null)
                    {
                        KBModel model = PropertyContextHelper.GetModel(context);
                        if (model.Type == Jalnora.Udm.Framework.ModelType.UserDefinedModel)
                            model = model.Environment.TargetModel;

                        DataStoresPart dataStores = model.Parts[typeof(DataStoresPart).GUID] as DataStoresPart;
                        definition = dataStores.AddDataStore(strValue, GxDataStore.DataStoreCategoryUseKind.Object);

	                    model.Save();
                    }
					// A reference is built only for non-empty text, whether the definition was
					// found or created.
					reference = new DataStoreCategoryReference();
                    reference.Definition = definition;
                }
            }

            return reference;
        }
	}
}
