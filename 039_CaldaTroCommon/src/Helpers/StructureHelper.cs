/*
 * Classifies knowledge-base objects and data types as structured, resolves the structure level or
 * object that a typed member's custom type points to, and builds dotted member paths through
 * nested structures. GetAssociatedLevel reads a typed object's ATTCUSTOMTYPE property and turns it
 * into a structure item. IsCollection, Items and the path-based GetFullMemberName use it to follow
 * a member into that level. A second group converts between a name plus module and the text form
 * "name, modulePath".
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Sdt;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
    public class StructureHelper
	{
		/// <summary>
		/// A Transaction counts only when it is flagged as a business component; on false, type is
		/// the enum default.
		/// </summary>
		public static bool IsStructuredObject(IPropertyBag obj, out eDBType type)
		{
			if (obj is SDT)
			{
				type = eDBType.GX_SDT;
				return true;
			}
			if (obj is Transaction && ((Transaction)obj).IsBusinessComponent)
			{
				type = eDBType.GX_BUSCOMP;
				return true;
			}
			if (obj is ExternalObject)
			{
				type = eDBType.GX_EXTERNAL_OBJECT;
				return true;
			}
			type = default(eDBType);
			return false;
		}

		/// <summary>
		/// A user-defined type whose content is a digit string such as "12" is not structured. With
		/// null, non-string or non-numeric content such as "Customer", GX_USRDEFTYP counts as
		/// structured like the other four types.
		/// </summary>
		public static bool IsStructuredType(eDBType type, object content = null)
		{
			string text = content as string;
			int num;
			if (type == eDBType.GX_USRDEFTYP && !string.IsNullOrEmpty(text) && int.TryParse(text, out num))
			{
				return false;
			}
			return type == eDBType.GX_SDT || type == eDBType.GX_BUSCOMP || type == eDBType.GX_BUSCOMP_LEVEL || type == eDBType.GX_EXTERNAL_OBJECT || type == eDBType.GX_USRDEFTYP;
		}

		/// <summary>
		/// Walks up the parent chain from item, prepending each name, and stops at root without
		/// adding root's own name. With root A and item C under B under A, the result is "B.C".
		/// Item equal to root gives an empty string, and a chain that never reaches root gives
		/// null.
		/// </summary>
		public static string GetFullMemberName(IStructureItem root, IStructureItem item)
		{
			string text = string.Empty;
			while (item != null)
			{
				if (item.Equals(root))
				{
					return text;
				}
				text = item.Name + ((text.Length == 0) ? "" : ("." + text));
				item = item.Parent;
			}
			return null;
		}

		/// <summary>
		/// The path runs from the innermost member outward. Each later item, or its associated
		/// level, is the root under which the previous item's relative name is found, and that
		/// segment is prepended. For [x, y, z] the result is "&lt;y under z&gt;.&lt;x under y&gt;".
		/// Fewer than two items, or any broken link, gives null.
		/// </summary>
		public static string GetFullMemberName(IEnumerable<IStructureItem> itemPath)
		{
			string text = null;
			IStructureItem structureItem = null;
			foreach (IStructureItem structureItem2 in itemPath)
			{
				IStructureItem structureItem3 = null;
				ITypedObject typedObject = structureItem2.Content as ITypedObject;
				if (typedObject != null)
				{
					IStructureItem associatedLevel = StructureHelper.GetAssociatedLevel(typedObject);
					structureItem3 = ((associatedLevel != null) ? associatedLevel : structureItem2);
				}
				else
				{
					structureItem3 = structureItem2;
				}
				if (structureItem != null)
				{
					string fullMemberName = StructureHelper.GetFullMemberName(structureItem3, structureItem);
					if (fullMemberName == null)
					{
						return null;
					}
					text = fullMemberName + ((text == null) ? string.Empty : ("." + text));
				}
				structureItem = structureItem2;
			}
			return text;
		}

		/// <summary>
		/// For SDT types this returns the SDT that owns the loaded level; for business components,
		/// their levels and external objects it returns the object fetched by key. Any other type,
		/// or a missing custom type, gives null.
		/// </summary>
		public static KBObject GetAssociatedObject(object typedObj)
		{
			ITypedObject typedObject = typedObj as ITypedObject;
			if (typedObject != null)
			{
				AttCustomType attCustomType = PropertyAccessor.GetValue(typedObject, "ATTCUSTOMTYPE") as AttCustomType;
				if (attCustomType == null)
				{
					return null;
				}
				EntityKey entityKey = AttCustomType.GetEntityKey(typedObject.Model, attCustomType);
				if (entityKey == null)
				{
					return null;
				}
				if (typedObject.Type == eDBType.GX_SDT)
				{
					bool flag = false;
					SDTLevel sdtlevel = SDTLoader.GetItem(typedObject.Model, entityKey, ref flag) as SDTLevel;
					if (sdtlevel != null)
					{
						return sdtlevel.SDT;
					}
				}
				else if (typedObject.Type == eDBType.GX_BUSCOMP || typedObject.Type == eDBType.GX_BUSCOMP_LEVEL || typedObject.Type == eDBType.GX_EXTERNAL_OBJECT)
				{
					KBObject kbobject = KBObject.Get(typedObject.Model, entityKey);
					if (kbobject != null)
					{
						return kbobject;
					}
				}
			}
			return null;
		}

		public static IStructureItem GetAssociatedLevel(ITypedObject typedObj)
		{
			AttCustomType attCustomType = PropertyAccessor.GetValue(typedObj, "ATTCUSTOMTYPE") as AttCustomType;
			if (attCustomType == null)
			{
				return null;
			}
			StructureTypeReference structureTypeReference = StructureTypeReference.Deserialize(attCustomType);
			if (structureTypeReference == null)
			{
				return null;
			}
			bool flag = false;
			eDBType edbtype = eDBType.NONE;
			return StructureInfoProvider.GetItem(typedObj.Model, structureTypeReference, ref flag, ref edbtype); 
		}

		/// <summary>
		/// Guid.Empty means the object has no structure part; any Transaction maps to
		/// PartType.Structure, whether or not it is a business component.
		/// </summary>
		public static Guid GetStructurePart(KBObject obj)
		{
			if (obj is SDT)
			{
				return PartType.SDTStructure;
			}
			if (obj is Transaction)
			{
				return PartType.Structure;
			}
			if (obj is ExternalObject)
			{
				return PartType.EXOStructure;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// An SDT item not flagged as a collection still falls through to the typed-content check.
		/// A transaction level counts only when it is nested, so the root level gives false. Typed
		/// content counts when it is marked as a collection or when its associated level is one,
		/// checked recursively.
		/// </summary>
		public static bool IsCollection(IStructureItem item)
		{
			if (item is SDTLevel)
			{
				return ((SDTLevel)item).IsCollection;
			}
			if (item is SDTItem)
			{
				if (((SDTItem)item).IsCollection)
				{
					return true;
				}
			}
			else if (item is TransactionLevel)
			{
				return item.Parent != null;
			}
			if (item.Content is ITypedObject)
			{
				ITypedObject typedObject = (ITypedObject)item.Content;
				if (typedObject.IsCollection)
				{
					return true;
				}
				IStructureItem associatedLevel = StructureHelper.GetAssociatedLevel(typedObject);
				if (associatedLevel != null && StructureHelper.IsCollection(associatedLevel))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns null, not an empty sequence, when neither the item nor its typed content leads
		/// to a level.
		/// </summary>
		public static IEnumerable<IStructureItem> Items(IStructureItem item)
		{
			if (item is SDTLevel)
			{
				return ((SDTLevel)item).Items;
			}
			if (item is TransactionLevel)
			{
				return ((TransactionLevel)item).Items;
			}
			if (item.Content is ITypedObject)
			{
				ITypedObject typedObject = (ITypedObject)item.Content;
				IStructureItem associatedLevel = StructureHelper.GetAssociatedLevel(typedObject);
				if (associatedLevel != null)
				{
					return StructureHelper.Items(associatedLevel);
				}
			}
			return null;
		}

		/// <summary>
		/// A null or root module gives the bare name; any other module gives "name, modulePath",
		/// e.g. "Customer, Sales".
		/// </summary>
		public static string GetDataTypeText(Module module, string name)
		{
			if (module == null || module.IsRoot)
			{
				return StructureHelper.GetDataTypeText(string.Empty, name);
			}
			return StructureHelper.GetDataTypeText(new QualifiedName(module, name));
		}

		public static string GetDataTypeText(QualifiedName name)
		{
			return StructureHelper.GetDataTypeText(name.ModuleName, name.ObjectName);
		}

		public static string GetDataTypeText(string modulePath, string name)
		{
			if (string.IsNullOrEmpty(modulePath))
			{
				return name;
			}
			return string.Format("{0}, {1}", name, modulePath);
		}

		/// <summary>
		/// Expects the GetDataTypeText form and skips the comma plus one space, so "Customer,
		/// Sales" gives "Customer" and "Sales". Text without a comma leaves modulePath null.
		/// </summary>
		public static void GetNameFromText(string description, out string modulePath, out string name)
		{
			modulePath = null;
			name = description;
			int num = description.IndexOf(',');
			if (0 <= num)
			{
				modulePath = description.Substring(num + 2);
				name = description.Substring(0, num);
			}
		}

		public static string GetFullNameFromText(string description)
		{
			string text;
			string text2;
			StructureHelper.GetNameFromText(description, out text, out text2);
			return new QualifiedName(text, text2).ToString();
		}

		/// <summary>
		/// Unlike GetNameFromText, this trims both parts and ignores a comma at index 0. A module
		/// part that does not resolve to a Module leaves typeMdl as the root module.
		/// </summary>
		public static string GetTypeFromText(KBModel model, string description, out Module typeMdl)
		{
			typeMdl = model.RootModule;
			int num = description.IndexOf(',');
			if (0 < num)
			{
				typeMdl = (KBObject.ResolveName(typeMdl, typeMdl.Type, description.Substring(num + 1).Trim()) as Module) ?? model.RootModule;
				description = description.Substring(0, num).Trim();
			}
			return description;
		}
    }
}
