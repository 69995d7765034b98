/*
 * Bridges a Prolog-driven specifier to the knowledge-base object model through static methods that
 * take numeric model, class and id values, resolve them through Interop and mostly return 1 or 0
 * with results in out strings. Reference queries do not return lists; they emit one Prolog call
 * per reference through PrologFact.Call. i_start_obj and i_end_obj must be called as a pair: the
 * first creates the scoped object cache and raises BeforeSpecifyObject, and the second raises
 * AfterSpecifyObject and disposes that cache. DumpStart, DumpLine and DumpEnd share static buffers
 * to build a hashed blob that is stored only when its content changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Common.Helpers;
using Convert = System.Convert;
using Jalnora.Specifier.Helper.Requests;

namespace Jalnora.Specifier.Helper
{
	public class ObjectInfo
	{
		/// <summary>
		/// Both events are raised through the lazily built instance returned by This, which
		/// registers itself with the events service so that subscribers are attached.
		/// </summary>
		[EventPublication("event://Genexus/BeforeSpecifyObject")]
		public event EventHandler<Architecture.Common.Events.KBObjectEventArgs> BeforeSpecifyObject;
		[EventPublication("event://Genexus/AfterSpecifyObject")]
		public event EventHandler<Architecture.Common.Events.KBObjectEventArgs> AfterSpecifyObject;

		public static string CurrentNavKey;

		/// <summary>
		/// Turns a missing (null) property into an empty string, so callers never receive null.
		/// </summary>
		private static String GetStrValue(Jalnora.Common.Properties.IPropertyBag props, String propName)
		{
			Object obj = props.GetPropertyValue(propName);
			return obj != null ? obj.ToString() : String.Empty;
		}

		/// <summary>
		/// Returns 1 with the application title, icon and location only for objects whose stored
		/// IsMain is true; otherwise it returns 0 with all three outputs empty.
		/// </summary>
		public static Int32 i_objmaininfo(Architecture.Common.Objects.KBObject gxObj, out String wintit, out String icon, out String loc)
		{
			if (gxObj.GetStoredPropertyValue<Boolean>("IsMain") == false)
			{
				wintit = String.Empty;
				icon = String.Empty;
				loc = String.Empty;
				return 0;
			}
			wintit = GetStrValue(gxObj, "AppTitle");
			icon = GetStrValue(gxObj, "AppIcon");
			loc = GetStrValue(gxObj, "AppLocation");
			return 1;
		}

		/// <summary>
		/// Resolves a property by falling back in steps: first the stored value, then the object's
		/// effective value when the stored value is null or equals the marker string, and finally
		/// the design model's value if the marker is still present. It returns false only when the
		/// object is missing; a null final value becomes an empty string.
		/// </summary>
		public static Boolean GetPropValue(Int32 modelId, Int32 objClass, Int32 objId, String propName, out String value)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObjectEx(modelId, objClass, objId);
            value = null;
			if (obj == null)
				return false;
			object propVal = obj.GetStoredPropertyValue(propName);
			if (propVal == null || "UMPV".Equals(propVal))
			{
				propVal = obj.GetPropertyValue(propName);
			}
			if ("UMPV".Equals(propVal))
			{
				propVal = obj.Model.GetDesignModel().GetPropertyValue(propName);
			}
            value = propVal != null ? propVal.ToString() : String.Empty;
            return true;
		}

		/// <summary>
		/// On success, name is the significant qualified name rather than the plain Name, and
		/// foldername is empty for objects with no parent.
		/// </summary>
		public static int i_objheader(Int32 modelId, Int32 objClass, Int32 objId, out String name, out String foldername, out String description)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObjectEx(modelId, objClass, objId);
			if (obj == null)
			{
				name = "";
				foldername = "";
                description = "";
				return 0;
			}
			name = CaldaTro.Common.Helpers.KBObjectHelper.SignificantQualifiedName(obj);
			foldername = obj.Parent == null ? String.Empty : obj.Parent.Name;
            description = obj.Description;
			return 1;
		}

		public static Int32 i_obj_name(Int32 modelId, Int32 objClass, Int32 objId, out string name)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObjectEx(modelId, objClass, objId);
			if (obj == null)
			{
				name = "";
				return 0;
			}
			name = obj.Name;
			return 1;
		}

		/// <summary>
		/// Returns 0 for a missing object or for the root module itself. Otherwise it writes the
		/// owning module as the Prolog term o(Key, 'QualifiedName') and returns the Value half of
		/// that module's Prolog key pair, the same shape that i_default_module produces for the
		/// root module.
		/// </summary>
		public static Int32 i_obj_module(Int32 modelId, Int32 objClass, Int32 objId, out string name)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObjectEx(modelId, objClass, objId);
			if (obj == null || obj is Architecture.Common.Objects.Module && ((Architecture.Common.Objects.Module)obj).IsRoot == true)
			{
				name = "";
				return 0;
			}
			Architecture.Common.Objects.Module module = obj.Module;
			name = string.Format("o({0}, {1})", Interop.GetPrologObjectKey(module.Key).Key, PrologFormat.ToString(CaldaTro.Common.Helpers.KBObjectHelper.QualifiedNameForProlog(module)));
			return Interop.GetPrologObjectKey(module.Key).Value;
		}

		public static Int32 i_default_module(Int32 modelId, out string name)
		{
			Architecture.Common.Objects.Module obj = Interop.GetModel(modelId).RootModule;
			name = string.Format("o({0}, {1})", Interop.GetPrologObjectKey(obj.Key).Key, PrologFormat.ToString(CaldaTro.Common.Helpers.KBObjectHelper.QualifiedNameForProlog(obj)));
			return Interop.GetPrologObjectKey(obj.Key).Value;
		}

		/// <summary>
		/// objIndexCategory goes through GetStrValue, so an unset IndexCategory yields an empty
		/// string rather than null.
		/// </summary>
		public static Int32 i_obj_guid(Int32 modelId, Int32 objClass, Int32 objId, out string objGUID, out string objIndexCategory)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObjectEx(modelId, objClass, objId);
			if (obj == null)
			{
				objGUID = String.Empty;
				objIndexCategory = String.Empty;
				return 0;
			}
			objGUID = obj.Guid.ToString();
			objIndexCategory = GetStrValue(obj, "IndexCategory");
			return 1;
		}

		/// <summary>
		/// Splits the entity key into its type GUID (as a string) and its numeric id. No object
		/// lookup is made, so this works even when the object does not exist in a model.
		/// </summary>
		public static Int32 i_objclassid_guidid(Int32 objClass, Int32 objId, out String objClassGUID)
		{
			Udm.Framework.EntityKey key = Interop.GetObjectKey(objClass, objId);
			objClassGUID = key.Type.ToString();

            return key.Id;
		}

		/// <summary>
		/// A malformed GUID string and any other lookup error are handled the same way: the error
		/// is logged, objClass is set to -1 and the method returns 0.
		/// </summary>
		public static Int32 i_obj_id_by_guid(Int32 modelId, string objGuid, out Int32 objClass)
		{
			try
			{
				Guid guid = Guid.Parse(objGuid);
				return Interop.GetObjectByGuid(modelId, guid, out objClass);
			}
			catch (FormatException fe)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(string.Format("Invalid formatted guid: '{0}'", objGuid), fe);
				objClass = -1;
				return 0;
			}
			catch (Exception ex)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(string.Format("Error reading by guid: '{0}'", objGuid), ex);
				objClass = -1;
				return 0;
            }
        }

        public static Int32 i_obj_id(Int32 modelId, Int32 objClass, string objName)
		{
			return Interop.GetObjectId(modelId, objClass, objName);
		}

		/// <summary>
		/// Returns 1 only for a prompt that is not a user prompt, so a prompt the user wrote counts
		/// as not automatic.
		/// </summary>
		public static Int32 IsAutomaticPrompt(Int32 modelId, Int32 objClass, Int32 objId)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
			if ((CaldaTro.Common.Helpers.KBObjectHelper.IsPrompt(obj) == false) || CaldaTro.Common.Helpers.KBObjectHelper.IsUserPrompt(obj))
				return 0;
			return 1;
		}

		/// <summary>
		/// Lazily created singleton that publishes the two specify events; the cache is shared by
		/// i_start_obj and i_end_obj.
		/// </summary>
		private static ObjectInfo s_This;
		private static Architecture.Common.Cache.ScopedModelObjectCache m_Cache;

		/// <summary>
		/// On first access, the instance is built and handed to the events service, which attaches
		/// the EventPublication events; later accesses reuse it.
		/// </summary>
		public static ObjectInfo This
		{
			get
			{
				if (s_This == null)
				{
					s_This = new ObjectInfo();
					Architecture.Common.Events.EventsService.Events.Participate(s_This);
				}
				return s_This;
			}
		}

		/// <summary>
		/// Begins specifying one object. The cache created here stays alive until i_end_obj
		/// disposes it, so a second start without an end replaces the reference to the earlier
		/// cache.
		/// </summary>
		public static void i_start_obj(Int32 modelId, Int32 objClass, Int32 objId)
		{
			Architecture.Common.Objects.KBModel model = Interop.GetModel(modelId);
			Udm.Framework.EntityKey entity = Interop.GetObjectKey(objClass, objId);

			//Create a cache that will be used until spec end/syncr is called, and will contain the root object (ok, and all referenced objects)
			m_Cache = new Architecture.Common.Cache.ScopedModelObjectCache(Architecture.Common.Cache.CacheOptions.KeepCached(entity));
			// Events may be globally suspended while specifying. The flag is cleared just for the
			// handler call and then restored in finally, so an exception thrown by a handler does
			// not leave events enabled.
			if ((This.BeforeSpecifyObject != null))
			{
				Boolean eventsSuspendedBackup = Architecture.Common.Events.EventsService.Events.EventsSuspended;
				Architecture.Common.Events.EventsService.Events.EventsSuspended = false;
				try
				{
					Architecture.Common.Objects.KBObject obj = model.Objects.Get(entity);
					if (obj != null)
						This.BeforeSpecifyObject(This, new Architecture.Common.Events.KBObjectEventArgs(obj));
				}
				finally
				{
					Architecture.Common.Events.EventsService.Events.EventsSuspended = eventsSuspendedBackup;
				}
			}
		}

		/// <summary>
		/// Ends the specification begun by i_start_obj. Before the cache is released, it reports
		/// the screen, rule and procedure result counts through AfterSpecifyObject. If i_start_obj
		/// did not run first, m_Cache is null when it is disposed.
		/// </summary>
		public static void i_end_obj(Int32 modelId, Int32 objClass, Int32 objId)
		{
			if (This.AfterSpecifyObject != null)
			{
				Boolean eventsSuspendedBackup = Jalnora.Architecture.Common.Events.EventsService.Events.EventsSuspended;
				Jalnora.Architecture.Common.Events.EventsService.Events.EventsSuspended = false;
				try
				{
					int resScreens, resRules, resProcedures;
					WinteDaemon.GetResultCount(modelId, objClass, objId, out resScreens, out resRules, out resProcedures);
					Architecture.Common.Objects.KBModel model = Interop.GetModel(modelId);
					Udm.Framework.EntityKey entity = Interop.GetObjectKey(objClass, objId);
					This.AfterSpecifyObject(This, new Jalnora.Architecture.Common.Events.KBObjectSpecifyEventArgs(model, entity, resScreens, resRules, resProcedures));
				}
				finally
				{
					Jalnora.Architecture.Common.Events.EventsService.Events.EventsSuspended = eventsSuspendedBackup;
				}
			}

			//Remove the cache that contained the specified object
			m_Cache.Dispose();
			m_Cache = null;
		}

		/// <summary>
		/// Returns the Prolog key value of the next object after the given one, or 0 when the key
		/// cannot be built or no further object exists.
		/// </summary>
		public static Int32 next_obj(Int32 modelId, Int32 objClass, Int32 objId)
		{
			Udm.Framework.EntityKey key;
			try
			{
				key = Interop.GetObjectKey(objClass, objId);
				if (key == null)
					return 0;
			}
			catch (Jalnora.Common.Diagnostics.GxException ex)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
				return 0;
			}

			Architecture.Common.Objects.KBModel model = Interop.GetModel(modelId);
			Udm.Framework.EntityKey nextKey;
			// Skips null objects and components, and also skips header-only objects whose names
			// match the prompt pattern; the first other object ends the loop.
			while (true)
			{
				nextKey = model.Objects.GetNextKey(key);
				if (nextKey == null)
					return 0;
				Architecture.Common.Objects.KBObject obj = Architecture.Common.Objects.KBObject.Get(model, nextKey);

				//as header-only elements are temporary objects created during Specification,
				//AND they can't be identified by object properties (Type, SourceType),
				//AND they can't be found by object name prefix (prompt)
				//we are stuck with this hack: "PromptObject_XY" name pattern.
				if (obj != null && !obj.IsComponent &&
					(CaldaTro.Common.Helpers.KBObjectHelper.IsHeaderOnly(obj) == false ||
					 CaldaTro.Common.Helpers.KBObjectHelper.PROMPT_NAME_REGEX.Match(obj.Name).Success == false))
					break;

				// For a skipped object, the search key moves forward by one id within the same
				// type, and GetNextKey is asked again from there.
				key = new Udm.Framework.EntityKey(key.Type, key.Id + 1);
			}
			return Interop.GetPrologObjectKey(nextKey).Value;

        }

		/// <summary>
		/// Gives the caller the object's raw dependency references unfiltered, unlike
		/// GetReferences, which filters them and emits Prolog calls.
		/// </summary>
		public static Int32 CalledPgms(Int32 modelId, Int32 objClass, Int32 objId, Int32 callType, out IEnumerable<Udm.Framework.References.EntityReference> refs)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
			if (obj != null)
			{
				refs = obj.GetReferences(Jalnora.Udm.Framework.References.ReferenceType.Dependency);
				return 1;
			}
			refs = null;
			return 0;
		}

        //-----------------------------
        // Auxiliary predicates (Prolog)

		public static Int32 GetReferences(Int32 modelId, Int32 objClass, Int32 objId, string predToCall)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);

			if (obj != null)
			{
				int tablClass = CaldaTro.Common.ObjClass.ToShortObjClass(CaldaTro.Common.ObjClass.Table);
				int refClass, refId;
				foreach (Udm.Framework.References.EntityReference reference in obj.GetReferences(Udm.Framework.References.ReferenceType.Dependency))
				{
					if (CaldaTro.Common.ObjClass.TryToShortObjClass(reference.To.Type, out refClass) == true)
					{
						if (refClass < 500) //XPZ objects should be ignored (not to change XPZ version numbering when parsing/unparsing)
						{
							refId = reference.To.Id;
							// Tables are identified by a mapped id, so every reference method
							// converts a table's entity id before emitting it.
							if (refClass == tablClass)
							{
								refId = CaldaTro.Common.Services.CalroRaServices.Tables.GetMappedTableId(obj.Model, refId);
							}

							Specifier.Helper.Processing.PrologFact.Call(string.Format("{0}({1},{2},{3},{4},{5},{6})", predToCall, modelId, objClass, objId, refClass, refId, reference.LinkTypeInfo.ToProlog()));							
						}
					}
				}
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Filters by target type instead of the 500 class limit: it emits references to callable
		/// types and to tables, SD panels, Work With Devices and dashboards. The emitted term has
		/// the same shape as in GetReferences.
		/// </summary>
		public static Int32 GetReferencesEx(Int32 modelId, Int32 objClass, Int32 objId, string predToCall)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);

			if (obj != null)
			{
				int tablClass = CaldaTro.Common.ObjClass.ToShortObjClass(CaldaTro.Common.ObjClass.Table);
				int refClass, refId;

				foreach (Udm.Framework.References.EntityReference reference in obj.GetReferences(Udm.Framework.References.ReferenceType.Dependency))
				{
					if (CaldaTro.Common.ObjClass.IsCallableType(reference.To.Type, 2))
                    {								
						CaldaTro.Common.ObjClass.TryToShortObjClass(reference.To.Type, out refClass);
						refId = reference.To.Id;
						if (refClass == tablClass)
						{
							refId = CaldaTro.Common.Services.CalroRaServices.Tables.GetMappedTableId(obj.Model, refId);
						}

						Specifier.Helper.Processing.PrologFact.Call(string.Format("{0}({1},{2},{3},{4},{5},{6})", predToCall, modelId, objClass, objId, refClass, refId, reference.LinkTypeInfo.ToProlog()));							
					}
					else if (reference.To.Type == CaldaTro.Common.ObjClass.Table
						||   reference.To.Type == CaldaTro.Common.ObjClass.SDPanel
						||   reference.To.Type == CaldaTro.Common.ObjClass.WorkWithDevices
						||   reference.To.Type == CaldaTro.Common.ObjClass.Dashboard)
					{
						CaldaTro.Common.ObjClass.TryToShortObjClass(reference.To.Type, out refClass);
						refId = reference.To.Id;
						if (refClass == tablClass)
						{
							refId = CaldaTro.Common.Services.CalroRaServices.Tables.GetMappedTableId(obj.Model, refId);
						}

						Specifier.Helper.Processing.PrologFact.Call(string.Format("{0}({1},{2},{3},{4},{5},{6})", predToCall, modelId, objClass, objId, refClass, refId, reference.LinkTypeInfo.ToProlog()));							
					}
				}
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Walks incoming dependency references, so refClass and refId describe the referring
		/// object (From), while the first three arguments still name the object that was asked
		/// about.
		/// </summary>
		public static Int32 GetReferencesTo(Int32 modelId, Int32 objClass, Int32 objId, string predToCall)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);

			if (obj != null)
			{
				int tablClass = CaldaTro.Common.ObjClass.ToShortObjClass(CaldaTro.Common.ObjClass.Table);
				int refClass, refId;
				foreach (Udm.Framework.References.EntityReference reference in obj.GetReferencesTo(Udm.Framework.References.ReferenceType.Dependency))
				{
					refId = reference.From.Id;
					if (CaldaTro.Common.ObjClass.TryToShortObjClass(reference.From.Type, out refClass) == true)
					{
						if (refClass == tablClass)
						{
							refId = CaldaTro.Common.Services.CalroRaServices.Tables.GetMappedTableId(obj.Model, refId);
						}

						Specifier.Helper.Processing.PrologFact.Call(string.Format("{0}({1},{2},{3},{4},{5},{6})", predToCall, modelId, objClass, objId, refClass, refId, reference.LinkTypeInfo.ToProlog()));							
					}
				}
				return 1;
			}
			return 0;
		}

		#region Get specification property
		/// <summary>
		/// Matches case-insensitively. "web", "win", "bc" and "text" each select one environment;
		/// any other value, including an empty string, selects all four combined as a flag mask.
		/// </summary>
		private static Architecture.Language.Parser.ParserEnvironments GetEnvironmentFromSpec(string ambient)
		{
			if (String.Compare(ambient, "web", true) == 0)
				return Architecture.Language.Parser.ParserEnvironments.Web;
			if (String.Compare(ambient, "win", true) == 0)
				return Architecture.Language.Parser.ParserEnvironments.Windows;
			if (String.Compare(ambient, "bc", true) == 0)
				return Architecture.Language.Parser.ParserEnvironments.Server;
			if (String.Compare(ambient, "text", true) == 0)
				return Architecture.Language.Parser.ParserEnvironments.Text;
			return Architecture.Language.Parser.ParserEnvironments.Windows
				| Architecture.Language.Parser.ParserEnvironments.Web
				| Architecture.Language.Parser.ParserEnvironments.Text
				| Architecture.Language.Parser.ParserEnvironments.Server;
		}

		/// <summary>
		/// Returns 1 only when a non-empty result fits in bufferLen - 1 characters. For example,
		/// with bufferLen 10 a 9-character result passes and a 10-character one returns 0.
		/// Exceptions are logged, and the method reports failure if no result was set.
		/// </summary>
		public static Int32 GetObjectParm(Int32 modelId, Int32 objClass, Int32 objId, string ambient, out string result, int bufferLen)
		{
			result = String.Empty;
			Architecture.Language.Parser.ParserEnvironments envMask = GetEnvironmentFromSpec(ambient);

			try
			{
				Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
				result = CaldaTro.Common.Helpers.KBObjectHelper.GetObjectParm(obj, envMask);
                // For class 36, the helper's result is replaced by obj_parm_i(Name, []), an empty
                // parameter list.
                if (objClass == 36)
				{
					result = string.Format("obj_parm_i({0}, [])", PrologFormat.ToString(obj.Name));
				}
			}
			catch (Exception ex)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
			}

			if (!String.IsNullOrEmpty(result) && (result.Length <= bufferLen - 1))
				return 1;
			return 0;
		}

		/// <summary>
		/// Follows the same buffer-length and logging rules as GetObjectParm, but reads the
		/// parameters of the named public method subName.
		/// </summary>
		public static Int32 GetPublicMethodParm(Int32 modelId, Int32 objClass, Int32 objId, string subName, string ambient, out string result, int bufferLen)
		{
			result = String.Empty;
			Architecture.Language.Parser.ParserEnvironments envMask = GetEnvironmentFromSpec(ambient);

			try
			{
				Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
				result = CaldaTro.Common.Helpers.KBObjectHelper.GetPublicMethodParm(obj, subName, envMask);
			}
			catch (Exception ex)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
			}

			if (!String.IsNullOrEmpty(result) && (result.Length <= bufferLen - 1))
				return 1;
			return 0;
		}
		#endregion Get specification property


		#region SD Panels implementations

		/// <summary>
		/// NewListString and AddListString let an external caller build the path list that
		/// GetSmartDeviceObjectParm takes.
		/// </summary>
		public static List<string> NewListString()
		{
			List<string> list = new List<string>();
			return list;
		}
		public static void AddListString(List<string> list, string str)
		{
			list.Add(str);
		}

		/// <summary>
		/// Returns 0 at once for any object that is neither a Work With Devices nor an SD panel.
		/// For those two types, it applies the same length rule as GetObjectParm.
		/// </summary>
		public static Int32 GetSmartDeviceObjectParm(Int32 modelId, Int32 objClass, Int32 objId, List<string> path, out string result, int bufferLen)
		{
			result = String.Empty;


			try
			{
				Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
				if (obj.Type != CaldaTro.Common.ObjClass.WorkWithDevices && obj.Type != CaldaTro.Common.ObjClass.SDPanel)
					return 0;
				result = CaldaTro.Common.Helpers.KBObjectHelper.GetSmartDeviceObjectParm(obj, path);
			}
			catch (Exception ex)
			{
				Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
			}

			if (!String.IsNullOrEmpty(result) && (result.Length <= bufferLen - 1))
				return 1;
			return 0;
		}

		#endregion SD Panels implementations

		#region Transaction Level implementations

		/// <summary>
		/// Numeric codes that callers pass as propertyId to i_getTrnLevelProperty.
		/// </summary>
		public enum LevelInfoType
		{
			Name = 0,
			Type = 1,
			Description = 2,
			User = 3,
			DescriptionAttribute = 4,

		}

		/// <summary>
		/// Finds the transaction and then the level built on the given table; it returns 0 if
		/// either cannot be found or if the table id maps to 0. User succeeds with an empty result,
		/// and an unknown propertyId returns 0.
		/// </summary>
		public static int i_getTrnLevelProperty(int modelId,			
											int trnId,
											int levelTableId,
											int propertyId,
											out String result)
		{
			result = string.Empty;
			Architecture.Common.Objects.KBModel model = Interop.GetModel(modelId);
			CaldaTro.Common.Objects.Transaction trn = CaldaTro.Common.Objects.Transaction.Get(model, trnId);
			if (trn == null)
				return 0;

			int udmTableId = CaldaTro.Common.Services.CalroRaServices.Tables.GetUdmTableId(model, levelTableId);
			if (udmTableId == 0)
				return 0;

			CaldaTro.Common.Parts.TransactionLevel trnLvl = trn.Structure.GetLevelOfTable(udmTableId);
			if (trnLvl == null)
				return 0;

			if (propertyId == (int)LevelInfoType.Name)
				result = trnLvl.Name;
			else if (propertyId == (int)LevelInfoType.Type)
				result = trnLvl.Type;
			else if (propertyId == (int)LevelInfoType.Description)
				result = trnLvl.Description;
			else if (propertyId == (int)LevelInfoType.DescriptionAttribute)
			{
				// A level without a description attribute reports "0" instead of an empty string.
				CaldaTro.Common.Parts.TransactionAttribute att = trnLvl.DescriptionAttribute;
				result = (att != null) ? att.Id.ToString() : "0";
			}
			else if (propertyId == (int)LevelInfoType.User)
				result = string.Empty;
			else
				return 0;

			return 1;
		}

		#endregion Transaction Level implementations

		#region Structure API

        /// <summary>
        /// Builds the colon-separated key that NavStringParts splits; for example, (1, 2, 3, 4, 5)
        /// becomes "1:2:3:4:5".
        /// </summary>
        public static string NavStringKey(int modelId, int objClass, int objId, int generator, int navIndex)
        {
            return string.Format("{0}:{1}:{2}:{3}:{4}", modelId, objClass, objId, generator, navIndex);
        }

        /// <summary>
        /// Reverses NavStringKey. A part that does not parse as an integer becomes 0, and a key
        /// with fewer than five parts throws when indexed.
        /// </summary>
        private static void NavStringParts(string key, out int modelId, out int objClass, out int objId, out int generator, out int navIndex)
        {
            string[] parts = key.Split(':');
            int.TryParse(parts[0], out modelId);
            int.TryParse(parts[1], out objClass);
            int.TryParse(parts[2], out objId);
            int.TryParse(parts[3], out generator);
            int.TryParse(parts[4], out navIndex);
        }

		/// <summary>
		/// Reads the navigation text stored under the key and saves it as UTF-8 bytes in the
		/// object's model entity output. The output type is chosen by the generator and navigation
		/// index taken from the key. It returns 0 when no text is stored or the object is missing.
		/// </summary>
		public static int SaveNavigation(string key)
		{
			string navigation = StringBuilderManager.Get(key);
			if (navigation == null)
				return 0;

			int modelId, objClass, objId, generator, navIndex;
			NavStringParts(key, out modelId, out objClass, out objId, out generator, out navIndex);

			//Test if the object exists.
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
			if (obj == null)
				return 0;

			//Save the navigation as a model entity output.
			int dataTypeTableId = CaldaTro.Common.Helpers.KBObjectHelper.GetNavigationOutputTypeId(generator, navIndex);
			byte[] utf8Bytes = System.Text.Encoding.UTF8.GetBytes(navigation);
			obj.SaveModelEntityOutput(dataTypeTableId, 0, DateTime.UtcNow, utf8Bytes);

            return 1;
        }

		/// <summary>
		/// Saves the later of the model copy date and the object's specification date. For example,
		/// with an object timestamp of 10:00 and a model copied at 11:00, 11:00 is stored.
		/// </summary>
		public static int i_set_specification_date(int generator, int modelId, int objClass, int objId)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
			if (obj == null)
				return 0;

			int typeId = CaldaTro.Common.Helpers.KBObjectHelper.GetSpecifierOutputTypeId(generator);

			//Now the specification date is not only the last date when the object was specified, 
			//but also the last date when the model was copied.
			DateTime copyDate;
			int copyCount;
			((Udm.Framework.Model)(obj.Model)).ReadCopyModelDate(out copyDate, out copyCount);

			DateTime specDate = obj.Timestamp;
			// For the group class only, the current UTC time replaces the object timestamp
			// whenever it is later.
			if (objClass == CaldaTro.Common.ObjClass.ToShortObjClass(CaldaTro.Common.ObjClass.Group))
			{
				//Not used as the specification date, as it is overwritten only in GenerateRoot. and could become
				//"previous". 
				//The important date is the WWD handle...
				//Worst case it could overwrite it before actually generating, 
				//which should not cause any trouble as WWD doesn't depend on the specification date
				DateTime udmNow = DateTime.UtcNow;
				if (udmNow > specDate)
					specDate = udmNow;
			}
			else
			{
				//Similar to the last specification date
				specDate = obj.Timestamp;
			}
			obj.SaveModelEntityDate(typeId, 0, (copyDate > specDate) ? copyDate : specDate);

			return 1;
		}

		/// <summary>
		/// Returns DateTime.MinValue for a missing object; otherwise it returns whatever
		/// LoadModelEntityDate writes for this generator's output type.
		/// </summary>
		public static DateTime i_get_specification_date(int generator, int modelId, int objClass, int objId)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);

			if (obj == null)
				return DateTime.MinValue;

			int typeId = CaldaTro.Common.Helpers.KBObjectHelper.GetSpecifierOutputTypeId(generator);
			DateTime date = DateTime.MinValue;

			obj.LoadModelEntityDate(typeId, 0, out date);
			return date;
		}

		/// <summary>
		/// Lets the model's specification-list helper decide, using the creation flag; the _ex
		/// variant instead compares against an explicit specification date.
		/// </summary>
		public static int i_specification_needed(int generator, int modelId, int objClass, int objId, bool isCreationNeeded)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
			if (obj == null)
				return 0;

			int typeId = CaldaTro.Common.Helpers.KBObjectHelper.GetSpecifierOutputTypeId(generator);
			if (DaemonBase.GetSpecificationListHelper(modelId).IsSpecificationNeeded(obj.Model, obj, generator, typeId, isCreationNeeded))
				return 1;
			else
				return 0;
		}

		public static int i_specification_needed_ex(int generator, int modelId, int objClass, int objId, bool isCreationNeeded, DateTime specDateTime)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(modelId, objClass, objId);
			if (obj == null)
				return 0;
			int typeId = CaldaTro.Common.Helpers.KBObjectHelper.GetSpecifierOutputTypeId(generator);
			if (DaemonBase.GetSpecificationListHelper(modelId).IsSpecificationNeeded(obj, generator, typeId, specDateTime))
				return 1;
			else
				return 0;
		}

		#endregion Structure API

		/// <summary>
		/// A missing object counts as not header-only.
		/// </summary>
		public static bool IsHeaderOnly(int model, int objClass, int objId)
		{
			Architecture.Common.Objects.KBObject obj = Interop.GetObject(model, objClass, objId);
			return (obj != null) && CaldaTro.Common.Helpers.KBObjectHelper.IsHeaderOnly(obj);
		}


		public static void NotifyBaseTable(int model, int objClass, int objId, string sLTblIds)
		{
			foreach (string i in Specifier.Helper.Processing.PrologFact.ParseList(sLTblIds))
			{
				if (!i.Trim().Equals(""))
				{
					int lTbl = int.Parse(i);
				}
			}
		}

		/// <summary>
		/// Source types 4 and 9 pick which buffer DumpLine appends to; the other two values address
		/// the stored blob in DumpEnd.
		/// </summary>
		private const int GeneratedCodeSourceType = 4;
		private const int GeneratedMetadataSourceType = 9;
		private const int SynchronizerDumpDataType = 6144;
		private const int OutputBlobIndex = 2;

		/// <summary>
		/// Static state for a single dump in progress; a non-null currentDump means DumpStart has
		/// run and DumpEnd has not.
		/// </summary>
		private static StringBuilder currentDump;
		private static StringBuilder currentMetadata;
		private static Udm.Framework.EntityKey currentDumpEntityKey;
		private static int currentDumpModel;

		/// <summary>
		/// Refuses to start while a dump is already open (returns 0), so dumps cannot be nested.
		/// </summary>
		public static int DumpStart(int model, int objClass, int objId)
		{
			if (currentDump != null)
				return 0;

			currentDumpModel = model;
			currentDumpEntityKey = Interop.GetObjectKey(objClass, objId);
			currentDump = new StringBuilder();
			currentMetadata = new StringBuilder();
			return 1;
		}

		/// <summary>
		/// Appends the line with CRLF to the code or metadata buffer. Other source types are
		/// ignored but still return 1, and the method returns 0 when no dump is open.
		/// </summary>
		public static int DumpLine(int sourceTyp, string str)
		{
			if (currentDump == null)
				return 0;

			switch (sourceTyp)
			{
				case GeneratedCodeSourceType:
					currentDump.Append(str + "\r\n");
					break;
				case GeneratedMetadataSourceType:
					currentMetadata.Append(str + "\r\n");
					break;
			}
			return 1;
		}

		/// <summary>
		/// Stores the blob as a 12-byte header followed by the UTF-16 metadata and then the UTF-16
		/// code. Bytes 0-3 hold the metadata length in little-endian order, and bytes 4-11 hold a
		/// synchronization time in ticks.
		/// </summary>
		public static int DumpEnd(int modelId)
		{
			if (currentDump == null)
				return 0;

			Udm.Framework.Model synchronizedModel = Interop.KB.GetModel(Udm.Framework.EntityKey.CreateKey<Architecture.Common.Objects.KBModel>(currentDumpModel)).Environment.DesignModel;
			byte[] dump = System.Text.Encoding.Unicode.GetBytes(currentDump.ToString());
			byte[] metadata = System.Text.Encoding.Unicode.GetBytes(currentMetadata.ToString());

			byte[] value = new byte[12 + metadata.Length + dump.Length];

			// The metadata byte length is written low byte first. For example, 300 bytes (0x12C)
			// becomes 2C 01 00 00.
			long valueToFormat = metadata.Length;
			int byteIndex = 0;

			while (byteIndex < 4)
			{
				value[byteIndex] = (byte)(valueToFormat & 0xFF);
				byteIndex++;
				valueToFormat >>= 8;
			}

            DateTime startDateTime = DateTime.UtcNow;

            // When the requested model is the design model itself, the time field starts as zero
            // and is later taken from the stored blob.
            bool forceSynchro = ((Udm.Framework.Entity)synchronizedModel).Id == modelId;
            valueToFormat = forceSynchro ? 0 : startDateTime.Ticks;
			while (byteIndex < 12)
			{
				value[byteIndex] = (byte)(valueToFormat & 0xFF);
				byteIndex++;
				valueToFormat >>= 8;
			}

			Array.Copy(metadata, 0, value, 12, metadata.Length);
			Array.Copy(dump, 0, value, metadata.Length + 12, dump.Length);

			System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
			// Hashes everything after the header, so a change of time alone never counts as a
			// change of content.
			byte[] dumpMd5 = md5.ComputeHash(value, 12, value.Length - 12);

            byte[] synced;
            DateTime dt;
			// The blob is rewritten only when no stored output exists, its total length differs,
			// or the hash of everything after the new header differs from the hash of everything
			// after the stored header. Both hashes skip only the 12 header bytes, so each covers
			// metadata plus dump.
			if (!Udm.Framework.Entity.LoadEntityOutput(synchronizedModel, currentDumpEntityKey, 1, SynchronizerDumpDataType, OutputBlobIndex, out dt, out synced) ||
				(value.Length != synced.Length) ||
				!(new List<byte>(dumpMd5).SequenceEqual(new List<byte>(md5.ComputeHash(synced.Skip(12).ToArray())))))
			{
				//Changed
				if (synced != null)
                {
                    // The stored time is kept if forced, or if the metadata length bytes match,
                    // since only then do metadata offsets line up for the byte comparison below.
                    if (forceSynchro || (value[0] == synced[0] && value[1] == synced[1] && value[2] == synced[2] && value[3] == synced[3])) //header size must be the same to match time
                    {
                        for (int idx = 4; idx < 12; idx++)
						{
							value[idx] = synced[idx]; // keep old synchro time
						}
                        //only refresh synchro date/time if metadata dump has been changed
                        if (!forceSynchro)
                        {
                            // A new time is written only when a metadata byte differs, so changes
                            // to the code part alone keep the previous synchronization time.
                            for (int idx = 12; idx < 12 + metadata.Length; idx++)
                            {
                                if (value[idx] != synced[idx])
                                {
                                    valueToFormat = startDateTime.Ticks;
                                    int newIndex = 4;
                                    while (newIndex < 12)
                                    {
                                        value[newIndex] = (byte)(valueToFormat & 0xFF);
                                        newIndex++;
                                        valueToFormat >>= 8;
                                    }
                                    break;
                                }
                            }
                        }
					}
				}

				// Saved with the start time of this call, after which the daemon is told that this
				// entity's synchronizer output changed.
				Udm.Framework.Entity.SaveEntityIndependentOutput(synchronizedModel, currentDumpEntityKey, SynchronizerDumpDataType, OutputBlobIndex, startDateTime, value);
				WinteDaemon.SynchronizerUpdated(currentDumpModel, currentDumpEntityKey);
			}

			// Runs whether or not the blob was rewritten: it asserts the Base64 MD5 of the
			// metadata as a Prolog fact and then closes the dump so that DumpStart can run again.
			Global.Prolog.Assert(String.Format(CultureInfo.InvariantCulture, "synchro_hash_i({0})", Convert.ToBase64String(md5.ComputeHash(metadata)).ToProlog()));
			currentDump = null;
			currentMetadata = null;
			return 1;
		}

		/// <summary>
		/// Returns the Base64 form of the MD5 of the term's UTF-16 bytes. An MD5 digest is 16
		/// bytes, so the result is always 24 characters.
		/// </summary>
		public static String GetHash(string term)
		{
			//hashing term
			var hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
			return Convert.ToBase64String(hasher.ComputeHash(Encoding.Unicode.GetBytes(term)));
		}
	}
}
