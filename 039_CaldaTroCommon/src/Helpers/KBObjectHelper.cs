/*
 * Classifies knowledge-base objects by type GUID as specifiable, callable, prompt, resource,
 * exportable or lockable, and builds the strings and ids that specification uses: Prolog-style
 * parameter facts, output type ids and qualified names with the dots swapped for another
 * separator. The static constructor fills the two private type sets before any member reads them.
 * IsSpecifiable and SpecifiableTypes also require a registered KBObjectDescriptor.
 * ChangedObjectInterface and ChangedAttDomainReference walk attribute, domain and SDT references
 * against a specification timestamp. They share the caller's caches and a recursion stack so that
 * cyclic references end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text.RegularExpressions;
using System.IO;

using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Common.Util;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;

using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Types;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Converters;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parser;

namespace CaldaTro.Common.Helpers
{
	public static class KBObjectHelper
	{
		/// <summary>
		/// These widths split a prompt name: a 2-character prefix, then a 3-character table id, so
		/// the suffix starts at index 5. This matches PROMPT_NAME_REGEX, which is GX plus three
		/// alphanumerics plus a digit at index 5.
		/// </summary>
		public const int PROMPT_PREFIX_LENGTH = 2;
		public const int PROMPT_TABLEID_LENGTH = 3;
		public const int PROMPT_SUFFIX_START = 5;
		/// <summary>
		/// Replaces dots in qualified names for Prolog output, so "Mod.Sub.Obj" becomes
		/// "Mod\Sub\Obj"; GetQualifiedNameFromProlog reverses it.
		/// </summary>
		private const string PROLOG_NAME_SEPARATOR = "\\";
		/// <summary>
		/// Both patterns are set in the static constructor. The _90 variant also accepts one
		/// leading H or W before GX. Both are anchored only at the start and ignore case, so
		/// "gxABC1Rest" matches PROMPT_NAME_REGEX.
		/// </summary>
		public static Regex PROMPT_NAME_REGEX_90;
		public static Regex PROMPT_NAME_REGEX;

		/// <summary>
		/// Integer ids for stored outputs and dates. Only OBJECT_INTERFACE is used directly in this
		/// class. KBStoreCMD has no explicit value, so it takes the previous member plus one, which
		/// is 6145.
		/// </summary>
		public enum OutputType
		{
			SPECIFIER = 100,
			GENERATOR = 200,
			IMPORT_VERSION = 300,
			IMPORT_OBJECT = 310,
			COPY_MODEL = 302,
			BULK_COPY = 303,
			SAVED = 301,
			IGNORED = 505,
			OBJECT_INTERFACE = 400,
			HELP = 500,
			COMMITED = 501,
			VERSIONDATE = 502,
			OBJECT_LOCKED = 506,
			OBJECT_FORCED = 507,
			NAVIGATION = 600,
			RESOURCE_GENERATED = 1000,
			ERRORSTATUS = 1529,
			DB_REORGANIZED = 1600,
			LAST_IMPORTED_STANDARD_RESOURCE = 1700,
			SYNCHRONIZER_VIRTUAL_SOURCE = 6144,
			KBStoreCMD
		};

		/// <summary>
		/// Runs once before the first use of any static member, so both sets are filled before
		/// IsSpecifiable or IsCallable read them. CallTypes holds the same types as SpecTypes
		/// except Menu and Menubar.
		/// </summary>
		static KBObjectHelper()
		{
			PROMPT_NAME_REGEX_90 = new Regex(@"^[HW]GX[0-9a-zA-Z]{3}[0-9]", RegexOptions.IgnoreCase);
			PROMPT_NAME_REGEX = new Regex(@"^GX[0-9a-zA-Z]{3}[0-9]", RegexOptions.IgnoreCase);

			SpecTypes = new HashSet<Guid>();
			SpecTypes.Add(ObjClass.Procedure);
			SpecTypes.Add(ObjClass.Report);
			SpecTypes.Add(ObjClass.Transaction);
			SpecTypes.Add(ObjClass.WebPanel);
			SpecTypes.Add(ObjClass.WorkPanel);
			SpecTypes.Add(ObjClass.DataProvider);
			SpecTypes.Add(ObjClass.Menu);
			SpecTypes.Add(ObjClass.Menubar);
			SpecTypes.Add(ObjClass.WorkWithDevices);
			SpecTypes.Add(ObjClass.SDPanel);
			SpecTypes.Add(ObjClass.Dashboard);
			SpecTypes.Add(ObjClass.OfflineDatabase);

			CallTypes = new HashSet<Guid>();
			CallTypes.Add(ObjClass.Procedure);
			CallTypes.Add(ObjClass.Report);
			CallTypes.Add(ObjClass.Transaction);
			CallTypes.Add(ObjClass.WebPanel);
			CallTypes.Add(ObjClass.WorkPanel);
			CallTypes.Add(ObjClass.DataProvider);
			CallTypes.Add(ObjClass.WorkWithDevices);
			CallTypes.Add(ObjClass.SDPanel);
			CallTypes.Add(ObjClass.Dashboard);
			CallTypes.Add(ObjClass.OfflineDatabase);
		}

		/// <summary>
		/// These have no initializers, so the static constructor is the only place they are filled;
		/// they are readonly after that.
		/// </summary>
		private static readonly HashSet<Guid> SpecTypes;
		private static readonly HashSet<Guid> CallTypes;

		public static bool IsSpecifiable(KBObject kbObj)
		{
			return IsSpecifiable(kbObj.Type);
		}

		public static bool IsSpecifiable(Guid objClass)
		{
			// Types in MultiObjectList count as specifiable too, but only when a descriptor is
			// registered for the type.
			return (SpecTypes.Contains(objClass) || ObjClass.MultiObjectList.Contains(objClass)) && KBObjectDescriptor.Get(objClass) != null;
		}

		public static bool IsSDObject(EntityKey key)
		{
			return IsSDObject(key.Type);
		}

		public static bool SupportConnectivityProperty(EntityKey key)
		{
			return SupportConnectivityProperty(key.Type);
		}

		public static bool SupportConnectivityProperty(Guid type)
		{
			// Covers the SD types plus Procedure, DataProvider and Transaction.
			return IsSDObject(type) || type == ObjClass.Procedure || type == ObjClass.DataProvider || type == ObjClass.Transaction;
		}

		/// <summary>
		/// Declared as an extension, so it can be called as type.IsSDObject() on any Guid.
		/// </summary>
		public static bool IsSDObject(this Guid type)
		{
			return type == ObjClass.Dashboard || type == ObjClass.WorkWithDevices || type == ObjClass.SDPanel;
		}

		public static bool IsWebObject(Guid type)
		{
			return type == ObjClass.WebPanel;
		}

		public static bool IsWinObject(Guid type)
		{
			return type == ObjClass.WorkPanel || type == ObjClass.Menubar || type == ObjClass.Menu;
		}

		public static bool IsResource(KBObject kbObj)
		{
			return IsResource(kbObj.Key);
		}

		public static bool IsResource(EntityKey key)
		{
			// Only Theme and Image objects count as resources.
			return key.Type.Equals(ObjClass.Theme) || key.Type.Equals(ObjClass.Image);
		}

		public static IEnumerable<Guid> SpecifiableTypes
		{
			get
			{
				// The iterator is lazy, and Union removes GUIDs that appear in both lists.
				// Descriptor registration is checked each time the sequence is enumerated, not
				// once.
				IEnumerable<Guid> specTypes = SpecTypes.Union(ObjClass.MultiObjectList);
				foreach (Guid type in specTypes)
				{
					if (KBObjectDescriptor.Get(type) != null)
						yield return type;
				}
			}
		}

		public static IEnumerable<Guid> CallableTypes
		{
			// AsEnumerable returns the same set typed as IEnumerable, so no copy is made.
			get { return CallTypes.AsEnumerable(); }
		}

		public static bool IsCallable(Guid objClass)
		{
			return CallTypes.Contains(objClass);
		}

		/// <summary>
		/// Clears the specifier date once for each environment, using an output id derived from
		/// that environment's generator id.
		/// </summary>
		public static void MarkForSpecification(KBModel model, EntityKey key)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			foreach (GxEnvironment environment in gxModel.Environments)
			{
				MarkForSpecification(model, key, GetSpecifierOutputTypeId(environment.Generator));
			}
		}

		private static void MarkForSpecification(KBModel model, EntityKey key, int outputTypeId)
		{
			DateTime unused;

			// Nothing is written when no date is stored for this key and output id.
			if (model.LoadEntityDate(key, outputTypeId, 0, out unused))
			{
				// Savind a null date implies deleting it - this causes it to be a dirty entity (new)
				model.SaveEntityDate(key, outputTypeId, 0, null);
			}
		}

		public static bool IsHeaderOnly(KBObject kbObj)
		{
			KBObjectDescriptor desc = KBObjectDescriptor.Get(kbObj.Type);
			// Needs a descriptor that defines at least one part while the KB holds no component
			// entities for the object. An unknown type or a type with no parts gives false.
			return desc != null && desc.Parts.Count > 0 && !kbObj.KB.GetComponentEntities(kbObj).Any();
		}

		/// <summary>
		/// Order of lookup: non-transactions are false; then the cache if one is given; then the
		/// value stored for the object; and last the model-level property value.
		/// </summary>
		private static bool IsBusinessComponent(Model model, EntityKey objKey, StoredValuesCache storedCache)
		{
			if (objKey.Type != ObjClass.Transaction)
				return false;

			if (storedCache != null)
				return storedCache.IsBusinessComponent(objKey);

			bool isBusinessComponent;
			if (model.InternalObjectProperties.GetStoredObjectValue(objKey, "idISBUSINESSCOMPONENT", out isBusinessComponent))
				return isBusinessComponent;

			return model.GetPropertyValue<bool>("idISBUSINESSCOMPONENT");
		}

		public static bool IsBusinessComponent(KBObject obj)
		{
			Transaction tra = obj as Transaction;
			return tra != null && tra.IsBusinessComponent;
		}

		public static bool MayBePrompt(this Guid type)
		{
			return type == ObjClass.WebPanel || type == ObjClass.WorkPanel || type == ObjClass.SDPanel;
		}

		public static bool IsPrompt(this KBObject kbObjRef)
		{
			// Both conditions are needed: a type that may be a prompt, and the IsPrompt property
			// set to true.
			return MayBePrompt(kbObjRef.Type) && kbObjRef.GetPropertyValue<bool>("IsPrompt");
		}

		public static bool IsUserPrompt(this KBObject kbObjRef)
		{
			return kbObjRef.GetPropertyValue<bool>("IsUserPrompt");
		}

		public static bool IsPromptName(string objectName)
		{
			// Uses the regex without the H/W variant; it matches at the start only, so a longer
			// name passes if it starts with the prompt shape.
			return PROMPT_NAME_REGEX.Match(objectName).Success;
		}

		public static bool IsTransferable(KBModel model, KBObjectHistory item)
		{
			// && binds tighter than ||, so the first test rejects types that are neither KB
			// objects nor KBModel. Index, DataViewIndex and MissingKBObject types are rejected on
			// their own.
			if (!PackageManager.Manager.IsKBObject(item.Type) && item.Type != typeof(KBModel).GUID || item.Type == ObjClass.Index || item.Type == ObjClass.DataViewIndex || item.Type == typeof(Jalnora.Architecture.Common.Objects.MissingKBObject).GUID)
				return false;

			// If this version cannot be loaded, the final return treats the item as transferable.
			KBObject kbObject = model.Objects.GetVersion(item.Key, item.Version);

			if (kbObject != null)
			{
				if (kbObject.IsComponent)
					return false;

				if (MayBePrompt(item.Type) && kbObject != null)
				{
					// A prompt is transferred only when the operation is a delete or the prompt is
					// a user prompt.
					if (IsPrompt(kbObject))
						return item.Operation == Jalnora.Common.Mode.Delete || IsUserPrompt(kbObject);
				}
			}

			// Only predefined theme classes are excluded here; other objects pass.
			return kbObject == null || kbObject.Type != ObjClass.ThemeClass || !((ThemeClass)kbObject).IsPredefined;
		}

		public static bool IsTypeLockable(KBObject kbObject)
		{
			// A null object counts as lockable.
			if (kbObject == null)
				return true;

			if (kbObject.IsComponent || kbObject is KBCategory || kbObject is Jalnora.Architecture.Common.Objects.Folder)
				return false;

			// Components, categories and folders were excluded above; a prompt is lockable only if
			// it is a user prompt.
			return (!IsPrompt(kbObject) || IsUserPrompt(kbObject));
		}

		public static bool IsExportableObject(KBObject kbObjRef)
		{
			// Like IsTransferable but on the object itself, with no version or operation, and it
			// also excludes attributes.
			Guid type = kbObjRef.Type;
			if (type == ObjClass.Attribute || type == ObjClass.Index || type == ObjClass.DataViewIndex || type == typeof(Jalnora.Architecture.Common.Objects.MissingKBObject).GUID)
				return false;

			if (IsPrompt(kbObjRef))
				return IsUserPrompt(kbObjRef);

			return kbObjRef.Type != ObjClass.ThemeClass || !((ThemeClass)kbObjRef).IsPredefined;
		}

		internal static bool ChangedObjectInterface(KBModel model, EntityKey objKey, DateTime specTimestamp,
													ReferenceCheckCache verifiedReferences, ReferenceKeyCache cachedReferences, ObjectInterfaceCache interfaceCache)
		{
			// Starts each top-level check with an empty recursion stack.
			return ChangedObjectInterface(model, objKey, specTimestamp, verifiedReferences, cachedReferences,
											interfaceCache, new HashSet<EntityKey>());
		}

		private static bool ChangedObjectInterface(KBModel model, EntityKey objKey, DateTime specTimestamp,
													ReferenceCheckCache verifiedReferences, ReferenceKeyCache cachedReferences,
													ObjectInterfaceCache interfaceCache, ICollection<EntityKey> checkStack)
		{
			// A key already on the stack counts as unchanged, which ends recursion when SDTs refer
			// to each other. The finally block pops it again, so sibling branches may still check
			// the same key.
			if (checkStack.Contains(objKey))
				return false;

			checkStack.Add(objKey);
			try
			{
				ObjectInterface objInterface = interfaceCache.LoadObjectInterface(model, objKey);

				// An interface newer than the specification timestamp settles the answer without
				// looking at references.
				if (objInterface.Timestamp > specTimestamp)
					return true;

				// Both queries are lazy, and Any stops at the first hit. SDTs are checked only
				// when no attribute or domain has changed. The return expression is evaluated
				// before the finally block removes the key.
				var changedAttDomains = objInterface.Where(key => key.Type == ObjClass.Attribute || key.Type == ObjClass.Domain).
					Where(key => ChangedAttDomainReference(model, key, specTimestamp, verifiedReferences, cachedReferences));

				var changedSDT = objInterface.Where(key => key.Type == ObjClass.SDT).
					Where(key => ChangedObjectInterface(model, key, specTimestamp, verifiedReferences, cachedReferences, interfaceCache, checkStack));

				return changedAttDomains.Any() || changedSDT.Any();
			}
			finally
			{
				checkStack.Remove(objKey);
			}
		}

		/// <summary>
		/// Concatenates signature, public method and structured type dependencies, depending on the
		/// interfaces the object implements. A key found by more than one of these is yielded more
		/// than once.
		/// </summary>
		private static IEnumerable<EntityKey> GetInterfaceDependencies(KBObject kbObj)
		{
			if (kbObj is ICallableInfo)
			{
				foreach (var signatureRef in ((ICallableInfo)kbObj).GetSignatureDependencies())
				{
					yield return signatureRef;
				}
			}

			if (kbObj is IPublicMethodsInfo)
			{
				foreach (var signatureRef in ((IPublicMethodsInfo)kbObj).GetPublicMethodDependencies())
				{
					yield return signatureRef;
				}
			}

			if (kbObj is IStructuredTypeInfoContainer)
			{
				foreach (var structInfo in ((IStructuredTypeInfoContainer)kbObj).GetStructuredTypesDependencies())
				{
					yield return structInfo;
				}
			}
		}

		public static bool ChangedAttDomainReference(KBModel model, EntityKey objKey, DateTime specTimestamp, ReferenceCheckCache verifiedReferences, ReferenceKeyCache cachedReferences)
		{
			// The starting key is put on the stack first, so a reference that leads back to it is
			// skipped rather than followed.
			IDictionary<EntityKey, object> checkStack = new Dictionary<EntityKey, object>(10);
			checkStack[objKey] = null;
			return ChangedAttDomainReference(model, objKey, specTimestamp, verifiedReferences, cachedReferences, checkStack);
		}

		private static bool ChangedAttDomainReference(KBModel model, EntityKey objKey, DateTime specTimestamp, ReferenceCheckCache verifiedReferences, ReferenceKeyCache cachedReferences,
											IDictionary<EntityKey, object> checkStack)
		{
			// A key that cannot be loaded counts as changed.
			Entity obj = model.Objects.Get(objKey);
			if (obj == null)
			{
				// Missing object or object from a KB from a different architecture version.
				return true;
			}
			return ChangedAttDomainReference(model, obj, specTimestamp, verifiedReferences, cachedReferences, checkStack);
		}

		private static bool ChangedAttDomainReference(KBModel model, Entity obj, DateTime specTimestamp, ReferenceCheckCache verifiedReferences, ReferenceKeyCache cachedReferences,
											IDictionary<EntityKey, object> checkStack)
		{
			// An object saved after the specification timestamp counts as changed.
			if (obj.Timestamp > specTimestamp)
				return true;

			// References are cached
			IEnumerable<EntityKey> references = cachedReferences.GetReferencesFrom(obj.Key);

			IList<EntityKey> uncachedRef = new List<EntityKey>();

			bool resultValue;
			bool result;
			foreach (EntityKey objToCheck in references)
			{
				if (objToCheck.Type != ObjClass.Attribute && objToCheck.Type != ObjClass.Domain)
					continue;

				if (checkStack.ContainsKey(objToCheck))
				{
					// Reference was verified by parent call
					continue;
				}

				// First pass: a cached true result returns at once, and uncached keys are put
				// aside. For references A (cached false), B (uncached) and C (cached true), the
				// method returns true at C without ever recursing into B.
				if (!verifiedReferences.ContainsResult(objToCheck, specTimestamp, out resultValue))
				{
					// Not verified yet, remember it to be checked individually.
					uncachedRef.Add(objToCheck);
				}
				else if (resultValue)
				{
					return true;
				}
			}

			// The references without a cached result must be checked individually
			foreach (EntityKey objToCheck in uncachedRef)
			{
				// The key stays on the stack only during its own recursion. The result is then
				// cached with the timestamp, so later checks against the same timestamp can reuse
				// it.
				checkStack.Add(objToCheck, null);
				result = ChangedAttDomainReference(model, objToCheck, specTimestamp, verifiedReferences, cachedReferences, checkStack);
				checkStack.Remove(objToCheck);
				verifiedReferences.AddResult(objToCheck, result, specTimestamp);
				if (result)
					return true;
			}
			return false;
		}

		internal static bool CheckAnyDirty(KBObject kbObject, Guid infoPartType, IEnumerable<Guid> dependParts, IEnumerable<string> dependProperties)
		{
			// A part is read only after IsPartReady reports it ready, here and for the dependent
			// parts.
			if (kbObject.Parts.IsPartReady(infoPartType) && kbObject.Parts[infoPartType].Dirty)
				return true;

			if (dependParts != null)
			{
				if (dependParts.Any(partType => kbObject.Parts.IsPartReady(partType) && kbObject.Parts[partType].Dirty))
					return true;
			}

			if (dependProperties != null)
			{
				// Pairs every wanted property name with every dirty property and compares names
				// ignoring case, so "Name" matches a dirty "NAME". A null list of parts or
				// properties is skipped.
				if (
					dependProperties
						.SelectMany(propName => kbObject.DirtyProperties, (propName, descriptor) => new { propName, descriptor })
						.Where(a => string.Equals(a.descriptor.Name, a.propName, StringComparison.InvariantCultureIgnoreCase))
						.Select(a => a.propName)
						.Any())
					return true;
			}

			return false;
		}

		public static bool CheckDefault(KBObjectPart part)
		{
			// A part counts as default only if it also has at least one provider.
			return part.IsDefault && part.Default.GetProviders().Count > 0;
		}

		internal static bool CheckAnyDefault(KBObject kbObject, Guid infoPartType, IEnumerable<Guid> dependParts)
		{
			KBObjectPart infoPart = kbObject.Parts[infoPartType];
			// A missing info part counts as changed. The dependent parts are checked only when the
			// info part is present and not default; missing dependent parts are skipped.
			bool changed = infoPart == null || CheckDefault(infoPart);
			if (!changed)
			{
				changed =
					dependParts
						.Select(partType => new { partType, part = kbObject.Parts[partType] })
							.Where(a => a.part != null && CheckDefault(a.part))
							.Select(a => a.partType).Any();
			}

			return changed;
		}

		public static string GetObjectParm(KBObject kbObject, ParserEnvironments environment)
		{
			// Null or non-callable objects give an empty string, not "[]".
			if (kbObject == null || !(kbObject is ICallableObject))
				return string.Empty;

			return GetObjectParm(kbObject, environment, ((ICallableObject)kbObject).GetSignatures());
		}

		public static string GetPublicMethodParm(KBObject kbObject, string subName, ParserEnvironments environment)
		{
			if (kbObject == null || !(kbObject is ICallableObject))
				return string.Empty;

			return GetPublicMethodParm(kbObject, subName, environment, ((ICallableObject)kbObject).GetPublicMethods());
		}

		public static string GetObjectParm(KBObject kbObject, ParserEnvironments environment, IEnumerable<Signature> signatures)
		{
			if (kbObject == null || !(kbObject is ICallableObject))
				return string.Empty;

			// A rule is kept when its environment flags share any bit with the requested
			// environment; a rule for Web and Win passes a request for Web.
			string parms = GetParameters(kbObject, signatures, p => (p.Environment & environment) != 0);
			return string.Format("obj_parm_i({0}, {1})", PrologFormat.ToString(kbObject.Name), parms);
		}

		internal static string GetObjectParm(KBObject kbObject, Signature signature)
		{
			// Returns only the parameter list, without the obj_parm_i wrapper, and applies no
			// environment filter.
			return GetParameters(kbObject, new Signature[] { signature }, p => true);
		}

		public static string GetPublicMethodParm(KBObject kbObject, string subName, ParserEnvironments environment, IEnumerable<Signature> publicMethods)
		{
			if (kbObject == null || !(kbObject is ICallableObject))
				return string.Empty;

			// The method name is compared ignoring case, and the environment must also overlap.
			string parms = GetParameters(kbObject, publicMethods, p => String.Compare(p.Name, subName, true) == 0 &&
				(p.Environment & environment) != 0);
			return string.Format("obj_sub_parm_i({0}, {1}, {2})", PrologFormat.ToString(kbObject.Name), PrologFormat.ToString(subName), parms);
		}

		/// <summary>
		/// Returns an empty string when signatures is null and "[]" when no signature passes the
		/// filter. Otherwise only the first passing signature is converted, and the loop stops
		/// there.
		/// </summary>
		private static string GetParameters(KBObject kbObject, IEnumerable<Signature> signatures, Func<RuleDefinition, bool> valid)
		{
			if (signatures == null)
				return string.Empty;

			ParmRuleConverter converter = new ParmRuleConverter();
			string value = @"[]";
			if (converter.CanConvertTo(typeof(SpecString)))
			{
				foreach (Signature signature in signatures)
				{
					RuleDefinition p = signature.Data;

					if (!valid(p))
						continue;

					// The context carries the object as its instance, so the converter can resolve
					// the parameters against it.
					SpecString parms = converter.ConvertTo(new TypeDescriptorContext(null, kbObject), System.Globalization.CultureInfo.InvariantCulture, p, typeof(SpecString)) as SpecString;
					if (parms == null)
						break;
					value = parms.Value;
					break;
				}
			}
			return value;
		}

		public static string GetSmartDeviceObjectParm(KBObject kbObject, List<string> path)
		{
			var multiObj = kbObject as IMultiSourceObject;
			if (multiObj == null)
				return string.Empty;

			string parms = @"[]";
			// The last signature found for the path is used. An empty result is turned into "[]",
			// so the fact always has a list.
			var signature = multiObj.GetSignatures(path.ToArray()).LastOrDefault();
			if (signature != null)
			{
				parms = GetObjectParm(kbObject, signature);
				if ("".Equals(parms))
					parms = @"[]";
			}

			// Each path segment is formatted on its own and joined with commas, so a path of two
			// segments gives a bracketed list of two formatted entries.
			string ruleLines = string.Join(",", path.ConvertAll<string>(p => PrologFormat.ToString(p)).ToArray());
			return string.Format("obj_sd_parm_i({0}, [{1}], {2})", PrologFormat.ToString(kbObject.Name), ruleLines, parms);
		}

		public static string GetPropertyDefinitionKey(Guid objClass)
		{
			// Returns an empty string when no descriptor or descriptor type exists for the class.
			KBObjectDescriptor desc = PackageManager.Manager.GetKBObjectDescriptor(objClass);
			if (desc != null && desc.Type != null)
			{
				return DefinitionsHelper.GetPropertiesDefinitionKey(desc.Type);
			}
			return string.Empty;
		}

		public static string ConvertObjectReferenceForType<T>(Guid objType, string objName)
		{
			if (typeof(T) == typeof(SpecString))
			{
				// Only SpecString is supported: the type GUID becomes its numeric class and the
				// name becomes a Prolog string inside o(class,name). Any other T throws.
				int objClass = CalroRaServices.ModelInformation.ObjClass_from_GUID(objType);
				return string.Format("o({0},{1})", objClass, CalroRaServices.Prolog.ConvertToPrologString(objName));
			}

			throw new GxException("Not supported type");
		}

		/// <summary>
		/// Specifying specific property for navigation of objects
		/// </summary>
		/// <param name="generator">Identification generator (lower than 100)</param>
		/// <param name="navIndex">Index table of navigation (lower than 4)</param>
		public static int GetNavigationOutputTypeId(int generator, int navIndex)
		{
			if (generator >= 100)
				throw new ArgumentException("GeneratorId must be lower than 100 for OutputTypeId");
			if (navIndex >= 4)
				throw new ArgumentException("NavIndex must be lower than 4 for OutputTypeId");

			// For example, generator 5 and navIndex 2 give 600 + 200 + 5 = 805. With non-negative
			// inputs the result stays between 600 and 999, and each pair of inputs gets its own
			// id.
			return 600 + navIndex * 100 + generator;
		}

		public static int GetSpecifierOutputTypeId(int generator)
		{
			if (generator >= 100)
				throw new ArgumentException("GeneratorId must be lower than 100 for OutputTypeId");
			// Generator 7 gives 107; the bound keeps results below 200.
			return 100 + generator;
		}

		public static KBObject GetFromObject(object instance)
		{
			// The checks run in order, and the first one that yields an object wins. A KBObject is
			// returned as is.
			KBObject kbObject = null;

			if (instance is KBObject)
				return (KBObject)instance;

			if (instance is IWebTag) // WebElements belong to a web form part, which belongs to a Web Form / Panel / etc.
				kbObject = ((IWebTag)instance).ContainerObject;

			if (kbObject == null && instance is IPropertyBag)
				kbObject = ((IPropertyBag)instance).GetPropertyValue<KBObject>("EldeRenObject");

			if (kbObject == null && instance is TransactionAttribute)
				kbObject = ((TransactionAttribute)instance).Attribute;

			if (kbObject == null && instance is Variable)
				kbObject = ((Variable)instance).KBObject;

			if (kbObject == null && instance is MenuBarOption) //Menubar Options are not IPropertyBags
				kbObject = ((MenuBarOption)instance).Menubar;

			if (kbObject == null)
			{
				// Last fallback: the properties object registered for the instance, if any, is
				// asked for the same property.
				var propertyObject = PropertiesObject.GetFrom(instance);
				if(propertyObject!=null)
				{
					kbObject = propertyObject.GetPropertyValue<KBObject>("EldeRenObject");
				}
			}
			return kbObject;
		}

		public static void SaveObjectInterfaceTimestamp(KBObject kbObject)
		{
			System.ComponentModel.ITypeDescriptorContext context = new TypeDescriptorContext(null, kbObject);
			// The dependency keys are turned into a string, then into bytes. They are saved
			// without a version, under the OBJECT_INTERFACE id and stamped with the object's
			// timestamp.
			string value = EntityKeyListConverter.ConvertToString(GetInterfaceDependencies(kbObject), context);
			byte[] objectDep = Jalnora.Common.Helpers.Convert.ToByteArray(value);
			kbObject.SaveVersionIndependentOutput((int)OutputType.OBJECT_INTERFACE, 0, kbObject.Timestamp, objectDep);
		}

		internal static bool HasGenerateExclusion(KBModel model, EntityKey objKey, StoredValuesCache storedCache = null)
		{
			// True only for a specifiable type whose generation is switched off and which is not a
			// business component.
			return IsSpecifiable(objKey.Type) && !GenerateObject(model, objKey, storedCache) && !IsBusinessComponent(model, objKey, storedCache);
		}

		private static bool GenerateObject(Model model, EntityKey objKey, StoredValuesCache storedCache)
		{
			if (storedCache != null)
				return storedCache.GenerateObject(objKey);

			bool generateObj;
			if (model.InternalObjectProperties.GetStoredObjectValue(objKey, "GenerateObject", out generateObj))
				return generateObj;
			// With no cache and no stored value, objects are generated by default.
			return true;
		}

		public static string QualifiedNameForProlog(KBObject kbObject)
		{
			string name = kbObject.QualifiedName.ToString();
			return name.Replace(".", PROLOG_NAME_SEPARATOR);
		}

		public static string QualifiedNameForPath(KBObject kbObject)
		{
			string name = kbObject.QualifiedName.ToString();
			// Uses the platform separator: a backslash on Windows and a slash on Unix.
			return name.Replace(".", Path.DirectorySeparatorChar.ToString());
		}

		public static string QualifiedNameForJson(KBObject kbObject)
		{
			return kbObject.QualifiedName.ToString();
		}

		public static string QualifiedNameForProlog(string qName)
		{
			return qName.Replace(".", PROLOG_NAME_SEPARATOR);
		}

		public static string QualifiedNameForPath(string qName)
		{
			return qName.Replace(".", Path.DirectorySeparatorChar.ToString());
		}

		public static string SignificantQualifiedName(KBObject kbObject)
		{
			// The module helper chooses the significant part of the name; only the separator is
			// changed here.
			string name = Jalnora.Architecture.Common.Modules.ObjectModuleHelper.SignificantQualifiedName(kbObject);
			return name.Replace(".", PROLOG_NAME_SEPARATOR);
		}

		public static QualifiedName GetQualifiedNameFromProlog(string objName)
		{
			return new QualifiedName(objName.Replace(PROLOG_NAME_SEPARATOR, "."));
		}

		public static bool IsSecurityPublic(IKBObject obj)
		{
			if (obj == null)
				return false;

			string securityLevel = obj.GetPropertyValue<string>("IntegratedSecurityLevel");
			// Only the exact value "SecurityNone" counts as public, and a null object is not
			// public.
			return securityLevel == ("SecurityNone");
		}

		public static void SaveExternalReferences(KBObject obj, IEnumerable<EntityReferenceTo> references, ReferenceType deleteOldRefsOfType)
		{
			SaveExternalReferences(obj, references, Enumerable.Repeat(deleteOldRefsOfType, 1));
		}

		public static void SaveExternalReferences(KBObject obj, IEnumerable<EntityReferenceTo> references, IEnumerable<ReferenceType> deleteOldRefsOfType)
		{
			// The object's own model is updated first. When it is not the design model, the same
			// references are saved on the design model's copy, if that copy exists.
			obj.SaveExternalReferences(references, deleteOldRefsOfType);

			KBModel designModel = obj.Model.GetDesignModel();

			if (obj.Model.Id != designModel.Id)
			{
				KBObject designModelObj = designModel.Objects.Get(obj.Key);
				if (designModelObj != null)
				{
					designModelObj.SaveExternalReferences(references, deleteOldRefsOfType);
				}
			}
		}

		public static bool HasCallInterface(EntityKey refKey)
		{
			// Callable types plus ThemeClass, DataSelector and SDT have a call interface.
			return IsCallable(refKey.Type) || refKey.Type == ObjClass.ThemeClass || refKey.Type == ObjClass.DataSelector || refKey.Type == ObjClass.SDT;
		}
	}
}
