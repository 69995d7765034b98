/*
 * Resolves structured data types (SDTs) and their nested levels from model keys or type names. A
 * key that is the SDT itself loads the SDT directly. Any other key is climbed through the model's
 * compound-key chain to its owning SDT, whose structure tree is then searched or walked. Name
 * building, module lookup and type-info listing all rely on that climb and build dotted names from
 * level names, using a level's collection item name where the level is flagged as a collection.
 * All members are static and there are no fields, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Jalnora.Common.Helpers.Logger;
using Jalnora.Common.Helpers.Structure;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.UDM;
using CaldaTro.Common.Types;

using Jalnora.Udm.Framework;
using UDMFramework = Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Framework.Services;
using Jalnora.Architecture.Common.Entities;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Modules;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Objects.Containers;

namespace CaldaTro.Common.Objects.Sdt
{
	public class SDTLoader
	{
		#region Static Methods

        /// <summary>
        /// Unlike the other lookups here, a null key throws instead of yielding null.
        /// </summary>
        private static SDT GetSDT(KBObjectKey sdtKey)
        {
            if (sdtKey == null)
            {
                throw new ArgumentNullException("sdtKey");
            }

            return SDT.Get(sdtKey.Model, sdtKey.Id);
        }
#region Get Generic Methods

        /// <summary>
        /// Shared by both GetItem overloads and GetParent, and true only when an item was found.
        /// Both outs are reset first, so a null model or key returns false with both still null.
        /// </summary>
        private static bool GetSDTItem(KBModel model, EntityKey itemKey, out SDT sdt, out ISDTStructureItem sdtItem)
        {
            sdt = null;
            sdtItem = null;

            if (model == null || itemKey == null)
                return false;

            if (itemKey.Type == ObjClass.SDT)
            {
                sdt = GetSDT(new KBObjectKey(model, itemKey));
                // For an SDT key the root level stands for the item, so a missing SDT gives false.
                sdtItem = (sdt != null ? sdt.SDTStructure.Root : null);
                return (sdtItem != null);
            }

            // Any other key is climbed to its outermost SDT-class compound key; if none exists the
            // lookup fails.
            EntityKey sdtKey = GetSDTKey(model, itemKey);

            if (sdtKey != null && sdtKey.Type == ObjClass.SDT)
            {
                sdt = GetSDT(new KBObjectKey(model, sdtKey));
                // Scans every item of the tree for one whose entity key equals the requested key,
                // and the first match wins. When nothing matches, false is returned but sdt keeps
                // the SDT already loaded.
                foreach (ISDTStructureItem item in sdt.SDTStructure.Root.GetAllItems<ISDTStructureItem>())
                {
                    if (item.ItemEntity.Key == itemKey)
                    {
                        sdtItem = item;
                        return true;
                    }
                }
            }
            return false;
        }
#endregion

        #region GetItem

        /// <summary>
        /// Gets the SDT or SDT item by key
        /// </summary>
        /// <param name="model">KBModel were the SDT/SDT item is defined</param>
        /// <param name="itemKey">Key of the SDT/SDT item</param>
        /// <returns>Return the SDT (as SDTLevel) if it's a SDT or the corresponding SDT Item (as SDTLevel or SDTLevelEntity) if it's an SDT Item</returns>
        public static ISDTStructureItem GetItem(KBModel model, EntityKey itemKey)
        {
            SDT sdt;
            ISDTStructureItem sdtItem;
            if (GetSDTItem(model, itemKey, out sdt, out sdtItem))
            {
                return sdtItem;
            }
            return null;
        }

        /// <summary>
        /// Same lookup, but also reports whether the found item's entity is flagged AttCollection.
        /// The ref value is left untouched when nothing is found.
        /// </summary>
        public static ISDTStructureItem GetItem(KBModel model, EntityKey itemKey, ref bool isCollection)
        {
            SDT sdt;
            ISDTStructureItem sdtItem;
            if (GetSDTItem(model, itemKey, out sdt, out sdtItem))
            {
                isCollection = sdtItem.ItemEntity.GetPropertyValue<bool>("AttCollection");
                return sdtItem;                
            }
            return null;
        }
        #endregion

        #region GetName

        /// <summary>
        /// An SDT key yields the SDT name. An item key first tries a tree search seeded with the
        /// SDT name; failing that, it rebuilds the dotted name from raw entities along the
        /// compound-key chain. The key must not be null, and null is returned when no route
        /// succeeds.
        /// </summary>
        internal static string GetName(KBModel model, EntityKey key)
        {
            if (key.Type == ObjClass.SDT)
            {
                SDT sdt = SDT.Get(model, key.Id);
                if (sdt != null)
                {
                    return sdt.Name;
                }
            }
            else
            {
                EntityKey itemKey = GetSDTKey(model, key);

                if (itemKey != null && itemKey.Type == ObjClass.SDT)
                {
                    string fullName = null;
                    SDT sdt = SDT.Get(model, itemKey.Id);
                    if (sdt != null && SDTLoader.GetLevelName(key, sdt.SDTStructure.Root, sdt.Name, ref fullName))
                    {
                        return fullName;
                    }

                    // Walk up the compound-key chain from the item toward the structure part,
                    // pushing each key; the stack then yields the outermost level first and the
                    // requested item last, which is the order the dotted name is built in.
                    Stack<EntityKey> childsKey = new Stack<EntityKey>();
                    // A key that is already the structure part needs no walk, so the loop is
                    // skipped and the stack stays empty.
                    bool rootIncluded = key.Type == PartType.SDTStructure;
                    EntityKey compoundKey = null;
                    while (!rootIncluded)
                    {
                        childsKey.Push(key);
                        compoundKey = model.Objects.GetCompoundKey(key);
                        rootIncluded = (compoundKey == null || compoundKey.Type == PartType.SDTStructure);
                        key = compoundKey;
                    }
                    // compoundKey is set only when the walk reached the structure part. A chain
                    // ending with no parent, or a key that was the structure part from the start,
                    // skips the rebuild and returns null.
                    if (compoundKey != null)
                    {
                        //'Temporal' SDT
                        SDTStructurePart sdtStructureTmp = new SDTStructurePart(new SDT(model));
                        bool found = true;
                        StringBuilder sbFullName = new StringBuilder();
                        while (childsKey.Count > 0)
                        {
                            key = childsKey.Pop();
                            UDMFramework.Entity sdtItemEntity = model.Objects.GetEntity(key.Type, key.Id);
                            if (sdtItemEntity == null)
                            {
                                // One missing entity anywhere in the chain abandons the whole
                                // name.
                                found = false;
                                break;
                            }
                            // Each entity is copied into a level bound to a throwaway structure
                            // part only so its properties can be read.
                            SDTLevelEntity sdtLevel = new SDTLevelEntity(sdtStructureTmp);
                            UDMFramework.Entity.LoadFrom<SDTLevelEntity>(sdtLevel, sdtItemEntity);

                            bool isCollection = sdtLevel.GetPropertyValue<bool>("AttCollection");

                            // Only the first popped level, right under the structure part,
                            // supplies the base name; every later level adds a dot and either its
                            // collection item name or its own name.
                            if (!rootIncluded)
                            {
                                sbFullName.Append('.');
                                sbFullName.Append(sdtLevel.GetPropertyValue<string>(isCollection ? "idCollectionItemName" : "Name"));
                            }
                            else
                            {
                                // Example: SDT "Order" whose root is not a collection, and a child
                                // flagged as a collection with item name "Line", gives
                                // "Order.Line". Without a loaded SDT, the root level's own name is
                                // used instead.
                                sbFullName.Append(sdt == null ? sdtLevel.GetPropertyValue<string>("Name") : sdt.Name);
                                if (isCollection)
                                {
                                    sbFullName.Append('.');
                                    sbFullName.Append(sdtLevel.GetPropertyValue<string>("idCollectionItemName"));
                                }

                            }

                            // Clears the flag so every later level takes the dotted branch.
                            rootIncluded = false;
                        }
                        if (found)
                        {
                            return sbFullName.ToString();
                        }
                    }
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// GetName and GetModule both depend on this, and GetName also checks that the result is of
        /// SDT class.
        /// </summary>
        private static EntityKey GetSDTKey(KBModel model, EntityKey key)
        {
            return model.Objects.GetRootCompoundKey(key, ObjClass.SDT);
        }

        /// <summary>
        /// Returns the module of the SDT owning the key. Here any non-null root key's id is looked
        /// up, with no check of its type.
        /// </summary>
        internal static Module GetModule(KBModel model, EntityKey key)
        {
            if (key.Type == ObjClass.SDT)
            {
                SDT sdt = SDT.Get(model, key.Id);
                if (sdt != null)
                {
                    return sdt.Module;
                }
            }
            else
            {
                //Navigate to get the SDT since the SDT exits
                EntityKey itemKey = GetSDTKey(model, key);

                if (itemKey != null)
                {
                    SDT sdt = SDT.Get(model, itemKey.Id);
                    if (sdt != null)
                    {
                        return sdt.Module;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Yields the collection item name only for a level flagged AttCollection. A null or
        /// non-collection level yields null, so callers fall back to the level's own name.
        /// </summary>
        private static string GetItemNamePropertyValue(PropertiesObject level)
        {
            if (level != null && level.GetPropertyValue<bool>("AttCollection"))
            {
                return level.GetPropertyValue<string>("idCollectionItemName");
            }
            return null;
        }

        /// <summary>
        /// Builds the name upward: the current part is prepended, then the parent is handled, so
        /// the result reads outermost first. Example: a collection level with item name "Line"
        /// under a root named "Order" gives "Line", then "Order.Line". Every path returns true.
        /// </summary>
        internal static bool GetLevelName(SDTLevel currentLevel, ref string levelName)
        {
            bool ret = true;
            string currentPartName = GetItemNamePropertyValue(currentLevel.ItemEntity);
            if (string.IsNullOrEmpty(currentPartName))
            {
            	//No collection item name setted
                currentPartName = currentLevel.Name;
            }

            if (string.IsNullOrEmpty(levelName))
            {
                levelName = currentPartName;
            }
            else
            {
                levelName = string.Format("{0}.{1}", currentPartName, levelName);
            }
            if (currentLevel.Parent != null)
            {
                ret &= GetLevelName(currentLevel.Parent, ref levelName);
            }

            return ret;
        }

        /// <summary>
        /// Depth-first search for key. levelNamespace carries the dotted prefix built so far and
        /// starts as the SDT name.
        /// </summary>
        private static bool GetLevelName(EntityKey key, StructureItem<SDTLevelEntity> currentLevel, string levelNamespace, ref string levelName)
        {
            SDTLevelEntity currentEntity = currentLevel.Content as SDTLevelEntity;
            string newName = GetItemNamePropertyValue(currentEntity);
            if (newName != null)
            {
                // A collection level adds its item name before the match test, so a matched
                // collection level ends with that item name.
                levelNamespace = levelNamespace + string.Format(".{0}", newName);
            }

            if (currentEntity.Key.Equals(key))
            {
                levelName = levelNamespace;
                return true;
            }
            else
            {
                // A non-collection level adds its own name only for its children and only when the
                // prefix is not already exactly that name. This keeps a root named like its SDT
                // from appearing twice. A matched non-collection level therefore gets the prefix
                // built by its ancestors.
                if (newName == null && levelNamespace != currentEntity.Name)
                {
                    levelNamespace = levelNamespace + string.Format(".{0}", currentEntity.Name);
                }
            }

            // Children are tried in order and the first subtree that finds the key stops the
            // search.
            foreach (SDTLevel child in currentLevel.GetItems<SDTLevel>())
            {
                if (GetLevelName(key, child, levelNamespace, ref levelName))
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Lazily lists type infos of SDTs in the model. An empty hint keeps every SDT; otherwise
        /// an SDT is kept when its name or qualified name is a case-insensitive prefix of the hint.
        /// For example, the hint "Order.Line" keeps SDT "Order".
        /// </summary>
        internal static IEnumerable<StructuredTypeInfo> GetDatatypes(KBModel model, bool allLevels, string nameHint)
        {
            foreach (SDT sdt in SDT.GetAll(model))
                if (string.IsNullOrEmpty(nameHint) || 
                    nameHint.StartsWith(sdt.Name, StringComparison.InvariantCultureIgnoreCase)  ||
                    nameHint.StartsWith(sdt.QualifiedName.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    foreach (StructuredTypeInfo sti in GetDatatypes(sdt, allLevels))
                        yield return sti;
        }

        internal static IEnumerable<StructuredTypeInfo> GetDatatypes(SDT sdt, bool allLevels)
        {
            return sdt.GetStructuredTypes(allLevels);
        }

        internal static IEnumerable<StructuredTypeInfo> GetActualDatatypes(SDT sdt, bool allLevels)
        {
            return GetActualDatatypes(sdt.SDTStructure, allLevels);
        }

        /// <summary>
        /// Yields the SDT's own type info first. With allLevels it then yields the collection
        /// levels, walked from the root and seeded with the root's name.
        /// </summary>
        internal static IEnumerable<StructuredTypeInfo> GetActualDatatypes(SDTStructurePart sdtStructure, bool allLevels)
        {
            SDTLevel root = sdtStructure.Root;
            yield return new SDTTypeInfo(sdtStructure.SDT);
            if (allLevels)
                foreach (StructuredTypeInfo sti in GetDatatypes(sdtStructure.Model, root, root.Name))
                    yield return sti;
        }

        /// <summary>
        /// Accepts the resolved SDT only when it belongs to the given module. When the given module
        /// is the root module, an SDT from any module is accepted.
        /// </summary>
        private static SDT ResolveSDTByName(Module parentMdl, string sdtName)
        {
            SDT structure = SDT.ResolveName(parentMdl, sdtName);
            return ((structure != null) && ((structure.Module == parentMdl) || parentMdl.IsRootModule())) ? structure : null;
        }

        internal static StructuredTypeInfo GetDatatype(KBModel model, bool allLevels, string name)
        {
            Module parentMdl = model.RootModule;
            // Strips any module part from the text; the out argument replaces the root module set
            // above.
            name = StructureHelper.GetTypeFromText(model, name, out parentMdl);
            SDT sdt = ResolveSDTByName(parentMdl, name);
            if (sdt != null)
                return new SDTTypeInfo(sdt);

            // A dotted name that is not itself an SDT is split at its first dot: the head must
            // resolve to an SDT. Each level type info is then compared, ignoring case, by Name or
            // ObjectName. Example: "Order.Line" resolves "Order", then matches the yielded
            // "Order.Line".
            if (allLevels && name.Contains("."))
            {
                string root = name.Substring(0, name.IndexOf("."));
                
                sdt = ResolveSDTByName(parentMdl, root);
                if (sdt != null)
                {                  
                    SDTLevel item = sdt.SDTStructure.Root;
                    foreach (StructuredTypeInfo sti in GetDatatypes(model, item, item.Name))
                    {
                        if (string.Compare(name, sti.Name, true) == 0 ||
                            string.Compare(name, sti.ObjectName, true) == 0)
                            return sti;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Yields type info only for collection levels, whose namespace is extended by the item
        /// name. A non-collection level adds its own name to the prefix of its descendants, unless
        /// the namespace already equals that name, ignoring case. Example: a root "Order" seeded
        /// with "Order" stays "Order". A non-collection child "Customer" gives its descendants the
        /// prefix "Order.Customer".
        /// </summary>
        private static IEnumerable<StructuredTypeInfo> GetDatatypes(KBModel model, SDTLevel currentItem, string sdtNamespace)
        {
            string itemName = GetItemNamePropertyValue(currentItem.Content as PropertiesObject);
            if (!string.IsNullOrEmpty(itemName))
            {
                sdtNamespace = sdtNamespace + string.Format(".{0}", itemName);
                UDMFramework.Entity sdtEntity = currentItem.Content as UDMFramework.Entity;
                // The type reference is built from the level entity's key type and id, and the
                // level itself is kept with it.
                yield return new SDTLevelTypeInfo(currentItem.SDT.Module, new StructureTypeReference(sdtEntity.Key.Type, sdtEntity.Key.Id), sdtNamespace, currentItem);
            }

            if (itemName == null &&
                String.Compare(sdtNamespace, currentItem.Name, true) != 0)
            {
                sdtNamespace = sdtNamespace + string.Format(".{0}", currentItem.Name);
            }

            foreach (SDTLevel child in currentItem.GetItems<SDTLevel>())
            {
                foreach (StructuredTypeInfo sti in GetDatatypes(model, child, sdtNamespace))
                {
                    yield return sti;
                }
            } 
        }

        /// <summary>
        /// Gets the SDT for a SDT item using the model and SDT item key.
        /// </summary>
        /// <param name="model">KBModel were the SDT item is defined.</param>
        /// <param name="key">Key of the SDT item.</param>
        /// <returns>Return the SDT for a SDT item.</returns>
        public static SDT GetParent(KBModel model, EntityKey key)
        {
            SDT sdt;
            ISDTStructureItem sdtItem;
            // Only a found item returns its SDT, so an existing SDT without a matching item gives
            // null.
            if (GetSDTItem(model, key, out sdt, out sdtItem))
            {
                return sdt;
            }
            return null;
        }

        /// <summary>
        /// Non-SDT keys are returned unchanged, and an SDT key maps to its root level's entity key.
        /// The SDT.Get result is used directly, so the SDT is expected to exist.
        /// </summary>
        internal static EntityKey GetChildKey(KBModel model, EntityKey itemKey)
        {
            if (itemKey.Type != ObjClass.SDT)
            {
                return itemKey;
            }

            SDT sdt = SDT.Get(model, itemKey.Id);
            return sdt.SDTStructure.Root.ItemEntity.Key;
        }

        #endregion
    }
}
