/*
 * Converts ElderenType property values for the property grid. The standard values come from
 * DataTypeProvider for the current model and the owning object's type, are filtered by the
 * property's spec descriptor, and are exclusive. ConvertFrom resolves an AttCustomType in one of
 * three ways: by name from a string, by name from a "prefix:name" KMString, or from serialized XML
 * in a StringStorage. It then wraps the result with ElderenType.Create. ConvertTo produces those
 * same three forms, so a StringStorage written here reads back through ConvertFrom.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.Types;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Resources;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.Common.CustomTypes
{
	public class ElderenTypeConverter : TypeConverter
	{
		/// <summary>
		/// Separates a category prefix from the type description in the KMString form, e.g.
		/// "p:Name".
		/// </summary>
		public const char PREFIX_SEPARATOR = ':';

		public override bool GetPropertiesSupported(ITypeDescriptorContext context) { return true; }

		/// <summary>
		/// The attributes filter is ignored; passing false lets a custom type descriptor on the
		/// value supply the expandable sub-properties.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, System.Attribute[] attributes)
		{
			return TypeDescriptor.GetProperties(value, false);
		} 

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList lst = new ArrayList();
			// This is non-null only when the grid property is a PropertySpecDescriptor; otherwise
			// the list stays empty.
			PropertyManager.PropertySpecDescriptor specDescriptor = GetSpecDescriptor(context);

			if (context != null && context.Instance != null && specDescriptor != null)
			{
				// Any failure is logged, and the types gathered before it are still returned.
				try
				{
					PropertiesObject pob = PropertiesObject.GetFrom(context.Instance);

					if (pob != null)
					{
						KBModel model = PropertyContextHelper.GetModel(context);

						var dts = DataTypeProvider.GetProvider(model).GetTypes(model, pob.GetType());

						if (dts != null)
						{
							ElderenType gxType;

							foreach (var dt in dts)
							{
								gxType = DataTypeProvider.CreateElderenType(pob, dt);

								// Types the property spec rejects are dropped from the list.
								if (specDescriptor.IsValidValue(gxType))
									lst.Add(gxType);
							}
						}
					}
				}
				catch (Exception e)
				{ 
					ExceptionManager.LogException(e); 
				}
			}

			return new TypeConverter.StandardValuesCollection(lst);
		}
        
		/// <summary>
		/// Marking the list exclusive makes the grid offer only these values instead of free text.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
		
		/// <summary>
		/// These three source types are exactly the ones ConvertFrom has branches for.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string)
				|| sourceType == typeof(StringStorage)
				|| sourceType == typeof(KMString);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string)
				|| destinationType == typeof(StringStorage)
				|| destinationType == typeof(KMString);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// A null value returns null without error; a non-null value that resolves to nothing
			// ends in GxException below.
			object v = null;

			if (value != null)
			{
				try
				{
					PropertiesObject propObject = null;

					// Without an instance, propObject stays null and the lookups use
					// ObjectBaseTypeValue.All.
					if (context != null && context.Instance != null)
					{
						propObject = PropertiesObject.GetFrom(context.Instance);
					}

					AttCustomType attType = null;
					Type t = value.GetType();

					if (t == typeof(string))
					{
						KBModel model = PropertyContextHelper.GetModel(context);

						if (model == null)
						{
							// Falls back to ContextWebProp when the property context yields no
							// model.
							model = ContextWebProp.GetModel(context);
						}

						var text = value.ToString();
						var baseType = (propObject == null) ? ObjectBaseTypeValue.All : DataTypeProvider.GetBaseType(propObject.GetType());
						attType = DataTypeProvider.GetProvider(model).GetTypeByCategory_Name(baseType, text, model);
					}
                    else if (t == typeof(KMString))
					{
                        var text = value.ToString();
                        // Only exactly two parts use the prefix. "p:Name" looks up "Name" under
                        // p's category base type, if that category exists. Text with no separator,
                        // or with several, such as "a:b:c", is looked up whole.
                        var split = text.Split(PREFIX_SEPARATOR);
                        var baseType = (propObject == null) ? ObjectBaseTypeValue.All : DataTypeProvider.GetBaseType(propObject.GetType());

                        if (split.Length == 2)
                        {
                            text = split[1];
                            var category = ElderenType.GetCategory(split[0]);
                            if (category != null)
                            {
                                baseType = category.BaseType;
                            }
                        }

						KBModel model = PropertyContextHelper.GetModel(context);

						if (model == null)
						{
							model = ContextWebProp.GetModel(context);
						}

						// A case-insensitive "Bitmap" under the Basic base type is replaced by the
						// provider's standard BITMAP description before the lookup.
						if (baseType == ObjectBaseTypeValue.Basic && string.Compare(text, "Bitmap", true) == 0)
						{
							text = DataTypeProvider.GetProvider(model).GetStandardTypeDescription(eDBType.BITMAP);
						}

						attType = DataTypeProvider.GetProvider(model).GetTypeByCategory_Name(baseType, text, model);

                        // Fallbacks for names the provider lookup did not resolve.
                        if (attType == null && t == typeof(KMString))
                        {
                            if (string.Compare(text, "Bitmap", true) == 0)
                            {
                                // "Bitmap" maps directly to the BITMAP type, whatever the base
                                // type is.
                                attType = DataTypeProvider.GetTypeByType(eDBType.BITMAP);
                            }
                            else if (text.Contains("."))
                            {
                                Module module;
                                text = Helpers.StructureHelper.GetTypeFromText(model, text, out module);
                                if (text.Contains("."))
                                {
                                    // The segment before the first dot is taken as the SDT name,
                                    // within the module resolved above if there is one.
                                    string sdtName = text.Substring(0, text.IndexOf("."));
                                    var sdt = SDT.Get(model, module == null ? new QualifiedName(sdtName) : new QualifiedName(module, sdtName));
                                    // The rewrite only happens when the SDT found has a Name that
                                    // differs from the typed segment in an ordinal-case,
                                    // culture-aware comparison.
                                    if (sdt != null && string.Compare(sdtName, sdt.Name, StringComparison.CurrentCulture) != 0)
                                    {
                                        // Example with typed name "A" and found name "B". If the
                                        // root is a collection with a default idCollectionItemName
                                        // N, then "A.AItem.X" becomes "B.N.X". Otherwise itemId is
                                        // "A", so "A.X" becomes "B.X". If the text is shorter than
                                        // itemId, Substring throws; the catch logs it and the
                                        // method ends in GxException.
                                        var definitionLevel = sdt.SDTStructure.Root;
                                        var itemId = sdtName + "." + sdtName + "Item";
                                        var replaceItem = sdt.Name;
                                        if (definitionLevel != null && definitionLevel.GetPropertyValue<bool>("AttCollection") && definitionLevel.IsPropertyDefault("idCollectionItemName"))
                                        {
                                            replaceItem = replaceItem + "." + definitionLevel.GetPropertyValue<string>("idCollectionItemName");
                                        }
                                        else
                                        {
                                            itemId = sdtName;
                                        }

                                        text = replaceItem + text.Substring(itemId.Length);
                                        attType = DataTypeProvider.GetProvider(model).GetTypeByCategory_Name(baseType, text, model);
                                    }
                                }
                            }
                        }
					}
					else if (t == typeof(StringStorage))
					{
                        AttCustomTypeSerializer serializer = new AttCustomTypeSerializer();
                        string serData = ((StringStorage)value).Data;

                        using (XmlTextReader reader = new XmlTextReader(new StringReader(serData)))
                        {
                            // Clearing the resolver keeps the reader from fetching external DTDs
                            // or entities while parsing the stored XML.
                            reader.XmlResolver = null;
                            // XML that deserializes to something other than AttCustomType gives
                            // null and, in the end, GxException.
                            attType = serializer.Deserialize(reader) as AttCustomType;
                        }
					}

                    if (attType != null)
                    {
                        // propObject may be null here when there was no context instance.
                        v = ElderenType.Create(propObject, attType);
                    }
				}
				catch (Exception ex)
				{ ExceptionManager.LogException(ex); }

				// This is reached after the catch too, so every failed conversion of a non-null
				// value throws here.
				if (v == null)
				{
					throw new GxException(Messages.FormatMECanNotConvertValueForType(value));
				}
			}
			return v;
		}

		/// <summary>
		/// A value that is not a ElderenType converts to null for every destination.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			object v = null;

			if (value is ElderenType)
			{
				ElderenType gxType = (ElderenType)value;
				if (destinationType == typeof(string))
				{
					// The description is resolved against the model taken from the context.
					v = gxType.GetDescription(PropertyContextHelper.GetModel(context));
				}
				else if (destinationType == typeof(KMString))
				{
					string prefix = null;
					// The prefix is added only when the category and its prefix both exist; prefix
					// "p" with description "Name" gives "p:Name", matching the split in
					// ConvertFrom.
					if (gxType.TypeCategory != null) prefix = gxType.TypeCategory.Prefix;

					var vv = gxType.GetDescription(PropertyContextHelper.GetModel(context));
					if (prefix != null)
					{
						vv = prefix + PREFIX_SEPARATOR + vv;
					}

					v = new KMString(vv);
				}
				else if (destinationType == typeof(StringStorage))
				{
					AttCustomType attType = null;
					// A null Content skips the by-name branch and is stored as a null name.
					string text = gxType.Content == null ? null : gxType.Content.ToString();

                    //if idcustomtype = structure name or enum
                    if (text != null && StructureTypeReference.ValidDBType(gxType.DataType) && !StructureTypeReference.ValidSerializatedData(text))
                    {
                        // A name-only reference must be resolved to a real type before it can be
                        // saved, so the lookup repeats ConvertFrom's base-type selection.
                        PropertiesObject propObject = null;
                        if (context != null && context.Instance != null)
                        {
                            propObject = PropertiesObject.GetFrom(context.Instance);
                        }

                        var model = PropertyContextHelper.GetModel(context);
                        ObjectBaseTypeValue baseType = (propObject == null) ? ObjectBaseTypeValue.All : DataTypeProvider.GetBaseType(propObject.GetType());

                        // The category of the value's own DataType overrides the owning object's
                        // base type.
                        var cat = ElderenType.GetCategory(gxType.DataType);
                        if (cat != null)
                        {
                            baseType = cat.BaseType;
                        }

						attType = DataTypeProvider.GetProvider(model).GetTypeByCategory_Name(baseType, text, model);
						// An unresolved name, or one without a Guid, is not caught here; callers
						// get NotImplementedException with Data["GxExCode"] set to 1001.
						if (attType == null || attType.Guid == null)
						{
                            var ex = new NotImplementedException(string.Format("Reference to '{0}' by name can't be saved", text));
                            ex.Data["GxExCode"] = 1001;
                            throw ex;
						}
                    }
                    else
                    {
                        // Otherwise the text and the numeric DataType code are stored as they are.
                        attType = new AttCustomType(text, (int)gxType.DataType);
                    }

                    AttCustomTypeSerializer serializer = new AttCustomTypeSerializer();
                    v = new StringStorage(XmlSerializer<AttCustomType>.ToString(serializer, attType));
				}
				else
				{
					// An ElderenType asked for any other destination type throws instead of
					// returning null.
					throw new GxException(Messages.FormatMECanNotConvertValueForType(destinationType));
				}
			}
			return v;
		}

		private static PropertyManager.PropertySpecDescriptor GetSpecDescriptor(ITypeDescriptorContext context)
		{
			if (context != null && context.PropertyDescriptor is PropertyManager.PropertySpecDescriptor)
			{
				return context.PropertyDescriptor as PropertyManager.PropertySpecDescriptor;
			}
			return null;
		}
	}
}
