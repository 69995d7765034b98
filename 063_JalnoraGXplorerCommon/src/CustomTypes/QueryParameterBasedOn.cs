/*
 * Refers to the domain or attribute that a query parameter is based on, and resolves the stored
 * key against a knowledge base model. Its converter lists the choices as one none entry, then the
 * domains that fit the edited object's type, then every attribute. It writes a reference as a key
 * string for storage and invariant-culture text, and as a name for display. Reading goes back
 * through several text forms: a type GUID and numeric id separated by the last '-', "kind:name",
 * "name:kind", or a bare name. A bare name is tried as a domain first and then as an attribute.
 * The model passed at construction is what the Attribute and Domain getters use to look up the
 * object.
 */
using System;
using System.ComponentModel;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Services;
using System.Collections;
using CaldaTro.Common.CustomTypes.ComboBox;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Types;
using System.Globalization;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using Jalnora.GXplorer.Common.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.GXplorer.Common.CustomTypes
{
   [TypeConverter(typeof(QueryParameterBasedOnReferenceConverter))]
   [KmwElement(Name = "BasedOn")]
   [CustomPropertyFeel(Suggest=true)]
   [Serializable]
   public class QueryParameterBasedOn : BasedOnReference
   {
	  /// <summary>
	  /// The model against which ObjKey is resolved. The none entry built by the converter passes
	  /// null here.
	  /// </summary>
	  private KBModel my_model;
        
	  public QueryParameterBasedOn(KBModel model) : base () 
	  {
		 my_model = model;
	  }

	  public QueryParameterBasedOn(KBModel model, EntityKey key) : base(key)
	  {
		 my_model = model;
	  }

	  public QueryParameterBasedOn(KBModel model, EntityKey key, string name) : base(key, name)
	  {
		 my_model = model;
	  }

	  [KmwElement]
	  public Attribute Attribute
	  {
		 // Returns an object only when BasedOn is BasedOnAttribute. The cast assumes that the key
		 // then names an Attribute.
		 get
		 {
			switch(this.BasedOn)
			{
			   case BasedOnType.BasedOnNone:
				  return null;
			   case BasedOnType.BasedOnAttribute:
				  return (Attribute)KBObject.Get(my_model, this.ObjKey);
			   case BasedOnType.BasedOnDomain:
			   default:
				  return null;
			}
		 }
	  }

	  [KmwElement]
	  public Domain Domain
	  {
		 // Returns an object only when BasedOn is BasedOnDomain.
		 get
		 {
			switch(this.BasedOn)
			{
			   case BasedOnType.BasedOnNone:
				  return null;
			   case BasedOnType.BasedOnAttribute:
				  return null;
			   case BasedOnType.BasedOnDomain:
				  return (Domain)KBObject.Get(my_model, this.ObjKey);
			   default:
				  return null;
			}
		 }
	  }
   }

   public class QueryParameterBasedOnReferenceConverter : TypeConverter
   {
	  public QueryParameterBasedOnReferenceConverter()
	  {
	  }
		  
	  public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
	  {
		 ArrayList arrayList = new ArrayList();
		 // The first entry has no key and stands for no base. ConvertTo shows it through GetName
		 // as "(none)".
		 arrayList.Add(new QueryParameterBasedOn(null));
		 KBModel model = ConverterHelper.GetModelFromContext(context);
		 // Domains are filtered by the runtime type of the properties object behind the edited
		 // instance, while attributes are not filtered.
		 foreach (Domain dom in DataTypeProvider.GetProvider(model).GetDomainsTypes(model, PropertiesObject.GetFrom(context.Instance).GetType()))
		 {
			arrayList.Add(new QueryParameterBasedOn(model, dom.Key));
		 }
		 foreach (Attribute attr in Attribute.GetAll(model))
		 {
			arrayList.Add(new QueryParameterBasedOn(model, attr.Key));
		 }
		 return new StandardValuesCollection(arrayList);
	  }
		  
	  public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
	  {
		 KBModel model = ConverterHelper.GetModelFromContext(context);
		 QueryParameterBasedOn BasedOn = value as QueryParameterBasedOn;
		 if (BasedOn == null)
		 {
			// A null reference shows as "(none)" for every destination type.
			return "(none)";
		 }
		 if (destinationType == typeof(string))
		 {
			// The invariant culture gets the key string, the same text that StringStorage holds,
			// so it can be read back.
			if (culture == CultureInfo.InvariantCulture)
			{
			   return BasedOn.ObjKey.ToString();
			}
			else
			{
			   // The kind is appended only when a domain and an attribute share the name. For
			   // example, if both are named Price, an attribute-based value shows
			   // "Price:attribute".
			   if (this.Duplicate(model, BasedOn))
			   {
				  return GetName(model, BasedOn) + ":" + KindName(BasedOn.BasedOn);
			   }
			   return GetName(model, BasedOn);
			}
		 }
		 if (destinationType == typeof(KMString))
		 {
			// KMString always uses the "kind:name" order, for example "domain:Price".
			return new Jalnora.Common.Properties.KMString(KindName(BasedOn.BasedOn) + ":" + GetName(model, BasedOn));
		 }
		 if (destinationType == typeof(StringStorage))
		 {
			return new StringStorage(BasedOn.ObjKey.ToString());
		 }
		 return null;
	  }
		  
	  public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
	  {
		 // Blank text clears the reference by returning null.
		 if (value == null || value.ToString().Trim().Length == 0)
		 {
			return null;
		 }
		 KBModel model = ConverterHelper.GetModelFromContext(context);
		 if (value is string || value is KMString || value is StringStorage)
		 {
			string str = value.ToString();
			string[] simbolos;
			// Only StringStorage text without a colon is read as a key. It is split at the last
			// '-' into a type GUID and an integer id, and the GUID is matched against the
			// Attribute and Domain type GUIDs. Text with no '-' gives null.
			if ((value is StringStorage) && (str.IndexOf(":") < 0))
			{
			   if (str.IndexOf("-") < 0)
			   {
				  return null;
			   }
			   simbolos = new string[2];
			   simbolos[0] = str.Substring(0, str.LastIndexOf("-"));
			   simbolos[1] = str.Substring(str.LastIndexOf("-") + 1);
			   // new Guid and int.Parse throw when the parts are not in the expected format.
			   if (new Guid(simbolos[0]) == typeof(Attribute).GUID)
			   {
				  Attribute att = Attribute.Get(model, int.Parse(simbolos[1]));
				  if (att == null)
				  {
					 return null;
				  }
				  return new QueryParameterBasedOn(model, att.Key, att.Name);
			   }
			   if (new Guid(simbolos[0]) == typeof(Domain).GUID)
			   {
				  Domain dom = Domain.Get(model, int.Parse(simbolos[1]));
				  if (dom == null)
				  {
					 return null;
				  }
				  return new QueryParameterBasedOn(model, dom.Key, dom.Name);
			   }
			}
			else
			{
			   simbolos = str.Split(new char[] { ':' });
			}
			// Anything that did not split into exactly two parts is treated as a domain name taken
			// from the first part. For example, "Price" becomes {"domain","Price"}, and "a:b:c"
			// becomes {"domain","a"}.
			if (simbolos.Length != 2)
			{
			   string[] arrStr = { "domain", simbolos[0] };
			   simbolos = arrStr;
			}
			if (simbolos[0].ToLower() != "domain" && simbolos[0].ToLower() != "attribute")
			{
			   if (simbolos[1].ToLower() == "domain" || simbolos[1].ToLower() == "attribute")
			   {
				  // En este caso se invirtieron el tipo y el nombre
				  string indexStr = simbolos[0];
				  simbolos[0] = simbolos[1];
				  simbolos[1] = indexStr;
			   }
			}
			if (simbolos[0].ToLower() == "domain")
			{
			   // If no domain has the name, the same name is looked up as an attribute below, so a
			   // missing domain does not end the search.
			   Domain dom = Domain.Get(model, simbolos[1]);
			   if (dom != null)
			   {
				  return new QueryParameterBasedOn(model, dom.Key, dom.Name);
			   }
			   else
			   {
				  // En este caso puede estar basada en un atributo cuyo nombre es igual a un dominio. 
				  simbolos[0] = "attribute";
			   }
			}
			if (simbolos[0].ToLower() == "attribute")
			{
			   Attribute att = Attribute.Get(model, simbolos[1]);
			   if (att == null)
			   {
				  return null;
			   }
			   else
			   {
				  return new QueryParameterBasedOn(model, att.Key, att.Name);
			   }
			}
		 }
		 return null;
	  }
		  
	  /// <summary>
	  /// True when the reference's name matches both a domain and an attribute, which means the
	  /// display text needs the kind suffix to tell them apart.
	  /// </summary>
	  private bool Duplicate(KBModel model, BasedOnReference basedOnRef)
	  {
		 string key = GetName(model, basedOnRef);
		 Domain dom = Domain.Get(model, key);
		 Attribute att = Attribute.Get(model, key);
		 return (dom != null) && (att != null);
	  }
		  
	  /// <summary>
	  /// These lowercase words are the same ones that ConvertFrom compares after ToLower, so
	  /// "kind:name" text reads back.
	  /// </summary>
	  private static string KindName(BasedOnType kind)
	  {
		 switch (kind)
		 {
			case BasedOnType.BasedOnAttribute:
			   return "attribute";
			case BasedOnType.BasedOnDomain:
			   return "domain";
			default:
			   return kind.ToString();
		 }
	  }
		  
	  private string GetName(KBModel model, BasedOnReference basedOnRef)
	  {
		 if ((basedOnRef == null) || (basedOnRef.ObjKey == null))
		 {
			return "(none)";
		 }
		 // Assumes that the key still resolves to an object in the model.
		 return KBObject.Get(model, basedOnRef.ObjKey).Name;
	  }
   }
}
