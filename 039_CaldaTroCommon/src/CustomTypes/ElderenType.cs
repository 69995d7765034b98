/*
 * Describes a data type attached to a PropertiesObject as an eDBType plus a Content value, which
 * holds a numeric id, a name or a serialized StructureTypeReference. GetCategory maps a type or a
 * prefix to one of six shared Category instances. The Create and CreateFromObject factories fill
 * DataType and Content. Length, Decimals, Signed and IsCollection read and write the underlying
 * property object, preferring the Exo-named properties and falling back to the attribute-named
 * ones. GetEntityKey resolves the referenced entity from Content, and GetReferences reports it as
 * one weak external reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Common.Exceptions;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(ElderenTypeConverter)), UIValidator(typeof(ElderenTypeUIValidResolver))]
	[CustomPropertyFeel(Suggest = true)]
	public class ElderenType : CompositeTypeBase, IHasEntityReferences
	{
		/// <summary>
		/// Immutable triple of display text, short prefix and base-type flags; BaseType is what
		/// GetEntityKey passes to the provider's name lookup.
		/// </summary>
		public class Category
		{
			private readonly string m_description;
			private readonly string m_prefix;
			private readonly ObjectBaseTypeValue m_baseType;

			public Category(string description, string prefix, ObjectBaseTypeValue baseType)
			{
				m_description = description;
				m_prefix = prefix;
				m_baseType = baseType;
			}

			public string Description
			{
				get
				{
					return m_description;
				}
			}

			public string Prefix
			{
				get
				{
					return m_prefix;
				}
			}

			public ObjectBaseTypeValue BaseType
			{
				get
				{
					return m_baseType;
				}
			}
		}

		#region DefaultCategories
		/// <summary>
		/// SDT's base type combines the Structured, StructuredLevel and BusinessComponent flags,
		/// while BUSCOMP carries only BusinessComponent.
		/// </summary>
		public class DefaultCategories
		{
			public static Category BASIC = new Category("Basics", "bas", ObjectBaseTypeValue.Basic);
			public static Category EXTENDED = new Category("Extended Types", "ext", ObjectBaseTypeValue.Extended);
			public static Category SDT = new Category("Structured Data Types", "sdt", ObjectBaseTypeValue.Structured | ObjectBaseTypeValue.StructuredLevel | ObjectBaseTypeValue.BusinessComponent);
			public static Category EXTOBJ = new Category("External Objects", "exo", ObjectBaseTypeValue.ExternalObject);
			public static Category BUSCOMP = new Category("Business Components", "bc", ObjectBaseTypeValue.BusinessComponent);
			public static Category DOMAIN = new Category("Domains", "dom", ObjectBaseTypeValue.Domain);
		} 
		#endregion

		/// <summary>
		/// Filled on the first call to GetCategory(string) and reused afterwards, keyed by each
		/// category's Prefix.
		/// </summary>
		private static IDictionary<string, Category> s_prefixCategoryMap;
		/// <summary>
		/// Both GX_BUSCOMP and GX_BUSCOMP_LEVEL give BUSCOMP, and any type not listed falls to
		/// BASIC.
		/// </summary>
		public static Category GetCategory(eDBType dbType)
		{
			switch (dbType)
			{
				case eDBType.GX_SDT : return DefaultCategories.SDT;
				case eDBType.GX_DOM_REF : return DefaultCategories.DOMAIN;
				case eDBType.GX_BUSCOMP : 
				case eDBType.GX_BUSCOMP_LEVEL: return DefaultCategories.BUSCOMP;
				// NONE yields null, so TypeCategory can be null and GetEntityKey checks for that
				// before using BaseType.
				case eDBType.NONE :	return null;
				case eDBType.GX_USRDEFTYP : 
				{
					TypeInformation.GetAttribute<ObjectTypeCategoryAttribute>(dbType);
					return DefaultCategories.EXTENDED;
				}
				case eDBType.GX_EXTERNAL_OBJECT : return DefaultCategories.EXTOBJ;
				default : return DefaultCategories.BASIC;
			}
		}

		/// <summary>
		/// Exact, case-sensitive match on the prefix: "dom" gives DOMAIN, "Dom" or an unknown
		/// prefix gives null, and a null prefix makes TryGetValue throw.
		/// </summary>
		public static Category GetCategory(string prefix)
		{
			if (s_prefixCategoryMap == null)
			{
				s_prefixCategoryMap = new Dictionary<string, Category>();
				s_prefixCategoryMap.Add(DefaultCategories.BASIC.Prefix, DefaultCategories.BASIC);
				s_prefixCategoryMap.Add(DefaultCategories.EXTENDED.Prefix, DefaultCategories.EXTENDED);
				s_prefixCategoryMap.Add(DefaultCategories.SDT.Prefix, DefaultCategories.SDT);
				s_prefixCategoryMap.Add(DefaultCategories.EXTOBJ.Prefix, DefaultCategories.EXTOBJ);
				s_prefixCategoryMap.Add(DefaultCategories.BUSCOMP.Prefix, DefaultCategories.BUSCOMP);
				s_prefixCategoryMap.Add(DefaultCategories.DOMAIN.Prefix, DefaultCategories.DOMAIN);
			}
			Category result;
			if (s_prefixCategoryMap.TryGetValue(prefix, out result))
				return result;

			return null;
		}

		/// <summary>
		/// The stored type's numeric DataType is cast straight to eDBType, and its Guid string
		/// decides what Content holds.
		/// </summary>
		public static ElderenType Create(PropertiesObject typedObj, AttCustomType type)
		{
			ElderenType gxType = new ElderenType(typedObj);
			gxType.DataType = (eDBType)type.DataType;
			gxType.Content = GetContentFromGuid(gxType.DataType, type.Guid);
			return gxType;
		}

		/// <summary>
		/// For a user-defined type a numeric guid becomes an int, so "42" stores 42. Any other
		/// non-empty string is stored as text, and an empty guid leaves Content null.
		/// </summary>
		private static object GetContentFromGuid(eDBType type, string guid)
		{
			int udtId;
			if (type == eDBType.GX_USRDEFTYP && int.TryParse(guid, out udtId))
				return udtId;
			if (guid != "")
				return guid;
			return null;
		}

		public static ElderenType Create(PropertiesObject typedObj, eDBType type)
		{
			return new ElderenType(typedObj){DataType = type};
		}

		public static ElderenType Create(PropertiesObject typedObj, eDBType type, object content)
		{
			return new ElderenType(typedObj){DataType = type, Content = content};
		}

		/// <summary>
		/// Content becomes the serialized StructureTypeReference built from the object's type and
		/// id, which StructureTypeReference.Deserialize can read back in GetEntityKey.
		/// </summary>
		public static ElderenType CreateFromObject(object typedObj, KBObject kbObj, eDBType type)
		{
			PropertiesObject propObj = PropertiesObject.GetFrom(typedObj);
			StructureTypeReference tr = new StructureTypeReference(kbObj.Type, kbObj.Id);
			return Create(propObj, type, StructureTypeReference.SerializeToString(tr));
		}

		public static ElderenType CreateFromObject(object typedObj, EntityKey objKey, eDBType type)
		{
			PropertiesObject propObj = PropertiesObject.GetFrom(typedObj);
			StructureTypeReference tr = new StructureTypeReference(objKey.Type, objKey.Id);
			return Create(propObj, type, StructureTypeReference.SerializeToString(tr));			
		}

		/// <summary>
		/// Stores only the name, so GetEntityKey must later find the object through the provider's
		/// name lookup.
		/// </summary>
		public static ElderenType CreateFromObject(object typedObj, string objName, eDBType type)
		{
			PropertiesObject propObj = PropertiesObject.GetFrom(typedObj);
			return Create(propObj, type, objName);
		}

		#region Properties
		/// <summary>
		/// These Exo names go to the base constructor and are the first choice in the
		/// GetPropertyValue and SetPropertyValue pairs below.
		/// </summary>
		private static readonly string[] s_GxTypeProps = new string[] { "ExoItemLength", "ExoItemDecimals", "ExoItemSigned", "ExoItemIsCollection" };

		private eDBType m_DataType;
		public eDBType DataType
		{
			get { return m_DataType; }
			set { m_DataType = value; }
		}

		private object m_Content;
		public object Content
		{
			get { return m_Content;}
			set { m_Content = value;}
		}

		[XmlIgnore]
		public Category TypeCategory
		{
			get { return GetCategory(m_DataType); }
		}

		/// <summary>
		/// A non-null Exo value is cast directly to T, so a boxed value of another type would throw
		/// here. Only a null Exo value falls through to the typed read of the attribute-named
		/// property.
		/// </summary>
		private T GetPropertyValue<T>(string exoPropName, string attPropName)
		{
			object val = m_PropertyObject.GetPropertyValue(exoPropName);
			if (val != null)
				return (T)val;
			else
				return m_PropertyObject.GetPropertyValue<T>(attPropName);
		}

		/// <summary>
		/// The write goes to the Exo name unless the object lacks that definition but has the
		/// attribute one. For example, an object defining only "Length" receives Length writes
		/// under "Length".
		/// </summary>
		private void SetPropertyValue(string exoPropName, string attPropName, object val)
		{
			if (m_PropertyObject.ContainsPropertyDefinition(exoPropName) || !m_PropertyObject.ContainsPropertyDefinition(attPropName))
				m_PropertyObject.SetPropertyValue(exoPropName, val);
			else
				m_PropertyObject.SetPropertyValue(attPropName, val);
		}

		[XmlIgnore]
		public int Length
		{
			get { return this.GetPropertyValue<int>("ExoItemLength", "Length"); }			
			set { this.SetPropertyValue("ExoItemLength", "Length", value); }			
		}

		[XmlIgnore]
		public int Decimals
		{
			get { return this.GetPropertyValue<int>("ExoItemDecimals", "Decimals"); }
			set { this.SetPropertyValue("ExoItemDecimals", "Decimals", value); }						
		}

		[XmlIgnore]
		public bool Signed
		{
			get { return this.GetPropertyValue<bool>("ExoItemSigned", "Signed"); }
			set { this.SetPropertyValue("ExoItemSigned", "Signed", value); }
		}

		[XmlIgnore]
		public bool IsCollection
		{
			// On the attribute side the collection flag is named "AttCollection", not
			// "IsCollection".
			get { return this.GetPropertyValue<bool>("ExoItemIsCollection", "AttCollection"); }
			set { this.SetPropertyValue("ExoItemIsCollection", "AttCollection", value); }
		}

		[XmlIgnore]
		public KBModel Model
		{
			get
			{
				return ResolverHelper.GetModel(m_PropertyObject);
			}
		}

		#endregion

		public ElderenType(PropertiesObject propObj) : base(propObj, s_GxTypeProps)
		{
		}

		/// <summary>
		/// Empty or null counts as not cached, so the provider is asked once and later calls return
		/// the cached text whatever model they pass.
		/// </summary>
		public string GetDescription(KBModel model)
		{
			if (m_Description == null || m_Description.Length == 0)
				m_Description = DataTypeProvider.GetProvider(model).GetTypeDescription(model, this);
			return m_Description;
		}

		#region IHasEntityReferences Members

		/// <summary>
		/// First tries a serialized reference stored in Content. If there is none, a string Content
		/// is looked up by category and name, which needs a model, a referencing DataType and a
		/// non-null category. Any exception is logged and gives null.
		/// </summary>
		public EntityKey GetEntityKey(KBModel model)
		{
			try
			{
				StructureTypeReference key = StructureTypeReference.Deserialize(this);
				if (key != null)
					return key.Key;
				// A type still named by its object (as an importer makes it) resolves by that name.
				string name = Content as string;
				if (model != null && name != null && StructureTypeReference.ValidDBType(DataType) && TypeCategory != null)
				{
					AttCustomType type = DataTypeProvider.GetProvider(model).GetTypeByCategory_Name(TypeCategory.BaseType, name, model);
					if (type != null)
						return AttCustomType.GetEntityKey(model, type);
				}
			}
			catch(Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
			return null;
		}

		/// <summary>
		/// The model comes from the context, or from the property object when the context has none.
		/// Being an iterator, nothing runs until enumeration, and it yields at most one reference
		/// of weight 1.
		/// </summary>
		public IEnumerable<EntityReferenceTo> GetReferences(System.ComponentModel.ITypeDescriptorContext context)
		{
			KBModel model = PropertyContextHelper.GetModel(context);
			if (model == null && m_PropertyObject != null)
				model = PropertyContextHelper.GetModel(m_PropertyObject);
			EntityKey keyRef = this.GetEntityKey(model);
			if (keyRef != null)
				yield return new EntityReferenceTo(keyRef, 1, ReferenceType.WeakExternal);
		}

		#endregion

		/// <summary>
		/// Backing cache for GetDescription; it is never cleared when DataType or Content change.
		/// </summary>
		string m_Description;
	}
}
