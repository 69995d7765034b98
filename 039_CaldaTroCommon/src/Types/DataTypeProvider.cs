/*
 * Maps between the ways a knowledge base model describes a data type: eDBType codes, AttCustomType
 * values (a code plus an id string), ElderenType values, type names and ITypedObjectInfo
 * descriptors. Name lookups try categories in a fixed order filtered by ObjectBaseTypeValue flags:
 * none, basic, extended language classes, domains, structured types, then external objects. The
 * first hit wins. Extended types go through an ILanguageManager created once per provider, and
 * GetProvider keeps one provider per model in that model's property bag. Members of a type can
 * also be found by name, with system-typed members wrapped, and a type can be rendered as Prolog
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Generics;
using CaldaTro.Common.Parser.PEMDefinitions;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Sdt;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Language.Datatypes;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Types
{
    /// <summary>
    /// Instance state is the model and the language manager built for it; the resolver registry is
    /// static and shared by every provider.
    /// </summary>
    public class DataTypeProvider
    {
        /// <summary>
        /// Modifier name checked by IsValidMember; a member carrying it is restricted to the type
        /// names listed in the modifier's values.
        /// </summary>
        private const string MApplyType = "Apply2Type";

        /// <summary>
        /// The model is held through a weak reference wrapper rather than a direct field; instance
        /// methods read the provider's own model from it.
        /// </summary>
        private readonly Jalnora.Common.WeakReference<KBModel> m_Model;

        public DataTypeProvider(KBModel model)
        {
            // An exception while wrapping the model or building the manager is logged rather than
            // rethrown, and LanguageManager then stays null, so lookups guarded by a null check
            // return null or skip the extended category.
            try
            {
                m_Model = new Jalnora.Common.WeakReference<KBModel>(model);
                // Reset first, so a missing language service and a failing CreateManager call both
                // leave the property null.
                LanguageManager = null;

				if(CalroRaServices.Language != null)
				{
					// The manager is bound to the same model that was just stored in m_Model.
					LanguageManager = CalroRaServices.Language.CreateManager(model);
				}
			}
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
            }
        }

        private KBModel Model
        {
            get { return m_Model.Target; }
        }
        #region STATICTYPEDOBJECTRESOLVERS
        /// <summary>
        /// Registry shared across all providers, keyed by parser type; it is created by the first
        /// registration and is null until then.
        /// </summary>
        private static Dictionary<ParserType, IList<TypedObjectResolver>> TypedObjectResolvers { get; set; }

        public static void RegisterTypedObjectResolver(ParserType type, TypedObjectResolver resolver)
        {
            // Because the dictionary is created on demand, GetTypedObjectResolvers has to tolerate
            // a null dictionary, which it does.
            if (TypedObjectResolvers == null)
            {
                TypedObjectResolvers = new Dictionary<ParserType, IList<TypedObjectResolver>>();
            }
            IList<TypedObjectResolver> resolvers;
            // Each parser type gets its own list; resolvers are appended in registration order,
            // and the same resolver registered twice appears twice.
            if (!TypedObjectResolvers.TryGetValue(type, out resolvers))
            {
                resolvers = new List<TypedObjectResolver>();
                TypedObjectResolvers[type] = resolvers;
            }
            resolvers.Add(resolver);
        }

        public static IList<TypedObjectResolver> GetTypedObjectResolvers(ParserType type)
        {
            // Returns the stored list itself, not a copy. When the type has no resolvers it
            // returns null rather than an empty list.
            if (TypedObjectResolvers != null && TypedObjectResolvers.ContainsKey(type))
            {
                return TypedObjectResolvers[type];
            }
            return null;
        }
        #endregion
        #region STATICAPI

        //La idea es que las propiedades de los objetos de KB no tengan una referencia al DataTypeProvider, para evitar
        //en un futuro problemas de memoria. Hay que ver que otro lugar como hacer esto cuando salgamos del GX Client.
        #region PROPERTY -> DataTypeProvider
        public static DataTypeProvider GetProvider(KBModel model)
        {
            // The provider is cached on the model under the property name DataTypeProvider, so
            // repeated calls for the same model return the same instance.
            DataTypeProvider provider = model.GetPropertyValue<DataTypeProvider>("DataTypeProvider");
            if (provider == null)
            {
                provider = new DataTypeProvider(model);
                
                // Stored even when the constructor logged a failure, so a cached provider can have
                // a null LanguageManager.
                model.SilentSetPropertyValue("DataTypeProvider", provider);
            }
            return provider;
        }
        #endregion

        #endregion
        //API
        #region IMPORTANT_API

        public ILanguageManager LanguageManager { get; private set; }

        public IEnumerable<Domain> GetDomainsTypes(KBModel model, System.Type objType)
        {
            // Lazily filters every domain in the model through IsValidDomain, so nothing is
            // evaluated until the result is enumerated.
            return Domain.GetAll(model).Where(domain=>IsValidDomain(objType, domain));
        }

        public bool IsValidDomain(System.Type objType, Domain domain)
        {
            // The domain's ATTCUSTOMTYPE property supplies its underlying data type code.
            AttCustomType attCustomType = domain.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
            // Only Attribute objects are restricted. For any other object type every domain
            // passes, while an attribute accepts just domains whose data type is a standard basic
            // type.
            return objType != typeof(Objects.Attribute) ||
                BasicDataTypeInfo.IsStandardType((eDBType)attCustomType.DataType);
        }

        public IEnumerable<ITypedObjectInfo> GetTypes(IModelDataTypeProvider model, System.Type objType)
        {
            // Categories come from ObjectBaseTypeAttribute values on the object's class; a class
            // without them yields an empty sequence.
            ObjectBaseTypeValue baseType = GetBaseType(objType);
            if (baseType != ObjectBaseTypeValue.None)
            {
                // ExcludeBasicTypeAttribute lists basic types the class may not use; they are
                // removed from the Basic category only.
                IEnumerable<ExcludeBasicTypeAttribute> excludeAttrs = TypeInformation.GetAttributes<ExcludeBasicTypeAttribute>(objType);
                List<eDBType> excludeTypes = excludeAttrs.Select(excludeAtt => excludeAtt.Value).ToList();
                // This is an iterator, so the attributes are read only when the caller starts
                // enumerating.
                foreach (ITypedObjectInfo type in GetTypes(model, baseType, excludeTypes))
                {
                    yield return type;
                }
            }
        }

        internal IEnumerable<ITypedObjectInfo> GetTypes(IModelDataTypeProvider model, ObjectBaseTypeValue typeAttribute,  List<eDBType> excludeTypes)
        {
            // Same enumeration with no name hint.
            return GetTypes(model, typeAttribute, excludeTypes, null);
        }

        internal IEnumerable<ITypedObjectInfo> GetTypes(IModelDataTypeProvider model, ObjectBaseTypeValue typeAttribute, List<eDBType> excludeTypes, string nameHint)
        {
            // The sequence order is fixed: the None pseudo type, basic types, extended language
            // types, structured types, then external objects. GetType depends on this order
            // because it returns the first name match.
            if ((typeAttribute & ObjectBaseTypeValue.NoneType) != 0)
                yield return new NoneDataTypeInfo();
            if ((typeAttribute & ObjectBaseTypeValue.Basic) != 0)
            {
                foreach (BasicDataTypeInfo type in BasicDataTypeInfo.Types(model.Model).Values)
                {
                    // Excluded basic types are skipped; a null exclusion list excludes nothing.
                    if (excludeTypes != null && excludeTypes.Contains(type.Type))
                        continue;
                    yield return type;
                }
            }
            // Extended types need both a language manager and a model that reports extended types;
            // otherwise this category is empty even when its flag is set.
            if ((typeAttribute & ObjectBaseTypeValue.Extended) != 0 && LanguageManager != null && LanguageManager.HasExtendedTypes(model.Model))
            {
                foreach (ITypedObjectInfo info in LanguageManager.GetExtendedTypes(model.Model))
                {
                    yield return info;
                }
            }
            // Structured types are not gated by a flag here; StructureInfoProvider receives the
            // flags and the name hint and applies them itself.
            foreach (ITypedObjectInfo info in StructureInfoProvider.GetDatatypes(model, typeAttribute, nameHint))
                yield return info;
            if ((typeAttribute & ObjectBaseTypeValue.ExternalObject) != 0)
            {
                foreach (ITypedObjectInfo info in ExternalObjectInfoProvider.GetDatatypes(model.Model))
                {
                    yield return info;
                }
            }
        }

        internal ITypedObjectInfo GetType(IModelDataTypeProvider model, ObjectBaseTypeValue typeAttribute, List<eDBType> excludeTypes, string name)
        {
            // The scan runs only when the flags include None, Basic or Extended. For example,
            // Structured|ExternalObject masks to None, so the scan is skipped and the direct
            // lookups below run. Basic|Structured still scans, and that scan also yields
            // structured entries.
            ObjectBaseTypeValue types = typeAttribute & (ObjectBaseTypeValue.Basic | ObjectBaseTypeValue.Extended | ObjectBaseTypeValue.NoneType);
            if (types != ObjectBaseTypeValue.None)
            {
                // The name is passed as a hint to the structured provider. Matching is
                // case-insensitive, and the first match in enumeration order wins.
                foreach (ITypedObjectInfo info in GetTypes(model, typeAttribute, excludeTypes, name))
                {
                    if (String.Compare(info.Name, name, true) == 0)
                        return info;
                }
            }
            // Direct lookup, reached when the scan found nothing or was skipped.
            ITypedObjectInfo info1 = StructureInfoProvider.GetDatatype(model.Model, typeAttribute, name);
            if (info1 != null)
                return info1;
            // External objects are consulted last, and only when their flag is set.
            if ((typeAttribute & ObjectBaseTypeValue.ExternalObject) != 0)
            {
                ITypedObjectInfo info = ExternalObjectInfoProvider.GetDatatype(model.Model, name);
                if (info != null)
                    return info;
            }
            return null;
        }

        public IEnumerable<ITypedObjectInfo> GetTypes(KBModel model, System.Type objType)
        {
            // Each KBModel overload wraps the model in a new KBModelDataTypeProvider and forwards
            // to the IModelDataTypeProvider version.
            return GetTypes(new KBModelDataTypeProvider(model), objType);
        }

        public IEnumerable<ITypedObjectInfo> GetTypes(KBModel model, ObjectBaseTypeValue typeAttribute)
        {
            // A null exclusion list keeps every basic type.
            return GetTypes(model, typeAttribute, null);
        }
        internal IEnumerable<ITypedObjectInfo> GetTypes(KBModel model, ObjectBaseTypeValue typeAttribute, List<eDBType> excludeTypes)
        {
            return GetTypes(new KBModelDataTypeProvider(model), typeAttribute, excludeTypes);
        }

        internal IEnumerable<ITypedObjectInfo> GetTypes(KBModel model, ObjectBaseTypeValue typeAttribute, List<eDBType> excludeTypes, string nameHint)
        {
            return GetTypes(new KBModelDataTypeProvider(model),typeAttribute, excludeTypes, nameHint);
        }
        internal ITypedObjectInfo GetType(KBModel model, ObjectBaseTypeValue typeAttribute, List<eDBType> excludeTypes, string name)
        {
            return GetType(new KBModelDataTypeProvider(model), typeAttribute, excludeTypes, name);
        }

        public ITypedObjectInfo GetObjectInfoByName(KBModel model, string name, ObjectBaseTypeValue typeAttribute)
        {
            // The name is first resolved to an AttCustomType, so the category order of
            // GetTypeByCategory_Name applies; the resulting info is never a collection.
            AttCustomType udtType = GetTypeByCategory_Name(typeAttribute, name, model);
            if (udtType != null)
            {
                return GetObjectInfo(model, udtType);
            }
            return null;
        }

        public ITypedObjectInfo GetTypeInfo(eDBType type)
        {
            // Uses the provider's own model; with no language manager the result is null.
            if (LanguageManager != null)
            {
                return LanguageManager.GetClassById(Model, (int)type);
            }
            return null;
        }

        public ITypedObjectInfo GetCollectionTypeInfo(string itemCollectionName)
        {
            if (LanguageManager != null)
            {
                // Delegates to the language manager for the collection class of the given item
                // name, or returns null when there is none.
                return LanguageManager.GetCollectionClass(Model, itemCollectionName);
            }
            return null;
        }

        public ITypedObjectInfo GetControlType(KBObject obj, RuntimeControlType type)
        {
            if (LanguageManager != null)
            {
                // The control type enum is passed to the language manager as its integer value,
                // together with the object.
                return LanguageManager.GetClassByControl(obj, (int) type);
            }
            return null;
        }

        public string GetStandardTypeDescription(eDBType type)
        {
            string ret = null;
            // Returns null instead of throwing when the type is not in the basic table.
            if (BasicDataTypeInfo.Types(Model).ContainsKey(type))
            {
                ret = BasicDataTypeInfo.Types(Model)[type].Name;
            }

            return ret;
        }

        #region DataType to AttCustomType
        public static AttCustomType GetTypeByType(eDBType dbType)
        {
            // Only standard types map directly; the AttCustomType carries no id string, just the
            // data type code.
            if (BasicDataTypeInfo.IsStandardType(dbType))
            {
                return new AttCustomType(null, (int)dbType);
            }
            return null;
        }
        internal AttCustomType GetTypeByType_Name(eDBType dbType, string name, object obj)
        {
            // Without a name only the data type code is available, so only standard types resolve
            // and anything else returns null.
            if (String.IsNullOrEmpty(name))
            {
                return GetTypeByType(dbType);
            }
            // The model comes from the object's property context when there is one, else from the
            // provider itself.
            KBModel model = PropertyContextHelper.GetModel(obj) ?? m_Model.Target;
            // Gets the categories the object's class allows. A class without
            // ObjectBaseTypeAttribute, or a null object, is treated as allowing everything.
            ObjectBaseTypeValue baseType = GetBaseType(obj==null ? null : obj.GetType());
            if (baseType == ObjectBaseTypeValue.None)
            {
                baseType = ObjectBaseTypeValue.All;
            }

            // _baseType collects the categories that both fit dbType and are allowed by baseType,
            // and the name is then looked up only in those. The Domain flag is never added here,
            // so domain names do not resolve through this method.
            ObjectBaseTypeValue _baseType = ObjectBaseTypeValue.None; //_ es para diferenciar.
            if (dbType == eDBType.NONE)
            {
                // NONE adds the NoneType category whatever the class allows.
                _baseType |= ObjectBaseTypeValue.NoneType;
            }

            if (BasicDataTypeInfo.IsStandardType(dbType) && (baseType & ObjectBaseTypeValue.Basic) != 0)
            {
                _baseType |= ObjectBaseTypeValue.Basic;
            }

            // A user-defined type code can only resolve to an extended language class, and only
            // when the class allows Extended.
            if (dbType == eDBType.GX_USRDEFTYP)
            {
                if ((baseType & ObjectBaseTypeValue.Extended) != 0)
                {
                    _baseType |= ObjectBaseTypeValue.Extended;
                }
            }
            else if (StructureHelper.IsStructuredType(dbType, null) && model != null)
            {
                if ((baseType & ObjectBaseTypeValue.Structured) != 0)
                {
                    _baseType |= ObjectBaseTypeValue.Structured;
                }
                if ((baseType & ObjectBaseTypeValue.StructuredLevel) != 0)
                {
                    _baseType |= ObjectBaseTypeValue.StructuredLevel;
                }
                if ((baseType & ObjectBaseTypeValue.BusinessComponent) != 0)
                {
                    _baseType |= ObjectBaseTypeValue.BusinessComponent;
                }
                if ((baseType & ObjectBaseTypeValue.ExternalObject) != 0)
                {
                    _baseType |= ObjectBaseTypeValue.ExternalObject;
                }
            }

            // If no category survived, _baseType is None and the lookup returns null.
            return GetTypeByCategory_Name(_baseType, name, model);
        }

        public AttCustomType GetTypeByName(string name, KBModel model)
        {
            // Searches every category except NoneType, so the name None does not resolve here.
            return GetTypeByCategory_Name(ObjectBaseTypeValue.All & ~ObjectBaseTypeValue.NoneType, name, model);
        }

        public AttCustomType GetTypeByCategory_Name(ObjectBaseTypeValue baseTypeValue, string name, KBModel model)
        {
            // A null or empty name returns null without checking any category.
            if (!String.IsNullOrEmpty(name))
            {
                // Categories are tried in a fixed order and the first hit returns. A name shared
                // by a basic type and a domain therefore resolves to the basic type.
                if ((baseTypeValue & ObjectBaseTypeValue.NoneType) != 0 && String.Equals(name, NoneDataTypeInfo.NAME, StringComparison.OrdinalIgnoreCase))
                {
                    return new AttCustomType(null, (int)eDBType.NONE);
                }

                if ((baseTypeValue & ObjectBaseTypeValue.Basic) != 0)
                {
                    // Basic names are looked up case-insensitively in the table of the provider's
                    // own model, not the model parameter.
                    foreach (BasicDataTypeInfo type in BasicDataTypeInfo.Types(Model).Values)
                    {
                        if (String.Equals(name, type.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            return new AttCustomType(null, (int) type.Type);
                        }
                    }
                }

                if ((baseTypeValue & ObjectBaseTypeValue.Extended) != 0 && LanguageManager != null)
                {
                    // Skipped when LanguageManager is null. The constructor
                    // leaves it null when no language service exists.
                    ITypedObjectInfo udt = LanguageManager.GetClassByName(Model, name);
                    if (udt != null)
                    {
                        // An extended class without a TypeId ends the search with null; later
                        // categories such as domains are not tried.
                        if (String.IsNullOrEmpty(udt.TypeId))
                            return null;

                        return new AttCustomType(udt.TypeId, (int) eDBType.GX_USRDEFTYP);
                    }
                }

                if ((baseTypeValue & ObjectBaseTypeValue.Domain) != 0)
                {
                    Domain domain = Domain.Get(Model, name);
                    if (domain != null)
                    {
                        // A domain is encoded as a serialized StructureTypeReference of the
                        // domain's key, stored as the id string with code GX_DOM_REF.
                        // GetObjectInfo and GetTypeDescription deserialize it back.
                        string refSDT = XmlSerializer<StructureTypeReference>.ToString(StructureTypeReference.GetSerializer(), new StructureTypeReference(domain.Key.Type, domain.Key.Id));
                        return new AttCustomType(refSDT, (int) eDBType.GX_DOM_REF);
                    }
                }
                if ((baseTypeValue & (ObjectBaseTypeValue.Structured | ObjectBaseTypeValue.StructuredLevel | ObjectBaseTypeValue.BusinessComponent)) != 0)
                {
                    // The data type code comes from the resolved typed object itself, so one
                    // branch covers structured, level and business component types.
                    ITypedObjectInfo paramInfo = StructureInfoProvider.GetDatatype(model, baseTypeValue, name);
                    if (paramInfo != null && paramInfo.TypedObject is ITypedObject)
                    {
                        eDBType paramType = ((ITypedObject)paramInfo.TypedObject).Type;
                        return new AttCustomType(paramInfo.TypeId, (int) paramType);
                    }
                }
                // External objects need a non-null model; a null model skips them.
                if ((baseTypeValue & ObjectBaseTypeValue.ExternalObject) != 0 && model != null)
                {
                    ITypedObjectInfo info = ExternalObjectInfoProvider.GetDatatype(model, name);
                    if (info != null)
                    {
                        return new AttCustomType(info.TypeId, (int)eDBType.GX_EXTERNAL_OBJECT);
                    }
                }
            }
            return null;
        }
        #endregion
        #region AttCustomType to DataType

        public static ElderenType CreateElderenType(PropertiesObject typedObj, ITypedObjectInfo type)
        {
            // Anything that is not an ITypedObject is treated as a user-defined type.
            eDBType attType = (type is ITypedObject) ? ((ITypedObject)type).Type : eDBType.GX_USRDEFTYP;
            object typeId = type.TypeId;
            int udtId;
            // A numeric TypeId is stored as int content. Example: TypeId "7" gives code (eDBType)7
            // with content 7, while "120" keeps GX_USRDEFTYP with content 120. A non-numeric
            // TypeId stays a string under GX_USRDEFTYP.
            if (attType == eDBType.GX_USRDEFTYP && int.TryParse(type.TypeId, out udtId))
            {
                typeId = udtId;
                if (udtId >= 4 && udtId <= 15)
                {
                    attType = (eDBType) udtId;
                }
            }
            ElderenType gxType = ElderenType.Create(typedObj, attType, typeId);
            return gxType;
        }

        /// <summary>
        /// Use to allow ElderenType -> AttCustomType mappings for Property grid.
        /// No conversion of USRDEFTYP is done because we don't need it here.
        /// </summary>
        public static AttCustomType CreateAttCustomType(ITypedObjectInfo type)
        {
            eDBType attType = (type is ITypedObject) ? ((ITypedObject)type).Type : eDBType.GX_USRDEFTYP;
            // Unlike the other AttCustomType values built in this class, this one also carries the
            // type's namespace and name.
            AttCustomType att = new AttCustomType(type.TypeId, (int)attType, type.Namespace, type.Name);
            return att;
        }

        public static AttCustomType CreateAttCustomType(ElderenType gxType)
        {
            // Content becomes its string form. An int class id 120 becomes "120", which the
            // AttCustomType overload of GetObjectInfo parses back with Int32.TryParse.
            string value = (gxType.Content == null) ? null : gxType.Content.ToString();
            return new AttCustomType(value, (int)gxType.DataType);
        }
        #endregion

        public static ObjectBaseTypeValue GetBaseType(System.Type objType)
        {
            // A null type or a class without the attribute gives None.
            ObjectBaseTypeValue types = ObjectBaseTypeValue.None;
            if (objType != null)
            {
                // All attribute values are ORed together; attributes giving Basic and Extended
                // produce Basic|Extended.
                types = TypeInformation.GetAttributes<ObjectBaseTypeAttribute>(objType).Aggregate(types,
                    (current, att) => current | att.Value);
            }
            return types;
        }

        public string GetTypeDescription(KBModel model, ElderenType type)
        {
            // Checks run in order: None, standard types, references, structured types,
            // user-defined classes, then a raw content fallback.
            if (type.DataType == eDBType.NONE)
                return "None";

            if (BasicDataTypeInfo.IsStandardType(type.DataType))
            {
                // Standard names come from the provider's own model table.
                return BasicDataTypeInfo.Types(Model)[type.DataType].Name;
            }

            if (type.DataType == eDBType.GX_ATT_REF || type.DataType == eDBType.GX_DOM_REF)
            {
                // Attribute and domain references hold a serialized key, and the referenced
                // object's name is used when the object can still be found.
                StructureTypeReference refSDT = StructureTypeReference.Deserialize(type);
                if (refSDT != null)
                {
                    KBObject obj = KBObject.Get(model, new EntityKey(refSDT.Type, refSDT.Id));
                    if (obj != null)
                    {
                        return obj.Name;
                    }
                }
            }
            else if (type.DataType != eDBType.GX_USRDEFTYP && StructureHelper.IsStructuredType(type.DataType, null))
            {
                // Structured types are shown through StructureHelper.GetDataTypeText with their
                // module and name.
                Module m = StructureInfoProvider.GetModule(model, type);
                string name = StructureInfoProvider.GetName(model, type);
                if (name != null)
                {
                    return StructureHelper.GetDataTypeText(m, name);
                }
            }
            else if (type.DataType == eDBType.GX_USRDEFTYP && type.Content is int)
            {
                // User-defined types stored with an int class id are named by the language
                // manager; string content falls through to the fallback below.
                ITypedObjectInfo info = LanguageManager.GetClassById(model, (int) type.Content);
                if (info != null)
                {
                    return info.Name;
                }
            }

            // When the lookups above fail, non-empty string content is returned as-is for any code
            // StructureTypeReference accepts; otherwise the result is empty.
            if (StructureTypeReference.ValidDBType(type.DataType))
            {
                string content = type.Content as string;
                if (!String.IsNullOrEmpty(content))
                {
                    return content;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Same rules as the ElderenType overload except there is no None case, structured types
        /// need a module, and there is no raw-content fallback.
        /// </summary>
        public string GetTypeDescription(KBModel model, AttCustomType type)
        {
            var attType = (eDBType)type.DataType;

            if (BasicDataTypeInfo.IsStandardType(attType))
            {
                return BasicDataTypeInfo.Types(Model)[attType].Name;
            }

            if (attType == eDBType.GX_ATT_REF || attType == eDBType.GX_DOM_REF)
            {
                StructureTypeReference refSDT = StructureTypeReference.Deserialize(type);
                if (refSDT != null)
                {
                    KBObject obj = KBObject.Get(model, new EntityKey(refSDT.Type, refSDT.Id));
                    if (obj != null)
                    {
                        return obj.Name;
                    }
                }
            }
            else if (attType != eDBType.GX_USRDEFTYP && StructureHelper.IsStructuredType(attType, type.Guid))
            {
                Module m = StructureInfoProvider.GetModule(model, type);
                // A structured type whose module cannot be found gives an empty string at once.
                if (m == null)
                    return String.Empty;
                string name = StructureInfoProvider.GetName(model, type);

                if (name != null)
                {
                    return StructureHelper.GetDataTypeText(m, name);
                }
            }
            else
            {
                int id;
                // The id string must parse as an integer; a name in it gives an empty result
                // rather than a lookup by name.
                if (attType == eDBType.GX_USRDEFTYP && Int32.TryParse(type.Guid, out id))
                {
                    ITypedObjectInfo info = LanguageManager.GetClassById(model, id);
                    if (info != null)
                    {
                        return info.Name;
                    }
                }
            }
            return String.Empty;
        }

        public ITypedObjectInfo GetObjectInfo(KBModel model, ITypedObject obj)
        {
            // Converts the typed object to its PropertiesObject and uses that overload.
            return GetObjectInfo(model, PropertiesObject.GetFrom(obj));
        }

        public ITypedObjectInfo GetObjectInfo(KBModel model, PropertiesObject obj)
        {
            if (obj != null)
            {
                // The composite lists the object's own class definition first, then the definition
                // of its data type read from ATTCUSTOMTYPE. That definition is wrapped as a
                // collection when AttCollection is true.
                CompositeClassDefinitions def = new CompositeClassDefinitions();
                def.Add(new ObjectClassDefinition(model, obj));
                def.Add(GetObjectInfo(model, obj.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE"),
                        obj.GetPropertyValue<bool>("AttCollection")));
                return def;
            }

            // A null object gives null.
            return null;
        }

        public ITypedObjectInfo GetObjectInfo(KBModel model, AttCustomType customType)
        {
            return GetObjectInfo(model, customType, false);
        }

        /// <summary>
        /// Return ITypedObjectInfo for a ElderenType, based on DBType and on name.
        /// </summary>
        public ITypedObjectInfo GetObjectInfo(KBModel model, ElderenType gxType)
        {
            if (gxType == null)
                return null;

            ITypedObjectInfo info = null;

            // Each data type family is resolved differently; codes not handled below leave info
            // null.
            if (BasicDataTypeInfo.IsStandardType(gxType.DataType))
            {
                info = LanguageManager.GetClassById(model, (int)gxType.DataType);
            }
            else if (gxType.DataType == eDBType.GX_SDT || gxType.DataType == eDBType.GX_BUSCOMP || gxType.DataType == eDBType.GX_EXTERNAL_OBJECT || gxType.DataType == eDBType.GX_DOM_REF)
            {
                // Structured, business component, external and domain types hold a serialized
                // reference; one that cannot be deserialized gives null.
                StructureTypeReference refSDT = StructureTypeReference.Deserialize(gxType);
                if (refSDT != null)
                {
                    if (gxType.DataType == eDBType.GX_SDT)
                    {
                        // The SDT object is fetched by the key in the reference. IsCollection is
                        // set on the info, and the result is also wrapped below when it is a
                        // collection.
                        info = new SDTTypeInfo((SDT)KBObject.Get(model, new EntityKey(refSDT.Type, refSDT.Id)))
                        {
                            IsCollection = gxType.IsCollection
                        };
                    }
                    else if (gxType.DataType == eDBType.GX_BUSCOMP)
                    {
                        info = new BCTypeInfo((Transaction)KBObject.Get(model, refSDT.Key))
                        {
                            IsCollection = gxType.IsCollection
                        };
                    }
                    else if (gxType.DataType == eDBType.GX_EXTERNAL_OBJECT)
                    {
                        // External object info is built from the module, the reference and the
                        // type's description text, without loading an object.
                        info = new ExternalObjectTypeInfo(StructureInfoProvider.GetModule(model, gxType), refSDT,
                                                          gxType.GetDescription(model));
                    }
                    else if (gxType.DataType == eDBType.GX_DOM_REF)
                    {
                        // Domains are looked up by the id in the reference; a missing domain
                        // leaves info null.
                        Domain domain = Domain.Get(model, refSDT.Id);
                        if (domain != null)
                        {
                            info = new DomainClassDefinition(domain);
                        }
                    }
                }
            }
            else if (gxType.DataType == eDBType.GX_USRDEFTYP)
            {
                // An int content is a class id; any other content is matched as a class name
                // through the type's description.
                if (gxType.Content is int)
                {
                    info = LanguageManager.GetClassById(model, (int)gxType.Content);
                }
                else
                {
                    info = LanguageManager.GetClassByName(model, gxType.GetDescription(model));
                }
            }
            // Collection wrapping applies to every family that produced info.
            if (gxType.IsCollection && info != null)
            {
                info = new CollectionTypeInfo(model, info);
            }

            return info;
        }

        public ITypedObjectInfo GetObjectInfo(KBModel model, ExternalObject obj)
        {
            // The reference is built directly from the external object's id and type, so nothing
            // is looked up in the model.
            StructureTypeReference refSDT = new StructureTypeReference();
            refSDT.Id = obj.Id;
            refSDT.Type = obj.Type;

            return new ExternalObjectTypeInfo(obj.Module, refSDT, obj.Name);
        }

        public ITypedObjectInfo GetObjectInfo(KBModel model, AttCustomType customType, bool isCollection)
        {
            ITypedObjectInfo info = null;
            if (customType != null)
            {
                // Mirrors the ElderenType overload but reads the id from the Guid string, and it
                // also handles SDT levels and business component levels.
                var attType = (eDBType) customType.DataType;
                if (BasicDataTypeInfo.IsStandardType(attType))
                {
                    info = LanguageManager.GetClassById(model, customType.DataType);
                }
                else if (attType == eDBType.GX_SDT)
                {
                    StructureTypeReference refSDT = StructureTypeReference.Deserialize(customType);
                    if (refSDT != null)
                    {
                        // A reference whose class is SDT is a whole structure; any other class is
                        // treated as an SDT level loaded through SDTLoader.
                        if (refSDT.Type == ObjClass.SDT)
                            info = new SDTTypeInfo((SDT)KBObject.Get(model, new EntityKey(refSDT.Type, refSDT.Id)));
                        else
                        {
                            info = new SDTLevelTypeInfo(SDTLoader.GetItem(model, refSDT.Key) as SDTLevel);
                            ((StructuredTypeInfo)info).IsCollection = isCollection;
                        }
                    }
                }
                else if (attType == eDBType.GX_BUSCOMP || attType == eDBType.GX_BUSCOMP_LEVEL)
                {
                    StructureTypeReference refBC = StructureTypeReference.Deserialize(customType);
                    if (refBC != null)
                    {
                        // Business component types resolve only when their module is found;
                        // otherwise info stays null.
                        Module m = StructureInfoProvider.GetModule(model, customType);
                        if (m != null)
                        {
                            if (attType == eDBType.GX_BUSCOMP)
                            {
                                info = new BCTypeInfo((Transaction)KBObject.Get(model, refBC.Key))
                                {
                                    IsCollection = isCollection
                                };
                            }
                            else
                            {
                                var tra = (Transaction)KBObject.Get(model, refBC.Key);
                                // The level key is read from AdditionalInfo. When no level of the
                                // transaction has that key, a generic StructuredTypeInfo built
                                // from the reference and description is used instead.
                                TransactionLevel level = tra.Structure.Root.GetLevelByKey(refBC.AdditionalInfo);
                                if (level != null)
                                {
                                    info = new BCLevelItemTypeInfo(level);
                                }
                                else
                                {
                                    info = new StructuredTypeInfo(m, refBC, customType.GetDescription(model),
                                                              isCollection);
                                }

                            }
                        }
                    }
                }
                else if (attType == eDBType.GX_EXTERNAL_OBJECT)
                {
                    StructureTypeReference refObj = StructureTypeReference.Deserialize(customType);
                    if (refObj != null)
                    {
                        info = new ExternalObjectTypeInfo(StructureInfoProvider.GetModule(model, customType), refObj,
                                                          customType.GetDescription(model));
                    }
                }
                else if (attType == eDBType.GX_USRDEFTYP)
                {
                    int typeid;
                    // A numeric Guid is a class id; otherwise the description is used as a class
                    // name.
                    if (Int32.TryParse(customType.Guid, out typeid))
                    {
                        info = LanguageManager.GetClassById(model, typeid);
                    }
                    else
                    {
                        info = LanguageManager.GetClassByName(model, customType.GetDescription(model));
                    }
                }
                else if (attType == eDBType.GX_DOM_REF)
                {
                    StructureTypeReference refDom = StructureTypeReference.Deserialize(customType);
                    if (refDom != null)
                    {
                        Domain domain = Domain.Get(model, refDom.Id);
                        if (domain != null)
                        {
                            info = new DomainClassDefinition(domain);
                        }
                    }
                }
            }
            // Wrapping happens for every type family, so a collection SDT level has IsCollection
            // set and is also wrapped.
            if (isCollection && info != null)
            {
                info = new CollectionTypeInfo(model, info);
            }

            return info;
        }

        public ITypedObjectInfo GetObjectInfo(KBModel model, int basedOnDomain, AttCustomType customType)
        {
            // A non-zero domain that exists and is enumerated takes priority over the custom type.
            // Otherwise the custom type is resolved without collection wrapping.
            if (basedOnDomain != 0)
            {
                Domain domain = Domain.Get(model, basedOnDomain);
                if (domain != null && domain.IsEnumerated)
                {
                    return new DomainClassDefinition(domain);
                }
            }
            return GetObjectInfo(model, customType);
        }

        public IMemberInfo FindFirstMember(ITypedObjectInfo info, string name)
        {
            // The FindFirstMember overloads fill in defaults: any member type, no modifier filter
            // and the default flags.
            return FindFirstMember(info, name, PEMType.None);
        }

        public IMemberInfo FindFirstMember(ITypedObjectInfo info, string name, PEMType membertype)
        {
            return FindFirstMember(info, name, membertype, PEMModifier.None);
        }

        public IMemberInfo FindFirstMember(ITypedObjectInfo info, string name, PEMType membertype, PEMModifier membermod)
        {
            return FindFirstMember(info, name, membertype, membermod, PEMFlags.DefaultFlags);
        }

        public IMemberInfo FindFirstMember(ITypedObjectInfo info, string name, PEMType membertype, PEMModifier membermod, PEMFlags flags)
        {
            // FindMember is lazy, so only members up to the first match are processed.
            return FindMember(info, name, membertype, membermod, flags).FirstOrDefault();
        }

        public IEnumerable<IMemberInfo> FindMember(ITypedObjectInfo info, string name)
        {
            return FindMember(info, name, PEMType.None, PEMModifier.None, PEMFlags.DefaultFlags);
        }

        public IEnumerable<IMemberInfo> FindMember(ITypedObjectInfo info, string name, PEMType membertype, PEMModifier membermod, PEMFlags flags)
        {
            // Returns nothing when info is null or reports no members of the requested kind.
            if (info != null && info.HasInfo(membertype, membermod))
            {
                IEnumerable<IMemberInfo> members;
                // Types that can seek get the name, so they can narrow the list; the others return
                // every member of the kind. Both lists are still filtered by name below.
                if (info is ITypedObjectInfo2 && ((info as ITypedObjectInfo2).SupportSeek()))
                {
                    members = (info as ITypedObjectInfo2).GetMemberInfo(membertype, membermod, flags, name);
                }
                else
                {
                    members = info.GetPEMsByType(membertype, membermod, flags);
                }
                foreach (IMemberInfo member in members)
                {
                    // Name matching is case-insensitive and every match is yielded, so members
                    // sharing a name all come back.
                    if (String.Equals(name, member.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        //Aca chequear si el miembro tiene un "System_type", si tiene uno debo retornar info para este miembro.
                        IMemberInfo memberRet = member;

                        var calcMember = member as IMemberDefinition;
                        if (calcMember != null)
                        {
                            // Static filtering applies only to member definitions. StaticMember
                            // skips members without the static modifier, InstanceMember skips
                            // those with it, and None keeps both.
                            if ((membermod == PEMModifier.StaticMember && !calcMember.HasModifier("static"))
                                || (membermod == PEMModifier.InstanceMember && calcMember.HasModifier("static")) //(static == { NOT }) && member is static.
                                )
                            {
                                continue;
                            }

                            // A sys_type modifier replaces the member with a wrapper that gives it
                            // a computed result type. An unknown or missing value leaves the
                            // member as found.
                            if (calcMember.HasModifier("sys_type"))
                            {
                                string sysType = calcMember.GetModifierValue("sys_type");
                                if (sysType != null)
                                {
                                    if (sysType == "parentChild")
                                    {
                                        // For parentChild, the result type is the parent's item
                                        // type when the parent is a collection, else null.
                                        memberRet = new SystemDefinitionWrapper(Model.KB, calcMember.Parent, calcMember, calcMember.Parent is ICollectionInfo ? ((ICollectionInfo)calcMember.Parent).ItemType : null);
                                    }
                                    else if (sysType == "parent")
                                    {
                                        memberRet = new SystemDefinitionWrapper(Model.KB, calcMember.Parent, calcMember, calcMember.Parent);
                                    }
                                    else if (sysType == "sdt" && calcMember.HasModifier("sdt_name"))
                                    {
                                        // For sdt, the sdt_name value is looked up among
                                        // structured types only, through the provider cached on
                                        // this provider's model. An unknown name leaves the member
                                        // unwrapped.
                                        AttCustomType customType = GetProvider(Model).GetTypeByCategory_Name(ObjectBaseTypeValue.Structured, calcMember.GetModifierValue("sdt_name"), Model);
                                        if (customType != null)
                                        {
                                            ITypedObjectInfo typedObject = GetProvider(Model).GetObjectInfo(Model, customType);
                                            memberRet = new SystemDefinitionWrapper(Model.KB, calcMember.Parent, calcMember, typedObject);
                                        }
                                    }
                                    else if (sysType == "bckey" && calcMember is IMethodDefinition)
                                    {
                                        // For bckey, the method is wrapped in
                                        // BCMethodDefinitionWrapper and keeps the member's own
                                        // declared type.
                                        BCMethodDefinitionWrapper wrapper = new BCMethodDefinitionWrapper((IMethodDefinition)calcMember);
                                        memberRet = new SystemDefinitionWrapper(Model.KB, calcMember.Parent, wrapper, member.Type);
                                    }
                                }
                            }
                        }

                        yield return memberRet;
                    }
                }
            }
        }

        public bool IsValidMember(IMemberDefinition member, object tag)
        {
            // A null member, or one without an Apply2Type modifier, is valid.
            bool isValid = true;
            if (member != null)
            {
                foreach (IModifierDefinition modifier in member.Modifiers)
                {
                    if (modifier.Name == MApplyType)
                    {
                        // Each Apply2Type modifier resets the result to false, so when there are
                        // several such modifiers the last one decides.
                        isValid = false;
                        // A tag that is not an ITypedObject can never satisfy the restriction.
                        if (tag != null && tag is ITypedObject)
                        {
                            foreach (string attValue in modifier.Values)
                            {
                                // Each listed value is resolved as a type name in the tag's model,
                                // and only the data type codes are compared. The literal SDT, in
                                // any letter case, also matches a tag of type GX_SDT: values
                                // {"sdt"} with a GX_SDT tag make the member valid even if the name
                                // lookup fails.
                                AttCustomType type = GetTypeByName(attValue, ((ITypedObject)tag).Model);
                                if ((type != null && type.DataType == (int) ((ITypedObject) tag).Type) ||
                                    (String.Compare(attValue, "SDT", true) == 0 &&
                                     ((ITypedObject) tag).Type == eDBType.GX_SDT))
                                {
                                    isValid = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return isValid;
        }
    
        public string GetTypeToProlog(KBModel model, ITypedObject info)
        {
            PropertiesObject obj = info as PropertiesObject;
            // Starts from the numeric data type code. A non-standard type whose object has
            // ATTCUSTOMTYPE replaces it with the expression from GetTypeExpressionFromCustom.
            string typeExpression = ((int) info.Type).ToString();
            if (!BasicDataTypeInfo.IsStandardType(info.Type))
            {
                if (obj != null)
                {
                    AttCustomType customType = obj.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
                    if (customType != null)
                    {
                        typeExpression = GetTypeExpressionFromCustom(model, customType);
                    }
                }
            }

            bool isCollection = false;
            int rows = 0;
            int cols = 0;
            // Dimensions are read only from property objects; any other typed object gets no
            // dimensions and is never a collection.
            if (obj != null)
            {
                isCollection = obj.GetPropertyValue<bool>("AttCollection");

                string numDim = obj.GetPropertyValue<string>("AttNumDim");
                // Any AttNumDim other than "0", including null, reads AttRows; "2" also reads
                // AttCols.
                if (String.Compare(numDim, "0")!=0)
                {
                    rows = obj.GetPropertyValue<int>("AttRows");

                    if (String.Compare(numDim, "2") == 0)
                    {
                        cols = obj.GetPropertyValue<int>("AttCols");
                    }
                }
            }
            // Length, decimals and sign come from the typed object itself.
            return GetTypeToProlog(typeExpression, info.Length, info.Decimals, info.Signed, rows, cols, isCollection);
        }

        public string GetTypeToProlog(KBModel model, AttCustomType value, int length, int decimals, bool signed, int rows, int cols, bool isCollection)
        {
            return GetTypeToProlog(GetTypeExpressionFromCustom(model, value), length, decimals, signed, rows, cols, isCollection);
        }

        private string GetTypeExpressionFromCustom(KBModel model, AttCustomType value)
        {
            string typeExpression;

            {
                // The default expression is the data type code as decimal text. It is kept for
                // standard types, for codes not defined in eDBType, and when no better form is
                // found.
                int id = value.DataType;
                typeExpression = id.ToString();
            }
            if (Enum.IsDefined(typeof(eDBType), value.DataType))
            {
                var attType = (eDBType) value.DataType;
                if (!BasicDataTypeInfo.IsStandardType(attType))
                {
                    // Structured types use the key text from StructureInfoProvider.
                    if (attType != eDBType.GX_USRDEFTYP && StructureHelper.IsStructuredType(attType, value.Guid))
                    {
                        typeExpression = StructureInfoProvider.GetKeyToProlog(model, value);
                    }
                    else
                    {
                        int id;
                        ITypedObjectInfo info;
                        if (Int32.TryParse(value.Guid, out id))
                        {
                            info = LanguageManager.GetClassById(model, id);
                        }
                        else
                        {
                            info = LanguageManager.GetClassByName(model, value.GetDescription(model));
                        }
                        if (info != null)
                        {
                            // An extended class with a positive numeric TypeId is written as that
                            // number. Otherwise a class with a namespace becomes a Prolog list of
                            // its namespace and name strings.
                            if (info is IExtendedDataType && ((IExtendedDataType) info).TypeId > 0)
                            {
                                typeExpression = ((IExtendedDataType) info).TypeId.ToString();
                            }
                            else if (info.Namespace != null)
                            {
                                typeExpression =
                                    CalroRaServices.Prolog.ConvertToPrologList(
                                        new string[]
                                            {
                                                CalroRaServices.Prolog.ConvertToPrologString(info.Namespace),
                                                CalroRaServices.Prolog.ConvertToPrologString(info.Name)
                                            });
                            }
                        }
                    }
                }
            }

            return typeExpression;
        }

        private static string GetTypeToProlog(Object typeId, int length, int decimals, bool signed, int rows, int cols,
            bool isCollection)
        {
            // A collection forces rows to -1, which is still written even though it is not
            // positive.
            if (isCollection)
                rows = -1;
            // Worked examples: type 3, length 10, decimals 2, signed, no dimensions gives 3, $10$,
            // $2$, $'Y'$, []. With rows 5 and cols 3 the list becomes [$5$, $3$], and a collection
            // with cols 0 gives [$-1$]. Columns are written only when rows are.
            return String.Format("{0}, ${1}$, ${2}$, $'{3}'$, [{4}]", typeId, length, decimals, signed ? 'Y' : 'N',
                                 (rows > 0 || rows == -1 ? String.Format("${0}$", rows) + (cols > 0 ? String.Format(", ${0}$", cols) : null) : null));
        }

        #endregion
    }
}
