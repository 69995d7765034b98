/*
 * Translates multi-object entity keys to and from the integer class/id pairs used in Prolog facts,
 * and asserts the components of a multi-object. Work-with-devices (class 35) and SD panel (class
 * 37) keep their own id. Every other type in ObjClass.MultiObjectList is folded into class 34,
 * with its one-based list position stored in the millions of the id. AssertMultiObjectComponents
 * decodes through MultiObjectIdFromProlog, so the two conversions must stay inverse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Specifier.Helper.Requests;

namespace Jalnora.Specifier.Helper
{
	public static class MultiObject
	{
		public static int AssertMultiObjectComponents(int modelId, int objClass, int objId)
		{
			EntityKey key;
			MultiObjectIdFromProlog(objClass, objId, out key);

			// Work-with-devices and SD panel classes are skipped, so only class 34 objects assert
			// components; the method returns 1 either way.
			if (objClass != SD_PANEL_CLASS && objClass != WORK_WITH_DEVICES_CLASS)
			{
				KBObject obj = KBObject.Get(Interop.SafeGetModel(modelId), key);
				if (obj != null)
				{
					IMultiObjectTypeBuildConfiguration buildConf = BuildConfiguration.GetBuildConfiguration(obj.Type) as IMultiObjectTypeBuildConfiguration;
					if (buildConf != null)
					{
						foreach (KBObject component in buildConf.ObjectComponents(obj))
						{
							Global.Prolog.Assert(spc_multi_obj_id_i(ObjClass.ToShortObjClass(component.Type), component.Id, KBObjectHelper.IsSpecifiable(component.Type)));
						}
					}
				}
			}
			return 1;
		}

		 private static string spc_multi_obj_id_i(Int32 ObjCls, Int32 ObjId, bool IsSpecifiable)
		 {
			 // InvariantCulture keeps the integers free of culture formatting, and the flag is
			 // written as y or n.
			 return string.Format(CultureInfo.InvariantCulture, "spc_multi_obj_id_i({0}, {1}, {2})", ObjCls, ObjId, IsSpecifiable?"y":"n");
		 }

		internal static IEnumerable<KBObject> GetAll(Int32 modelId)
		{
			// As an iterator, this fetches the model only when enumeration starts. It yields
			// work-with-devices first, then SD panels, then each list type in list order.
			KBModel model = Interop.SafeGetModel(modelId);

			foreach (KBObject typeObject in model.Objects.GetAll(ObjClass.WorkWithDevices))
			{
				yield return typeObject;
			}
			foreach (KBObject typeObject in model.Objects.GetAll(ObjClass.SDPanel))
			{
				yield return typeObject;
			}
			foreach (Guid type in ObjClass.MultiObjectList)
			{
				foreach (KBObject typeObject in model.Objects.GetAll(type))
				{
					yield return typeObject;
				}
			}
		}

	public const Int32 MULTI_OBJECT_CLASS = 34;
	public const Int32 WORK_WITH_DEVICES_CLASS = 35;
	public const Int32 SD_PANEL_CLASS = 37;

	private const Int32 TYPE_PREFIX_SHIFT = 1000000;

	internal static bool IsMultiObject(Int32 objClass)
	{
		return objClass == MULTI_OBJECT_CLASS || objClass == WORK_WITH_DEVICES_CLASS || objClass == SD_PANEL_CLASS;
	}

	internal static bool IsMultiObject(EntityKey key)
	{
		if (key == null)
			throw new System.ArgumentNullException("key");

		if (key.Type == ObjClass.WorkWithDevices || key.Type == ObjClass.SDPanel)
			return true;

		return CaldaTro.Common.ObjClass.MultiObjectList.Contains(key.Type);
	}

	internal static void MultiObjectIdToProlog(EntityKey key, out Int32 objClass, out Int32 objId)
	{
		if (key.Type == ObjClass.WorkWithDevices)
		{
			objClass = WORK_WITH_DEVICES_CLASS;
			objId = key.Id;
		}
		else if (key.Type == ObjClass.SDPanel)
		{
			objClass = SD_PANEL_CLASS;
			objId = key.Id;
		}
		else
		{
			if (!CaldaTro.Common.ObjClass.MultiObjectList.Contains(key.Type))
				throw new ArgumentOutOfRangeException("key.Type");

			Int32 typePrefix = CaldaTro.Common.ObjClass.MultiObjectList.IndexOf(key.Type) + 1;
			objClass = MULTI_OBJECT_CLASS;
			// A type at list index 1 has prefix 2, so id 45 becomes 2000045; ids must stay below
			// 1000000 or they spill into the prefix.
			objId = (typePrefix * TYPE_PREFIX_SHIFT) + key.Id;
		}
	}

	internal static void MultiObjectIdFromProlog(Int32 objClass, Int32 objId, out EntityKey key)
	{
		if (!IsMultiObject(objClass))
			throw new ArgumentOutOfRangeException("objClass");

		if (objClass != MULTI_OBJECT_CLASS)
		{
			key = new EntityKey(CaldaTro.Common.ObjClass.FromShortObjClass(objClass), objId);
		}
		else
		{
			// Erase type prefix
			if (objId != 0)
			{
				// Reverses the encoding: 2000045 / 1000000 = 2 and 2000045 % 1000000 = 45, giving
				// list entry 1 with id 45. A prefix of 0, or one past the end of the list, throws.
				Int32 typePrefix = (objId / TYPE_PREFIX_SHIFT);
				if (typePrefix == 0 || typePrefix > CaldaTro.Common.ObjClass.MultiObjectList.Count)
					throw new ArgumentOutOfRangeException("objId");
				int itemId = objId % TYPE_PREFIX_SHIFT;
				key = new EntityKey(CaldaTro.Common.ObjClass.MultiObjectList[typePrefix - 1], itemId);
			}
			else
			{
				// Id 0 maps to the first list type with id 0, or to null when the list is empty.
				key = CaldaTro.Common.ObjClass.MultiObjectList.Count > 0 ? new EntityKey(CaldaTro.Common.ObjClass.MultiObjectList[0], 0) : null;
			}
		}
	}
 	}
}
