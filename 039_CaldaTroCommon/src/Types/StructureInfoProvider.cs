/*
 * Resolves structured type references (business component transactions and their levels, external
 * objects and SDTs) into names, modules, structure items, member lists and type infos, and
 * converts them to and from a bracketed "[class,id,info]" text form. A transaction level is
 * identified by a key string built from the primary key attribute ids of that level and all its
 * ancestor levels. GetLevel and GetName find levels by comparing those strings. Most public
 * methods branch on the reference's object class: Transaction, ExternalObject, or anything else
 * handed to SDTLoader. GetKeyToProlog writes the bracketed form and GetTypeFromProlog parses it
 * back into an ElderenType.
 */
namespace CaldaTro.Common.Types
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Jalnora.Common.Helpers.Structure;
	using Jalnora.Architecture.Common.Objects;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Objects.Sdt;
	using CaldaTro.Common.Parts;
	using CaldaTro.Common.Parts.SDT;
	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.CustomTypes;
	using Jalnora.Architecture.Datatypes;
	using Jalnora.Udm.Framework;
	using System.Text.RegularExpressions;

	public class StructureInfoProvider
	{
		/// <summary>
		/// Depth-first search below currLevel for the level whose GetLevelPrimaryKey string equals
		/// levelKey. levelItemName collects the dotted path of level Types: starting from
		/// "Invoice", a match two levels down leaves "Invoice.Line.Tax". On failure null is
		/// returned and levelItemName is left unchanged.
		/// </summary>
		static TransactionLevel GetLevel(TransactionLevel currLevel, string levelKey, ref string levelItemName)
		{
			foreach (TransactionLevel currLevelItem in currLevel.GetItems<TransactionLevel>())
			{
				string currLevelItemName = string.Format("{0}.{1}", levelItemName, currLevelItem.Type);
				string currLevelKey = GetLevelPrimaryKey(currLevelItem);
				if (string.Compare(currLevelKey, levelKey) == 0)
				{
					levelItemName = currLevelItemName;
					return currLevelItem;
				}
				// The recursion works on this branch's own name copy, so a branch that fails does
				// not alter the caller's name.
				TransactionLevel childLevelItem = GetLevel(currLevelItem, levelKey, ref currLevelItemName);
				if (childLevelItem != null)
				{
					levelItemName = currLevelItemName;
					return childLevelItem;
				}
			}
			return null;
		}

		/// <summary>
		/// Yields a BCLevelTypeInfo for currLevel, named by appending its Type to levelNamespace,
		/// then recurses into child levels in pre-order. Siblings share the same prefix because the
		/// string is passed by value. partialKey is only passed along.
		/// </summary>
		static IEnumerable<StructuredTypeInfo> GetDatatypes(StructureTypeReference partialKey, TransactionLevel currLevel, string levelNamespace)
		{
			levelNamespace += string.Format(".{0}", currLevel.Type);
			BCLevelTypeInfo bcInfo = new BCLevelTypeInfo(currLevel);
			bcInfo.Name = levelNamespace;
			yield return bcInfo;
			foreach (TransactionLevel level in currLevel.GetItems<TransactionLevel>())
			{
				foreach (StructuredTypeInfo sti in GetDatatypes(partialKey, level, levelNamespace))
				{
					yield return sti;
				}
			}
		}

		/// <summary>
		/// Walks down from level to find the target, by Id when levelId is positive or by FullType
		/// when levelId is 0; a negative levelId matches nothing. The found level's key attribute
		/// ids are added first, then each ancestor appends its own while unwinding, so the list
		/// runs target, parent, ..., root. Returns whether the target was found.
		/// </summary>
		static bool GetLevelPrimaryKey(int levelId, string levelType, TransactionLevel level, List<int> attKeys)
		{
			if ((levelId == 0 && string.Compare(levelType, level.FullType) == 0)
				|| (levelId > 0 && levelId == level.Id))
			{
				attKeys.AddRange(level.PrimaryKey.Select(attKey => attKey.Attribute.Id));
				return true;
			}
			else
			{
				bool newLevelAdded = false;
				foreach (TransactionLevel childLevel in level.GetItems<TransactionLevel>())
				{
					if (GetLevelPrimaryKey(levelId, levelType, childLevel, attKeys))
					{
						newLevelAdded = true;
						// Stops at the first branch that contains the target, so keys from only
						// one path are collected.
						break;
					}
				}
				if (newLevelAdded)
				{
					attKeys.AddRange(level.PrimaryKey.Select(attKey => attKey.Attribute.Id));
				}
				return newLevelAdded;
			}
		}

		public static string GetLevelPrimaryKey(TransactionLevel level)
		{
			return GetLevelPrimaryKey(level, true);
		}

		/// <summary>
		/// Searches from the structure root. Example: target key attribute 7, parent keys 3 and 5
		/// give the list [7,3,5], which becomes "[3,5,7]" when ordered and "[7,3,5]" otherwise. If
		/// the level is not found, result stays null and "[]" is returned.
		/// </summary>
		public static string GetLevelPrimaryKey(TransactionLevel level, bool ordered)
		{
			List<int> attKeys = new List<int>();
			GetLevelPrimaryKey(level.Id, level.FullType, level.Structure.Root, attKeys);
			if (ordered)
				attKeys.Sort();
			string result = null;
			for (int i = 0; i < attKeys.Count; i++)
			{
				// Concatenating null gives an empty string, so only elements after the first get a
				// leading comma.
				result += (i > 0 ? "," : null) + attKeys[i];
			}
			return string.Format("[{0}]", result);
		}

		/// <summary>
		/// Transaction references are returned unchanged; any other reference is mapped to its
		/// child entity through SDTLoader.
		/// </summary>
		public static StructureTypeReference GetChildItemKey(KBModel model, StructureTypeReference itemKey)
		{
			if (itemKey.Type == ObjClass.Transaction)
			{
				return itemKey;
			}
			else
			{
				EntityKey childKey = SDTLoader.GetChildKey(model, itemKey.Key);
				return new StructureTypeReference(childKey.Type, childKey.Id);
			}
		}

		/// <summary>
		/// With no reference or no AdditionalInfo, the whole business component is meant: the root
		/// is returned and infoType is set to GX_BUSCOMP. Otherwise AdditionalInfo is used as a
		/// level key string, and infoType and isCollection are left untouched.
		/// </summary>
		public static IStructureItem GetItem(Transaction trn, StructureTypeReference itemKey, ref bool isCollection, ref eDBType infoType)
		{
			if (itemKey == null || itemKey.AdditionalInfo == null)
			{
				infoType = eDBType.GX_BUSCOMP;
				return trn.Structure.Root;
			}
			else
			{
				return trn.Structure.Root.GetLevelByKey(itemKey.AdditionalInfo);
			}
		}

		/// <summary>
		/// Only the whole external object is supported. A reference that carries AdditionalInfo
		/// yields null.
		/// </summary>
		public static IStructureItem GetItem(ExternalObject exo, StructureTypeReference itemKey, ref bool isCollection, ref eDBType infoType)
		{
			if (itemKey == null || itemKey.AdditionalInfo == null)
			{
				infoType = eDBType.GX_EXTERNAL_OBJECT;
				return exo.EXOStructure.ExternalPropertiesRoot;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// itemKey is dereferenced at once, so unlike the per-object overloads it must not be null.
		/// Anything that is neither a transaction nor an external object is treated as an SDT.
		/// </summary>
		public static IStructureItem GetItem(KBModel model, StructureTypeReference itemKey, ref bool isCollection, ref eDBType infoType)
		{
			EntityKey kbKey = itemKey.Key;
			if (itemKey.Type == ObjClass.Transaction)
			{
				return GetItem(Transaction.Get(model, kbKey.Id), itemKey, ref isCollection, ref infoType);
			}
			else if (itemKey.Type == ObjClass.ExternalObject)
			{
				return GetItem(ExternalObject.Get(model, kbKey.Id), itemKey, ref isCollection, ref infoType);
			}
			else
			{
				infoType = eDBType.GX_SDT;
				return SDTLoader.GetItem(model, kbKey, ref isCollection);
			}
		}

		/// <summary>
		/// Returns null when the type does not deserialize into a structure reference.
		/// </summary>
		public static string GetName(KBModel model, ElderenType type)
		{
			StructureTypeReference s = StructureTypeReference.Deserialize(type);
			if (s == null)
				return null;
			return GetName(model, s);
		}

		public static string GetName(KBModel model, AttCustomType type)
		{
			StructureTypeReference s = StructureTypeReference.Deserialize(type);
			if (s == null)
				return null;
			return GetName(model, s);
		}

		/// <summary>
		/// Transaction levels are named by their dotted path from GetLevel, such as "Invoice.Line".
		/// The result is null when the object is missing or the level key matches no level.
		/// </summary>
		public static string GetName(KBModel model, StructureTypeReference itemKey)
		{
			string result = null;
			if (itemKey.Type == ObjClass.Transaction)
			{
				Transaction trn = Transaction.Get(model, itemKey.Id);
				if (trn != null)
				{
					if (itemKey.AdditionalInfo == null)
					{
						result = trn.Name;
					}
					else
					{
						string levelItemName = trn.Name;
						if (GetLevel(trn.Structure.Root, itemKey.AdditionalInfo, ref levelItemName) != null)
						{
							result = levelItemName;
						}
					}
				}
			}
			else if (itemKey.Type == ObjClass.ExternalObject)
			{
				ExternalObject exo = ExternalObject.Get(model, itemKey.Id);
				if (exo != null)
				{
					result = exo.Name;
				}
			}
			else
			{
				result = SDTLoader.GetName(model, itemKey.Key);
			}
			return result;
		}

		public static Module GetModule(KBModel model, ElderenType type)
		{
			StructureTypeReference s = StructureTypeReference.Deserialize(type);
			if (s == null)
				return null;
			return GetModule(model, s);
		}

		public static Module GetModule(KBModel model, AttCustomType type)
		{
			StructureTypeReference s = StructureTypeReference.Deserialize(type);
			if (s == null)
				return null;
			return GetModule(model, s);
		}

		/// <summary>
		/// Same dispatch as GetName, returning the owning module instead, or null when the object
		/// is not found.
		/// </summary>
		public static Module GetModule(KBModel model, StructureTypeReference itemKey)
		{
			Module result = null;
			if (itemKey.Type == ObjClass.Transaction)
			{
				Transaction trn = Transaction.Get(model, itemKey.Id);
				if (trn != null)
				{
					result = trn.Module;
				}
			}
			else if (itemKey.Type == ObjClass.ExternalObject)
			{
				ExternalObject exo = ExternalObject.Get(model, itemKey.Id);
				if (exo != null)
				{
					result = exo.Module;
				}
			}
			else
			{
				result = SDTLoader.GetModule(model, itemKey.Key);
			}
			return result;
		}

		/// <summary>
		/// An empty sequence results when model is null. SDT types come first when the Structured
		/// flag is set, with the StructuredLevel flag choosing level types; transaction types
		/// follow when BusinessComponent is set.
		/// </summary>
		internal static IEnumerable<StructuredTypeInfo> GetDatatypes(IModelDataTypeProvider model, ObjectBaseTypeValue types, string nameHint)
		{
			if (model != null)
			{
				if ((types & ObjectBaseTypeValue.Structured) != 0)
				{
					bool isLevel = ((types & ObjectBaseTypeValue.StructuredLevel) != 0);
					foreach (StructuredTypeInfo sti in model.GetSdtTypes(isLevel, nameHint))
					{
						yield return sti;
					}
				}
				if ((types & ObjectBaseTypeValue.BusinessComponent) != 0)
				{
					foreach (StructuredTypeInfo sti in model.GetTransactionTypes(nameHint))
					{
						yield return sti;
					}
				}
			}
		}

		/// <summary>
		/// The owner must be a Transaction, because of the cast. Nothing is yielded unless it is a
		/// business component. The whole-BC info comes first, then every level under the root with
		/// names like "Trn.Level.Sub".
		/// </summary>
		internal static IEnumerable<StructuredTypeInfo> GetActualTransactionStructuredTypes(StructurePart structure)
		{
			Transaction trn = (Transaction)structure.KBObject;
			if (trn.IsBusinessComponent)
			{
				StructureTypeReference bcKey = new StructureTypeReference(trn.Type, trn.Id, null);
				yield return new BCTypeInfo(trn);
				foreach (TransactionLevel level in structure.Root.GetItems<TransactionLevel>())
				{
					foreach (StructuredTypeInfo sti in GetDatatypes(bcKey, level, trn.Name))
					{
						yield return sti;
					}
				}
			}
		}

		/// <summary>
		/// SDT lookup is tried first and wins if it finds something. Otherwise the business
		/// component lookup result is returned as is, even when it is null.
		/// </summary>
		internal static StructuredTypeInfo GetDatatype(KBModel model, ObjectBaseTypeValue types, string description)
		{
			if ((model != null) && (!string.IsNullOrEmpty(description)))
			{
				if ((types & ObjectBaseTypeValue.Structured) != 0)
				{
					bool isLevel = ((types & ObjectBaseTypeValue.StructuredLevel) != 0);
					StructuredTypeInfo sti = SDTLoader.GetDatatype(model, isLevel, description);
					if (sti != null)
					{
						return sti;
					}
				}
				if ((types & ObjectBaseTypeValue.BusinessComponent) != 0)
				{
					Module IdBCServices;
					string basedName = StructureHelper.GetTypeFromText(model, description, out IdBCServices);
					// The level suffix is stripped so that ResolveName receives only the
					// transaction name, while the full dotted name is still matched by GetBCInfo.
					return GetBCInfo(Transaction.ResolveName(IdBCServices, GetBCBaseName(basedName)), basedName);
				}
			}
			return null;
		}

		/// <summary>
		/// "Invoice.Line.Tax" gives "Invoice" and "Invoice" stays "Invoice". A leading dot, as in
		/// ".x", returns the name unchanged because idx 0 is not treated as a split.
		/// </summary>
		public static string GetBCBaseName(string name)
		{
			var idx = name.IndexOf('.');
			if (idx <= 0)
				return name;
			return name.Substring(0, idx);
		}

		/// <summary>
		/// Dotted names are matched case-insensitively against the transaction's structured types;
		/// if none matches, the method falls through to null. Plain names build a new info keyed on
		/// the transaction, using the module for stored objects.
		/// </summary>
		public static StructuredTypeInfo GetBCInfo(Transaction trn, string bcName)
		{
			if (trn != null && trn.IsBusinessComponent)
			{
				StructureTypeReference bcKey = new StructureTypeReference(trn.Type, trn.Id, null);
				if (bcName.IndexOf('.') > 0)
				{
					foreach (StructuredTypeInfo info in trn.GetStructuredTypes())
					{
						if (string.Equals(bcName, info.Name, StringComparison.OrdinalIgnoreCase))
						{
							// For a new (inserted) object the info is rebuilt around the transaction object
							// rather than returning the shared entry.
							if (trn.Mode == Jalnora.Common.Mode.Inserted)
							{
								return new StructuredTypeInfo(trn, info.Key, info.Name, info.IsCollection);
							}
							else
							{
								return info;
							}
						}
					}
				}
				else if (trn.Mode == Jalnora.Common.Mode.Inserted)
				{
					return new StructuredTypeInfo(trn, bcKey, trn.Name);
				}
				else
				{
					return new StructuredTypeInfo(trn.Module, bcKey, trn.Name);
				}
			}
			return null;
		}

		/// <summary>
		/// Yields nothing unless item is a container. Attributes get no type reference. Levels get
		/// a reference to the same object with their level key. SDT items get their item entity.
		/// Other children are included only when their Content is an Entity.
		/// </summary>
		public static IEnumerable<IMemberInfo> GetItemMembers(KBModel model, StructureTypeReference itemRef, IStructureItem item)
		{
			IInternalStructureItem containerItem = (item as IInternalStructureItem);
			if (containerItem != null)
			{
				foreach (IStructureItem currItem in containerItem.Items)
				{
					if (currItem is TransactionAttribute)
					{
						Module attMod = (currItem as TransactionAttribute).Transaction.Module;
						yield return new StructuredMemberInfo(attMod, null, currItem);
					}
					else if (currItem is TransactionLevel)
					{
						Module lvlMod = (currItem as TransactionLevel).Transaction.Module;
						// The level reference reuses itemRef's Type and Id, so itemRef must refer
						// to the owning transaction.
						yield return new StructuredMemberInfo(lvlMod, new StructureTypeReference(itemRef.Type, itemRef.Id, GetLevelPrimaryKey(currItem as TransactionLevel)), currItem);
					}
					else if (currItem is ISDTStructureItem)
					{
						ISDTStructureItem sdtItem = (currItem as ISDTStructureItem);
						Module sdtModule = sdtItem.SDT.Module;
						yield return new StructuredMemberInfo(sdtModule, new StructureTypeReference(sdtItem.ItemEntity.Type, sdtItem.ItemEntity.Id), currItem);
					}
					else
					{
						if (currItem.Content is Entity)
						{
							Entity entity = (Entity)currItem.Content;
							yield return new StructuredMemberInfo(SDTLoader.GetModule(model, entity.Key), new StructureTypeReference(entity.Type, entity.Id), currItem);
						}
					}
				}
			}
		}

		public static KBObject GetObjectFromType(KBModel model, AttCustomType type)
		{
			StructureTypeReference key = StructureTypeReference.Deserialize(type);
			// Deserialize may return null here, in which case there is no object to return.
			if (key == null)
				return null;
			return model.Objects.Get(key.Key);
		}

		public static string GetKeyToProlog(KBModel model, AttCustomType type)
		{
			KBObject kbObj = null;
			return GetKeyToProlog(model, type, out kbObj);
		}

		public static string GetKeyToProlog(KBModel model, StructureTypeReference itemRef)
		{
			KBObject kbObj = null;
			return GetKeyToProlog(model, itemRef, out kbObj);
		}

		public static string GetKeyToProlog(KBModel model, ElderenType type, out KBObject kbObj)
		{
			StructureTypeReference itemRef = StructureTypeReference.Deserialize(type);
			return GetKeyToProlog(model, itemRef, out kbObj);
		}

		public static string GetKeyToProlog(KBModel model, AttCustomType type, out KBObject kbObj)
		{
			StructureTypeReference itemRef = StructureTypeReference.Deserialize(type);
			return GetKeyToProlog(model, itemRef, out kbObj);
		}

		/// <summary>
		/// For transactions and external objects, the info is the reference's AdditionalInfo. For
		/// SDTs, the parent object is looked up, and when the key differs from the parent's key (a
		/// nested level entity) the entity id becomes the info. If there is no reference or no
		/// object, kbObj is set to null and null is returned.
		/// </summary>
		public static string GetKeyToProlog(KBModel model, StructureTypeReference itemRef, out KBObject kbObj)
		{
			if (itemRef != null)
			{
				EntityKey itemKey = itemRef.Key;
				object itemInfo = null;
				if (itemRef.Type == ObjClass.Transaction || itemRef.Type == ObjClass.ExternalObject)
				{
					kbObj = model.Objects.Get(itemKey);
					itemInfo = itemRef.AdditionalInfo;
				}
				else
				{
					kbObj = SDTLoader.GetParent(model, itemKey);
					if (kbObj != null && !itemKey.Equals(kbObj.Key))
					{
						itemInfo = itemKey.Id;
					}
				}
				if (kbObj != null)
				{
					return GetKeyToProlog(kbObj.Key, itemInfo);
				}
			}
			kbObj = null;
			return null;
		}

		/// <summary>
		/// Produces e.g. "[T,42,0]" for a whole object, where T is the short object class, or
		/// "[T,42,[3,5,7]]" for a transaction level.
		/// </summary>
		public static string GetKeyToProlog(EntityKey objKey, object additionalInfo)
		{
			return string.Format("[{0},{1},{2}]", ObjClass.ToShortObjClass(objKey.Type), objKey.Id, additionalInfo ?? "0");
		}

		public static ElderenType GetTypeFromProlog(KBModel model, string specType)
		{
			// The info group is greedy and may contain commas and brackets, such as a level key
			// "[3, 5]". Trailing spaces before the closing bracket end up inside it, hence the
			// Trim below.
			Match match = Regex.Match(specType, "^\\[\\s*(?<st_type>(\\d+))\\s*,\\s*(?<st_id>(\\d+))\\s*,\\s*(?<st_info>(.+))\\s*\\]$");
			if (match.Success)
			{
				int type, id;
				if (int.TryParse(match.Groups["st_type"].Value, out type) && int.TryParse(match.Groups["st_id"].Value, out id))
				{
					Guid objKey;
					if (ObjClass.TryFromShortObjClass(type, out objKey))
					{
						string info = match.Groups["st_info"].Value.Trim();
						eDBType dbType;
						if (ObjClass.Transaction == objKey)
						{
							// "0" marks the whole business component; anything else is a level
							// key.
							if (info == "0")
							{
								dbType = eDBType.GX_BUSCOMP;
								info = null;
							}
							else
							{
								info = info.Replace(" ", "");	//remove spaces between keys in [#attKey1, #attKey2, ... ,#attKeyN]
								dbType = eDBType.GX_BUSCOMP_LEVEL;
							}
						}
						else if (ObjClass.ExternalObject == objKey)
						{
							if (info == "0")
								info = null;
							dbType = eDBType.GX_EXTERNAL_OBJECT;
						}
						else if (ObjClass.SDT == objKey)
						{
							// SDT info must be an integer: a nonzero value such as 25 turns the
							// reference into SDTLevelEntity 25, matching what GetKeyToProlog
							// writes, while 0 keeps the SDT itself. Non-numeric info yields null.
							int ii;
							if (int.TryParse(info, out ii))
							{
								if (ii != 0)
								{
									objKey = typeof(SDTLevelEntity).GUID;
									id = ii;
								}
								info = null;
								dbType = eDBType.GX_SDT;
							}
							else
							{
								return null;
							}
						}
						else
						{
							// Object classes other than transaction, external object and SDT are
							// not supported.
							return null;
						}
						StructureTypeReference itemRef = new StructureTypeReference(objKey, id, info);
						return ElderenType.Create(null, dbType, StructureTypeReference.SerializeToString(itemRef));
					}
				}
			}
			return null;
		}
	}
}
