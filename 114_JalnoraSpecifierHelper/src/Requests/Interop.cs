/*
 * Converts between integer (object class, object id) pairs, called Prolog keys here, and the
 * knowledge base's EntityKey values. It also finds models, objects, tables, attributes and domains
 * in the KB held in the static KB property. GetObjectKey and GetPrologObjectKey convert in
 * opposite directions: multi-objects go through MultiObject, and other types go through ObjClass
 * short class numbers. Name lookups parse a Prolog-form name into a QualifiedName and scan each
 * type from TypesForObjClass. Most lookups start with SafeGetModel, so an unknown model id throws
 * instead of yielding null.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Specifier.Helper.Requests
{
	public class Interop
	{
		/// <summary>
		/// Class numbers that TypesForObjClass maps to specific type lists instead of a single
		/// FromShortObjClass type.
		/// </summary>
		private const int MultiObjectClass = 34;
		private const int WorkWithDevicesClass = 35;
		private const int SDPanelClass = 37;

		/// <summary>
		/// Shared by every static lookup here and by the other helper classes; it must be set
		/// before any of them run.
		/// </summary>
		public static KnowledgeBase KB { get; set; }

		public static KBModel GetModel(int modelId)
		{
			return KB.GetModel(EntityKey.CreateKey<KBModel>(modelId));
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException naming modelId when no model matches, so callers
		/// never receive a null model.
		/// </summary>
		public static KBModel SafeGetModel(int modelId)
		{
			KBModel model = GetModel(modelId);
			if (model == null)
				throw new ArgumentOutOfRangeException("modelId");
			return model;
		}

		/// <summary>
		/// An unknown model id is returned unchanged; otherwise the id of that model's design model
		/// is returned.
		/// </summary>
		public static int GetDesignModelId(int modelId)
		{
			KBModel model = GetModel(modelId);
			return (model == null) ? modelId : model.GetDesignModel().Id;
		}

		public static EntityKey GetObjectKey(int nObjClass, int nObjId)
		{
			EntityKey key;
			if (MultiObject.IsMultiObject(nObjClass))
				MultiObject.MultiObjectIdFromProlog(nObjClass, nObjId, out key);
			else
			{
				Guid objType = ObjClass.FromShortObjClass(nObjClass);
				key = new EntityKey(objType, nObjId);
			}
			return key;
		}

		/// <summary>
		/// The pair holds the class number as Key and the object id as Value.
		/// </summary>
		public static KeyValuePair<int, int> GetPrologObjectKey(EntityKey key)
		{
			if (MultiObject.IsMultiObject(key))
			{
				int objClass, objId;
				MultiObject.MultiObjectIdToProlog(key, out objClass, out objId);
				return new KeyValuePair<int, int>(objClass, objId);
			}
			return new KeyValuePair<int, int>(ObjClass.ToShortObjClass(key.Type), key.Id);
		}

		/// <summary>
		/// A null object gives 0; only the id part of the pair is returned.
		/// </summary>
		public static int GetPrologObjectId(KBObject kbObject)
		{
			return (kbObject == null) ? 0 : GetPrologObjectKey(kbObject.Key).Value;
		}

		/// <summary>
		/// Class 34 expands to every multi-object type, so a name search tries each of them in
		/// turn.
		/// </summary>
		private static IEnumerable<Guid> TypesForObjClass(int objClass)
		{
			switch (objClass)
			{
				case MultiObjectClass:
					return ObjClass.MultiObjectList;
				case WorkWithDevicesClass:
					return new[] { ObjClass.WorkWithDevices };
                case SDPanelClass:
                    return new[] { ObjClass.SDPanel };
				default:
					return new[] { ObjClass.FromShortObjClass(objClass) };
			}
		}

		public static KBObject GetObject(int modelId, int objClass, int objId)
		{
			KBModel model = SafeGetModel(modelId);
			var key = GetObjectKey(objClass, objId);
			return model.Objects.Get(key);
		}

		/// <summary>
		/// For tables, objId is a mapped table id, which GetTable converts with GetUdmTableId
		/// before the lookup.
		/// </summary>
		public static KBObject GetObjectEx(int modelId, int objClass, int objId)
		{
			if (objClass == ObjClass.ToShortObjClass(ObjClass.Table))
				return GetTable(modelId, objId);

			return GetObject(modelId, objClass, objId);
		}

		public static Table GetTable(int modelId, int mappedTableId)
		{
			KBModel model = SafeGetModel(modelId);
			var tableId = CalroRaServices.Tables.GetUdmTableId(model, mappedTableId);
			return Table.Get(model, tableId);
		}

		/// <summary>
		/// Mirrors GetObjectEx: a found table reports its mapped id, other objects report their own
		/// id, and 0 means not found.
		/// </summary>
		public static int GetObjectId(int modelId, int objClass, string objName)
		{
			int id = 0;
			KBObject obj = GetObject(modelId, objClass, objName);
			if (obj != null)
			{
				if (obj.Type == ObjClass.Table)
					id = CalroRaServices.Tables.GetMappedTableId(obj.Model, obj.Id);
				else
					id = obj.Id;
			}
			return id;
		}

		public static KBObject GetObject(int modelId, int objClass, string objName)
		{
			return GetObject(modelId, objClass, objName, false);
		}

        public static KBObject GetObject(int modelId, int objClass, string objName, bool ignoreModule)
		{
			QualifiedName qName = KBObjectHelper.GetQualifiedNameFromProlog(objName);
			return GetKBObjectBySignificantName(modelId, objClass, qName, ignoreModule);
		}

		private static KBObject GetKBObjectBySignificantName(int modelId, int objClass, QualifiedName name, bool ignoreModule)
		{
			KBModel model = SafeGetModel(modelId);

			foreach (var ut in TypesForObjClass(objClass))
			{
				// Types without a registered descriptor are skipped.
				if (PackageManager.Manager.GetKBObjectDescriptor(ut) != null)
				{
					foreach (KBObject kbObj in model.Objects.GetByPartialName(ut, name.ObjectName))
					{
						// The module matches if ignoreModule is set, or if no module was given and
						// the object is in the root module, or if the module names are equal
						// ignoring case.
						bool sameModule = ignoreModule || ((string.IsNullOrEmpty(name.ModuleName) && kbObj.Module.IsRoot) || (string.Compare(name.ModuleName, kbObj.QualifiedName.ModuleName, true) == 0));
						// Both names pass through Entity.GetSignificantName, the given one using
						// the candidate's SignificantNameLength, and are compared ignoring case.
						bool sameName = (string.Compare(Entity.GetSignificantName(kbObj), Entity.GetSignificantName(kbObj.SignificantNameLength, name.ObjectName), true) == 0);
						if (sameModule && sameName)
						{
							// The first match wins, in type order and then in GetByPartialName
							// order.
							return kbObj;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Same lookup as GetObject, but the module part of the name is never checked.
		/// </summary>
		public static KBObject GetPrompt(int modelId, int objClass, QualifiedName qName)
		{
			return GetKBObjectBySignificantName(modelId, objClass, qName, true);
		}

		/// <summary>
		/// Returns the object id with its class in objClass, or 0 with objClass -1 when the GUID is
		/// not in the model.
		/// </summary>
		public static int GetObjectByGuid(int modelId, Guid objGuid, out int objClass)
		{
			KBModel model = SafeGetModel(modelId);

			KBObject kbObj = model.Objects.Get(objGuid);
			if (kbObj != null)
			{
				var prologKey = GetPrologObjectKey(kbObj.Key);
				objClass = prologKey.Key;
				return prologKey.Value;
			}
			objClass = -1;
			return 0;
		}

		public static CaldaTro.Common.Objects.Attribute GetAttribute(int modelId, int attriId)
		{
			KBModel model = SafeGetModel(modelId);
			return CaldaTro.Common.Objects.Attribute.Get(model, attriId);
		}

		public static Domain GetDomain(int modelId, int domId)
		{
			KBModel model = SafeGetModel(modelId);
			return Domain.Get(model, domId);
		}
	}
}
