/*
 * Writes Prolog facts that describe structured data types: SDTs, business-component transactions,
 * and SDTs reached through the members of external object types. AssertStructure chooses the data
 * type and passes it to StructureSpec.AssertType. AssertSDT emits struct_dt_i facts for a
 * structure's name, namespace, properties and root, then AssertItems and AssertStructureItem walk
 * the level tree recursively. They emit struct_dt_elem_i facts for each item, numbered by a
 * per-level index. The defined key collection is passed along into StructureSpec with each type
 * that gets asserted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper.ToProlog
{
    public class SDTsSpec
    {
        /// <summary>
        /// A transaction counts as a business component if it is flagged as one, or whenever the
        /// context's generator is Java; with a null context, only the flag decides.
        /// </summary>
        private static bool IsBusinessComponent(SpecifierContext context, KBObject kbObj)
        {
            return kbObj != null &&
                    kbObj is Transaction &&
                    (((Transaction)kbObj).IsBusinessComponent || (context != null && context.Generator == GeneratorType.Java));
        }

        /// <summary>
        /// Objects that are neither SDTs nor business components produce no facts. The SDT check
        /// wins, so an SDT is typed GX_SDT and a business component GX_BUSCOMP.
        /// </summary>
        public static void AssertStructure(SpecifierContext context, ICollection<EntityKey> defined, KBObject kbObj)
        {
            if (IsBusinessComponent(context, kbObj) || kbObj is SDT)
            {
                eDBType dataType = kbObj is SDT ? eDBType.GX_SDT : eDBType.GX_BUSCOMP;
                
                StructureSpec.AssertType(kbObj.Model, defined, ElderenType.CreateFromObject(null, kbObj, dataType));
            }
        }

        internal static void AssertSDT(KBModel model, ICollection<EntityKey> defined, ElderenType gxType)
        {
            KBObject structureKbObj;
            // The structure object behind the type comes back through the out parameter; when it
            // is null, nothing is asserted.
            StructureInfoProvider.GetKeyToProlog(model, gxType, out structureKbObj);
            if (structureKbObj != null)
            {
                // if sdt is a business component, sdt messages buffer's is also needed
                bool isBC = structureKbObj is Transaction;
                if (isBC)
                {
                    // A null context is enough here, because the messages object is an SDT and
                    // AssertStructure handles SDTs without the context.
                    SDT sdtMessages = BasicObject.SDTMessages(model);
                    if (sdtMessages != null)
                    {
                        AssertStructure(null, defined, sdtMessages);
                    }
                }

                // build specification for SDT name and namespace
                string assertFormat = string.Format("struct_dt_i({0}, {{0}}, {{1}})",
                                                    StructureInfoProvider.GetKeyToProlog(structureKbObj.Model, new StructureTypeReference(structureKbObj.Type, structureKbObj.Id)));

                // ExternalNamespace may be null; it is asserted as it is and only gets a dot
                // appended further down when it is not null.
                string pNamespace = structureKbObj.GetPropertyValue<string>("ExternalNamespace");
                // assertFormat was built with doubled braces, so it still holds {0} and {1}, which
                // become the fact's property name and value; for a key K the line reads
                // struct_dt_i(K, name, ...).
                Global.Prolog.Assert(string.Format(assertFormat, "name", PrologFormat.ToProlog(KBObjectHelper.QualifiedNameForProlog(structureKbObj))));
                Global.Prolog.Assert(string.Format(assertFormat, "namespace", PrologFormat.ToProlog(pNamespace)));
                if (isBC)
                {
                    Global.Prolog.Assert(string.Format(assertFormat, "significantName", PrologFormat.ToProlog(KBObjectHelper.SignificantQualifiedName(structureKbObj))));
                }

                // Stays null for business components and for SDTs that are not collections;
                // AssertItems then writes no name or namespace facts for the root level.
                object pType = null;

                // build specification for SDT properties
                PropertiesSpec.AssertProperties(structureKbObj, 
                                                new System.Attribute[] { BrowsableAttribute.Yes, new FlagedAttribute("AssertSDTProperty") }, 
                                                assertFormat, false, true);

                // build specification for SDT levels
                IInternalStructureItem sdtRoot;
                // For business components, the root level supplies the key fact and, when an
                // associated table exists, a lvl fact with the mapped table id.
                if (isBC)
                {
                    sdtRoot = ((Transaction)structureKbObj).Structure.Root;
                    TransactionLevel rootLevel = sdtRoot as TransactionLevel;
                    Global.Prolog.Assert(string.Format(assertFormat, "key", StructureInfoProvider.GetLevelPrimaryKey(rootLevel, false)));

                    Table table = CalroRaServices.Tables.GetAssociatedTable(structureKbObj.Model, structureKbObj.Key, rootLevel.Id);
                    if (table != null)
                    {
                        Global.Prolog.Assert(String.Format(assertFormat, "lvl", CalroRaServices.Tables.GetMappedTableId(table.Model, table.Id)));
                    }
                }
                else
                {
                    sdtRoot = ((SDT)structureKbObj).SDTStructure.Root;
                    PropertiesObject properties = PropertiesObject.GetFrom(sdtRoot);
                    // For a collection SDT, the root level acts as the element type: its id
                    // becomes pType, and the SDT is declared as a collection of that level.
                    if (properties != null && properties.GetPropertyValue<bool>("AttCollection"))
                    {
                        pType = ((SDT)structureKbObj).SDTStructure.Root.Id;
                        Global.Prolog.Assert(String.Format(assertFormat, "collection", PrologFormat.ToString("True")));
                        Global.Prolog.Assert(String.Format(assertFormat, "datatype", StructureInfoProvider.GetKeyToProlog(structureKbObj.Key, pType)));
                    }
                }

                // build specification for SDT hierarchy
                if (pNamespace != null)
                {
                    // Dotted namespace: ExternalNamespace "A" and name "B" give "A.B"; with no
                    // namespace the result is just "B", because appending to a null string yields
                    // the name alone.
                    pNamespace += "."; 
                }
                pNamespace += structureKbObj.Name;
                AssertItems(model, defined, structureKbObj.Key, pType, sdtRoot, pNamespace);
            }
        }

        /// <summary>
        /// Asserts the facts of one level and then those of each of its items in order. With a null
        /// levelId no level facts are written, and levelKey is still built from sdtKey with the
        /// null id.
        /// </summary>
        private static void AssertItems(KBModel model, ICollection<EntityKey> defined, EntityKey sdtKey, object levelId, IInternalStructureItem level, string levelNamespace)
        {
            string levelKey = StructureInfoProvider.GetKeyToProlog(sdtKey, levelId);
            PropertiesObject levelProperties = PropertiesObject.GetFrom(level.Content);
            string assertFormat;
            string str = null;
            if (levelId != null)
            {
                assertFormat = string.Format("struct_dt_i({0}, {{0}}, {{1}})", levelKey);
                // The level name is the Type for a transaction level, the item name for a
                // collection level, and the level's own name otherwise.
                str = level is TransactionLevel ? ((TransactionLevel)level).Type :
                            levelProperties != null && levelProperties.GetPropertyValue<bool>("AttCollection") ?
                            levelProperties.GetPropertyValue<string>("idCollectionItemName") : level.Name;
                Global.Prolog.Assert(String.Format(assertFormat, "name", PrologFormat.ToProlog(str)));
                Global.Prolog.Assert(String.Format(assertFormat, "namespace", PrologFormat.ToProlog(levelNamespace)));

                if (level is TransactionLevel)
                {
                    TransactionLevel tLevel = level as TransactionLevel;
                    Table table = CalroRaServices.Tables.GetAssociatedTable(tLevel.Transaction.Model, tLevel.Transaction.Key, tLevel.Id);
                    Global.Prolog.Assert(string.Format(assertFormat, "lvl", CalroRaServices.Tables.GetMappedTableId(model, table.Id)));
                }

                // Child items get this level's name appended, so "A.B" with level "Item" becomes
                // "A.B.Item".
                levelNamespace += string.Format(".{0}", str);
            }

            // The element index restarts at 1 for each level and is passed by ref, because one
            // item can take more than one index.
            int count = 1;

            foreach (IStructureItem item in level.Items)
            {
                AssertStructureItem((KBModel)model, defined, sdtKey, levelNamespace, item, levelKey, ref count);
            }
        }

        /// <summary>
        /// Asserts struct_dt_elem_i facts for one item at position idx, recurses into nested
        /// levels, and advances idx past every element it emitted.
        /// </summary>
        internal static void AssertStructureItem(KBModel model, ICollection<EntityKey> defined, EntityKey sdtKey, string levelNamespace,
                                                IStructureItem item, string levelKey, ref int idx)
        {
            // levelKey and idx are fixed into the format, leaving {0} and {1} for the property
            // name and value.
            string assertFormat = string.Format("struct_dt_elem_i({0}, {1}, {{0}}, {{1}})", levelKey, idx);
            // name holds the normalized form, while camelname keeps the item name as written.
            Global.Prolog.Assert(string.Format(assertFormat, "name", PrologFormat.ToProlog(Normalize.PropertyName(item.Name))));
            Global.Prolog.Assert(string.Format(assertFormat, "camelname", PrologFormat.ToProlog(item.Name)));
            PropertiesObject itemProperties = PropertiesObject.GetFrom(item);
            object levelObj = null;
            ITypedObject itemObj = null;
            // A nested level is typed as "[key, 0, 0]", using its own level key; transaction
            // levels use their primary key as the level id and SDT levels their Id.
            if (item is IInternalStructureItem)
            {
                if (item is TransactionLevel)
                {
                    levelObj = StructureInfoProvider.GetLevelPrimaryKey(item as TransactionLevel, true);
                }
                else
                {
                    levelObj = ((CaldaTro.Common.Parts.SDT.SDTLevel)item).Id;
                }
                string levelSpec = string.Format("[{0}, 0, 0]", StructureInfoProvider.GetKeyToProlog(sdtKey, levelObj));
                Global.Prolog.Assert(string.Format(assertFormat, "type", levelSpec));
            }
            else if (item.Content is ITypedObject)
            {
                itemObj = item.Content as ITypedObject;

                // An explicit DomainKey property takes precedence; otherwise the item uses the
                // domain its typed object is based on, if there is one.
                EntityKey domain = itemProperties.GetPropertyValue<EntityKey>("DomainKey");
                if (domain == null && itemObj is IDomainTypedObject)
                {
                    if (((IDomainTypedObject)itemObj).DomainBasedOn != null)
                    {
                        domain = ((IDomainTypedObject)itemObj).DomainBasedOn.Key;
                    }
                }
                if (domain != null)
                {
                    Global.Prolog.Assert(string.Format(assertFormat, "basedon", domain.Id));
                }

                AttCustomType customType = itemProperties.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
                StructureSpec.AssertTypeProperty(model, 
                    assertFormat, 
                    defined,
                    itemObj, ElderenType.Create(itemProperties, customType));
            }

            if (itemProperties != null)
            {
                Global.Prolog.Assert(string.Format(assertFormat, "pic", PrologFormat.ToProlog(itemProperties.GetPropertyValue<string>("ATT_PICTURE"))));
            }

            // Transaction levels are always collections; other items follow their AttCollection
            // property.
            Global.Prolog.Assert(String.Format(assertFormat, "collection", PrologFormat.ToProlog(item is TransactionLevel || (itemProperties != null && itemProperties.GetPropertyValue<bool>("AttCollection")) ? "True" : "False")));

            if (item is TransactionAttribute)
            {
                // Only transaction attributes get an attributeid fact, holding the id of the
                // underlying attribute.
                Global.Prolog.Assert(string.Format(assertFormat, "attributeid", PrologFormat.ToString(((TransactionAttribute)item).Attribute.Id.ToString())));
            }

            // Uses the same property filter as the structure header: browsable properties flagged
            // AssertSDTProperty.
            PropertiesSpec.AssertProperties(itemProperties, new System.Attribute[] { BrowsableAttribute.Yes, new FlagedAttribute("AssertSDTProperty") }, assertFormat, false, true);

            if (item is IInternalStructureItem)
            {
                // The recursion uses the same levelObj that typed this item, so the nested level's
                // facts use the key given in its type fact.
                AssertItems(model, defined, sdtKey, levelObj, item as IInternalStructureItem, levelNamespace);
            }

            // Advanced after the recursion, which has no effect here because nested items count
            // from their own 1 in AssertItems.
            idx++;

            // Bitmap, audio and video items get an extra companion element at the next index,
            // named item name plus "_GXI", flagged isadd and typed VARCHAR with 2048 and 0. An
            // Image item at index 3 also yields Image_GXI at 4, and the next item starts at 5.
            if (itemObj != null && (itemObj.Type == eDBType.BITMAP || itemObj.Type == eDBType.GX_AUDIO || itemObj.Type == eDBType.GX_VIDEO))
            {
                assertFormat = string.Format("struct_dt_elem_i({0}, {1}, {{0}}, {{1}})", levelKey, idx);
                Global.Prolog.Assert(string.Format(assertFormat, "name", PrologFormat.ToProlog(Normalize.PropertyName(string.Format("{0}_GXI", item.Name)))));
                Global.Prolog.Assert(string.Format(assertFormat, "camelname", PrologFormat.ToProlog(string.Format("{0}_GXI", item.Name))));
                Global.Prolog.Assert(String.Format(assertFormat, "collection", PrologFormat.ToProlog(item is TransactionLevel || (itemProperties != null && itemProperties.GetPropertyValue<bool>("AttCollection")) ? "True" : "False")));

                Global.Prolog.Assert(string.Format(assertFormat, "isadd", PrologFormat.ToProlog("True")));
                StructureSpec.AssertTypeProperty(assertFormat, StructureSpec.AssertType(model, defined, ElderenType.Create(null, eDBType.VARCHAR)), eDBType.VARCHAR, 2048, 0, false);
                idx++;
            }
        }

        /// <summary>
        /// Only external object types are handled. Each member's type, and each parameter type of
        /// method members, goes to AssertType, so any SDTs they use are asserted too.
        /// </summary>
        internal static void AssertWebService(KBModel model, ICollection<EntityKey> defined, ElderenType gxType)
        {
            if (gxType.DataType == eDBType.GX_EXTERNAL_OBJECT)
            {
                ITypedObjectInfo objInfo = DataTypeProvider.GetProvider(model).GetObjectInfo(model, gxType);
                if (objInfo != null)
                {
                    foreach (IMemberInfo pem in objInfo.GetPEMs())
                    {
                        AssertType(model, defined, pem.Type);
                        if (pem is IMethodInfo)
                        {
                            foreach (IParameterInfo param in ((IMethodInfo)pem).Parameters)
                            {
                                AssertType(model, defined, param.Type);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null type info and objects that are not ITypedObject are ignored. Domains take their
        /// type from their properties and custom type, and SDT-typed objects from their properties
        /// and type id.
        /// </summary>
        private static void AssertType(KBModel model, ICollection<EntityKey> defined, ITypedObjectInfo customType)
        {
            if (customType == null)
            {
                return;
            }
            ITypedObject itemObj = customType.TypedObject as ITypedObject;
            if (itemObj != null)
            {
                PropertiesObject itemProperties = PropertiesObject.GetFrom(itemObj);
                ElderenType gxType = null;
                if (itemObj is Domain)
                {
                    AttCustomType customType1 = itemProperties.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
                    gxType = ElderenType.Create(itemProperties, customType1);
                }
                else if (itemObj.Type == eDBType.GX_SDT)
                {
                    gxType = ElderenType.Create(itemProperties, itemObj.Type, customType.TypeId);
                }

                // Only types that resolve to an SDT are passed on to StructureSpec.
                if (gxType != null && gxType.DataType == eDBType.GX_SDT)
                {
                    StructureSpec.AssertType(model, defined, gxType);
                }
            }
        }
    }
}
