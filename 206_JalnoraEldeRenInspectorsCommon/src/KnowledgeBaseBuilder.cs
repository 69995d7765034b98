/*
 * Turns parsed XML schema types into knowledge-base objects. Simple and collection-wrapper types
 * become domains, complex types become SDT structures, and external object items get typed.
 * BuildGxNames runs first over the schema types, giving each qualified name a unique valid object
 * name and a kind: external object for simple types, SDT otherwise. LoadSchema, SetDomainType,
 * SetEXOType and setSDTItem then use that map to resolve references between types. loadStructure
 * walks nested levels recursively, and GetCollectionElement lets an item typed by a one-field
 * collection wrapper become a collection of the wrapped element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.ExternalObject;

namespace Jalnora.EldeRen.Inspectors.Common
{
    public class KBObjectBuilder
    {
        /// <summary>
        /// Adds one KB object per schema type to kbObjects, skipping any type whose mapped name is
        /// already on the list, so repeated calls with the same list add nothing twice. gxNames
        /// must hold every type's qualified name, since the indexer throws KeyNotFoundException
        /// otherwise. New SDTs are parented to parent.Object.
        /// </summary>
        public static void LoadSchema(KBModel model, IKBObjectParent parent, List<IGxXmlType> structs, Dictionary<XmlQualifiedName, GxObjectName> gxNames, List<KBObject> kbObjects)
        {
            if (structs != null)
            {
                foreach (IExternalElement cls in structs)
                {
                    string name = gxNames[new XmlQualifiedName(cls.Name, cls.Namespace)].GxName;
                    bool found = false;

                    foreach (KBObject kbObj in kbObjects)
                    {
                        if (kbObj.Name == name)
                        {
                            found = true;
                        }
                    }

                    if (!found)
                    {

                        // A type with neither levels nor fields becomes a Domain when it has a
                        // GxType. This is the same shape BuildGxNames marks as EXTERNAL_OBJECT.
                        if (cls.Levels == null && cls.Fields == null)
                        {
                            if (cls != null && cls.GxType != null)
                            {
                                Domain dom = new Domain(model);
                                dom.Name = name;
                                SetDomainType(dom, cls.GxType, gxNames);
                                kbObjects.Add(dom);
                                if (cls.AllowedValues != null)
                                {
                                    // Reuses the domain's existing enum value list, or attaches a
                                    // new one before appending, so each allowed value becomes one
                                    // entry.
                                    EnumValues evs = (EnumValues)dom.GetPropertyValue("IDEnumDefinedValues");
                                    if (evs == null)
                                    {
                                        evs = new EnumValues();
                                        dom.SetPropertyValue("IDEnumDefinedValues", evs);
                                    }
                                    foreach (string value in cls.AllowedValues)
                                    {
                                        CaldaTro.Common.CustomTypes.EnumValue ev = new CaldaTro.Common.CustomTypes.EnumValue();
                                        string valueName = value;

                                        // A value rejected by EnumValues.IsValidName gets "Value_"
                                        // prepended for its name and description, while Value
                                        // keeps the original text.
                                        if (!EnumValues.IsValidName(valueName))
                                            valueName = "Value_" + value;

                                        ev.Name = valueName;
                                        ev.Value = value;
                                        ev.Description = valueName;

                                        evs.Values.Add(ev);
                                    }
                                }
                            }
                        }
                        else if (isCollectionElement(cls) && !isUsedAsCollectionItem(cls))
                        {
                            Domain dom = new Domain(model);
                            dom.Name = name;
                            SetDomainType(dom, cls.Fields[0].GxType, gxNames);
                            dom.SetPropertyValue("AttCollection", true);
                            kbObjects.Add(dom);
                        }
                        else if (!(cls is GxElement) || cls.GxType == null)
                        {
                            SDT struc = new SDT(model);
                            struc.Name = name;
                            struc.Parent = parent.Object;
                            SDTLevel level = struc.SDTStructure.Root;
                            struc.SetPropertyValue("ExternalName", cls.Name);
                            struc.SetPropertyValue("ExternalNamespace", cls.Namespace);
                            loadStructure(cls, level, gxNames, structs);
                            kbObjects.Add(struc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the type has no fields and exactly one child level, and that level is a
        /// collection, i.e. a level that only wraps a repeated element.
        /// </summary>
        private static bool isLevelCollection(IExternalElement cls)
        {
            if ((cls.Fields == null || cls.Fields.Count == 0) &&
                (cls.Levels != null && cls.Levels.Count == 1 && cls.Levels[0].IsCollection))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when there is at least one field and every field is xsd anyType or xsd schema
        /// in the XMLSchema namespace. Fields must not be null.
        /// </summary>
        private static bool isLevelWithUnknownContent(IExternalElement cls)
        {
            if (cls.Fields.Count > 0)
            {
                foreach (IExternalElement eSub in cls.Fields)
                {
                    if ((eSub.GxType.Name != "anyType" && eSub.GxType.Name != "schema") || eSub.GxType.Namespace != "http://www.w3.org/2001/XMLSchema")
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The field counterpart of isLevelCollection: no levels and exactly one field, which is a
        /// collection.
        /// </summary>
        private static bool isCollectionElement(IExternalElement cls)
        {
            if ((cls.Levels == null || cls.Levels.Count == 0) &&
                (cls.Fields != null && cls.Fields.Count == 1 && cls.Fields[0].IsCollection))
            {
                return true;
            }
            return false;
        }

        private static bool isUsedAsCollectionItem(IExternalElement cls)
        {
            if (!(cls is IGxXmlType))
            {
                return false;
            }
            if ((cls as IGxXmlType).IsCollectionItem == bool3.FALSE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the first struct whose qualified name equals objName and returns its single
        /// collection field if that struct is a collection wrapper. Returns null when structs is
        /// null, when nothing matches, or when the first match is not a wrapper.
        /// </summary>
        public static IExternalElement GetCollectionElement(XmlQualifiedName objName, List<IGxXmlType> structs)
        {
            if (structs == null)
            {
                return null;
            }
            IExternalElement cls = null;
            foreach (IExternalElement e in structs)
            {
                if (e.QualifiedName == objName)
                {
                    if (isCollectionElement(e))
                    {
                        cls = e.Fields[0];
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return cls;
        }

        /// <summary>
        /// A collection wrapper is flattened: the current level itself becomes the collection,
        /// named after its single child, and the child's content loads into the same level.
        /// Otherwise each element of AllElements becomes a sub-level or an item, in order, and the
        /// structure is marked non-default.
        /// </summary>
        private static void loadStructure(IExternalElement cls, SDTLevel sdtLevel, Dictionary<XmlQualifiedName, GxObjectName> gxNames, List<IGxXmlType> structs)
        {
            if (cls.Annotation != null && cls.Annotation.Length > 0)
            {
                sdtLevel.SetPropertyValue("Description", cls.Annotation);
            }
            if (isLevelCollection(cls))
            {
                // it's a collection of something
                IExternalElement elm = cls.Levels[0];
                sdtLevel.IsCollection = true;
                sdtLevel.CollectionItemName = elm.Name;
                loadStructure(elm, sdtLevel, gxNames, structs);
            }
            else
            {
                if (cls.AllElements != null)
                {
                    sdtLevel.SDTStructure.IsDefault = false;
                    foreach (IExternalElement e in cls.AllElements)
                    {
                        IExternalElement elm = e;
                        if (e.StructureComponentType == GxStructureComponentType.Level)
                        {
                            // A level whose content is only anyType or schema fields becomes one
                            // text item instead of a sub-level.
                            if (isLevelWithUnknownContent(elm))
                            {
                                SDTItem item = new SDTItem(sdtLevel.SDTStructure);
                                setSDTUnknownItem(item, elm.QualifiedName);
                                sdtLevel.AddItem(item);
                            }
                            else
                            {
                                SDTLevel sub;
                                // A repeated sub-level is named with an "s" suffix, e.g. element
                                // "Line" gives level "Lines" with collection item name "Line".
                                if (elm.IsCollection)
                                {
                                    sub = sdtLevel.AddLevel(elm.Name + "s");
                                    sub.IsCollection = true;
                                    sub.SetPropertyValue("idWRAPPEDCOLLECTION", "idXmlCollectionSequence");
                                    sub.SetPropertyValue("idCollectionItemName", elm.Name);
                                }
                                else
                                {
                                    sub = sdtLevel.AddLevel(elm.Name);
                                }
                                loadStructure(elm, sub, gxNames, structs);
                            }
                        }
                        else if (e.StructureComponentType == GxStructureComponentType.Item && e.GxType.Type != "void")
                        {
                            SDTItem item = new SDTItem(sdtLevel.SDTStructure);
                            if (e.Annotation != null && e.Annotation.Length > 0)
                            {
                                item.Description = e.Annotation;
                            }
                            // When the item's type is a collection wrapper, the item takes the
                            // wrapped field's type and becomes a collection named after that
                            // field.
                            IExternalElement collObjItem = GetCollectionElement(new XmlQualifiedName(e.GxType.Name, e.GxType.Namespace), structs);
                            if (collObjItem != null)
                            {
                                setSDTItem(item, collObjItem, e.QualifiedName, false, gxNames);
                                item.IsCollection = true;
                                item.SetPropertyValue("idCollectionItemName", collObjItem.QualifiedName.Name);
                            }
                            else
                            {
                                setSDTItem(item, e, e.QualifiedName, e.IsCollection, gxNames);
                            }
                            if (e.XmlType == GxXmlType.Attribute)
                            {
                                item.SetPropertyValue("SdtItemXmlType", "Attribute");
                            }
                            sdtLevel.AddItem(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a basic kind directly. Otherwise, if the type's key from buildTypeName is in
        /// gxNames, it sets a custom type pointing at the mapped object and marks the item as a
        /// collection. Unknown types fall back to VARCHAR length 9999. The custom-type branch
        /// treats item as a Domain.
        /// </summary>
        public static void SetDomainType(ITypedObject item, GxType type, Dictionary<XmlQualifiedName, GxObjectName> gxNames)
        {
            if (setBasicType(item, type))
            {
                return;
            }
            else
            {
                XmlQualifiedName objName = buildTypeName(type);

                if (gxNames.ContainsKey(objName))
                {
                    Domain gxDomain = item as Domain;
                    gxDomain.SetPropertyValue("ATTCUSTOMTYPE", AttCustomType.CreateFromObject(gxNames[objName].GxName, gxNames[objName].Type));
                    gxDomain.SetPropertyValue("AttCollection", true);
                }
                else
                {
                    item.Type = CaldaTro.Common.eDBType.VARCHAR;
                    item.Length = 9999;
                    item.Decimals = 0;
                }
            }
        }

        /// <summary>
        /// Maps a known kind to a database type and returns true, or returns false so callers can
        /// resolve the kind by name. char copies only the length, int copies length and decimals,
        /// dtime always gets length 10 with 8 decimals, void becomes VARCHAR length 0, and bool
        /// sets only the type.
        /// </summary>
        private static bool setBasicType(ITypedObject item, GxType type)
        {
            if (type.Type == "char")
            {
                item.Type = CaldaTro.Common.eDBType.VARCHAR;
                item.Length = type.Length;
                return true;
            }
            else if (type.Type == "int")
            {
                item.Type = CaldaTro.Common.eDBType.NUMERIC;
                item.Length = type.Length;
                item.Decimals = type.Decimals;
                return true;
            }
            else if (type.Type == "bool")
            {
                item.Type = CaldaTro.Common.eDBType.BOOLEAN;
                return true;
            }
            else if (type.Type == "dtime")
            {
                item.Type = CaldaTro.Common.eDBType.DATETIME;
                item.Length = 10;
                item.Decimals = 8;
                return true;
            }
            else if (type.Type == "void")
            {
                item.Type = CaldaTro.Common.eDBType.VARCHAR;
                item.Length = 0;
                item.Decimals = 0;
                return true;
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Uses the same basic mapping, then resolves the name. With no gxNames, the item gets an
        /// SDT internal type named by the local name. A name mapped to EXTERNAL_OBJECT becomes a
        /// BasedOn domain reference only when an object of that name is already in kbObjects;
        /// otherwise the item is left as is. Other mapped kinds become an internal type, and
        /// unknown names become VARCHAR 9999.
        /// </summary>
        public static void SetEXOType(ExternalObjectItem item, GxType type, Dictionary<XmlQualifiedName, GxObjectName> gxNames, List<KBObject> kbObjects)
        {
            if (setBasicType(item, type))
            {
                return;
            }
            else
            {
                XmlQualifiedName objName = buildTypeName(type);

                if(gxNames == null)
                {
                    item.InternalType = ElderenType.CreateFromObject(item, objName.Name, CaldaTro.Common.eDBType.GX_SDT);
                    return;
                }
                else
                {
                    if (gxNames.ContainsKey(objName))
                    {
                        if (gxNames[objName].Type == eDBType.EXTERNAL_OBJECT)
                        {
                            foreach (KBObject kbObj in kbObjects)
                            {
                                if (kbObj.Name == gxNames[objName].GxName)
                                {
                                    item.BasedOn = new BasedOnReference(BasedOnType.Domain, gxNames[objName].GxName);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            item.InternalType = ElderenType.CreateFromObject(item, gxNames[objName].GxName, gxNames[objName].Type);
                            return;
                        }
                    }
                    else
                    {
                        item.Type = CaldaTro.Common.eDBType.VARCHAR;
                        item.Length = 9999;
                        item.Decimals = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the lookup key from name and namespace, cutting the name at its first ":", so
        /// name "Order:1" gives key "Order" in the same namespace.
        /// </summary>
        private static XmlQualifiedName buildTypeName(GxType type)
        {
            
            XmlQualifiedName objName;
            int indexPoint = type.Name.IndexOf(":");
            if (indexPoint == -1)
            {
                objName = new XmlQualifiedName(type.Name, type.Namespace);
            }
            else
            {
                objName = new XmlQualifiedName(type.Name.Substring(0, indexPoint), type.Namespace);
            }
            return objName;
        }

        /// <summary>
        /// Writes soaptype from PlatformType, plus the element's XML name and namespace, then the
        /// type. It uses setBasicType's kind rules without the void case, and looks up other names
        /// as they stand, with no ":" trimming. The item name is the valid form of the element
        /// name, with "s" appended for collections, so "line-item" gives "line___items".
        /// </summary>
        private static void setSDTItem(SDTItem item, IExternalElement elm, XmlQualifiedName element, bool isCollection, Dictionary<XmlQualifiedName, GxObjectName> gxNames)
        {
            item.SetPropertyValue("soaptype", elm.GxType.PlatformType);
            item.SetPropertyValue("idXmlName", element.Name);
            item.SetPropertyValue("idXmlNamespace", element.Namespace);
            if (elm.GxType.Type == "char")
            {
                item.Type = CaldaTro.Common.eDBType.VARCHAR;
                item.Length = elm.GxType.Length;
            }
            else if (elm.GxType.Type == "int")
            {
                item.Type = CaldaTro.Common.eDBType.NUMERIC;
                item.Length = elm.GxType.Length;
                item.Decimals = elm.GxType.Decimals;
            }
            else if (elm.GxType.Type == "bool")
            {
                item.Type = CaldaTro.Common.eDBType.BOOLEAN;
            }
            else if (elm.GxType.Type == "dtime")
            {
                item.Type = CaldaTro.Common.eDBType.DATETIME;
                item.Length = 10;
                item.Decimals = 8;
            }
            else
            {
                XmlQualifiedName objName = new XmlQualifiedName(elm.GxType.Name, elm.GxType.Namespace);

                if (gxNames.ContainsKey(objName))
                {
                    // External-object kinds become a BasedOn domain reference, and SDT kinds
                    // become a custom type.
                    if (gxNames[objName].Type == eDBType.EXTERNAL_OBJECT)
                    {
                        item.BasedOn = new BasedOnReference(BasedOnType.Domain, gxNames[objName].GxName);
                    }
                    else
                    {
                        item.SetPropertyValue("ATTCUSTOMTYPE", AttCustomType.CreateFromObject(gxNames[objName].GxName, gxNames[objName].Type));
                    }
                }
                else
                {
                    if (elm.GxType.Type == "void")
                    {
                        item = null;
                    }
                    else
                    {
                        item.Type = CaldaTro.Common.eDBType.VARCHAR;
                        item.Length = 9999;
                        item.Decimals = 0;
                    }
                }
            }
            if (isCollection)
            {
                item.Name = ToValidGxName(element.Name) + "s";
                item.IsCollection = true;
                item.SetPropertyValue("idWRAPPEDCOLLECTION", "idXmlCollectionSequence");
                item.SetPropertyValue("idCollectionItemName", element.Name);
            }
            else
            {
                item.Name = ToValidGxName(element.Name);
            }

        }
        /// <summary>
        /// Represents untyped XML content as a VARCHAR 9999 item tagged with the anyType soaptype,
        /// keeping the element's XML name and namespace.
        /// </summary>
        private static void setSDTUnknownItem(SDTItem item, XmlQualifiedName element)
        {
            item.Name = ToValidGxName(element.Name);
            item.Type = CaldaTro.Common.eDBType.VARCHAR;
            item.Length = 9999;
            item.SetPropertyValue("soaptype", "http://www.w3.org/2001/XMLSchema.anyType");
            item.SetPropertyValue("idXmlName", element.Name);
            item.SetPropertyValue("idXmlNamespace", element.Namespace);
        }
        public static string ToValidGxName(string name)
        {
            string content = name.Replace(".", "_");
            content = content.Replace("-", "___");
            content = content.Replace("http://", "");
            content = content.Replace("file://", "");
            content = content.Replace("/", "_");
            content = content.Replace("\\", "_");
            content = content.Replace("$", "____");
            return content;
        }
        /// <summary>
        /// Gives each distinct qualified name a valid name formed from the trimmed prefix plus the
        /// local name, appending 1, 2 and so on until it differs from every name assigned so far.
        /// For example, two "Order" types in different namespaces with prefix "Ws" get "WsOrder"
        /// and "WsOrder1". A type with no fields or levels but a GxType is marked EXTERNAL_OBJECT,
        /// and all others GX_SDT. Returns null for a null list.
        /// </summary>
        public static Dictionary<XmlQualifiedName, GxObjectName> BuildGxNames(string prefix, List<IGxXmlType> usedStructures)
        {
            prefix = prefix.Trim();
            if (usedStructures == null)
            {
                return null;
            }
            Dictionary<XmlQualifiedName, GxObjectName> ret = new Dictionary<XmlQualifiedName, GxObjectName>();
            foreach (IGxXmlType str in usedStructures)
            {
                if (!ret.ContainsKey(str.QualifiedName))
                {
                    string gxName = ToValidGxName(prefix + str.QualifiedName.Name);
                    int i = 0;
                    bool nameExists = false;
                    // The scan restarts over all assigned names after every bump, so a clash with
                    // "WsOrder1" moves on to "WsOrder2".
                    while (!nameExists)
                    {
                        nameExists = true;
                        foreach (GxObjectName objName in ret.Values)
                        {
                            if (objName.GxName == gxName)
                            {
                                i++;
                                gxName = ToValidGxName(prefix + str.QualifiedName.Name + i.ToString());
                                nameExists = false;
                                break;
                            }
                        }
                    }
                    IExternalElement ele = str as IExternalElement;
                    if (ele.Fields == null && ele.Levels == null && ele.GxType != null)
                    {
                        ret.Add(str.QualifiedName, new GxObjectName(gxName, eDBType.EXTERNAL_OBJECT));
                    }
                    else
                    {
                        ret.Add(str.QualifiedName, new GxObjectName(gxName, eDBType.GX_SDT));
                    }
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Pairs a generated object name with its kind; BuildGxNames sets it to EXTERNAL_OBJECT or
    /// GX_SDT. Neither value can change after construction.
    /// </summary>
    public class GxObjectName
    {
        private string gxName;
        private eDBType type;

        public GxObjectName(string n, eDBType t)
        {
            gxName = n;
            type = t;
        }

        public string GxName
        {
            get
            {
                return gxName;
            }
        }

        public eDBType Type
        {
            get
            {
                return type;
            }
        }

    }
}
