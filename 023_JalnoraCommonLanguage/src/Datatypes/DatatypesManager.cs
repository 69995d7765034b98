/*
 * Keeps one registry per KBModel of external class definitions read from two XML type files, and
 * answers lookups by name, type id, control type, item collection name or guid. GetManager builds
 * the manager on first request and stores it on the model, so the constructor's load runs once per
 * model. Loading deserializes each class node, settles clashes on names already seen, and hands
 * each definition to Add, which indexes it by RefId in several maps. The Resolve methods parse a
 * source fragment, validate it and return the resolved type, member or set of method overloads.
 * The wrapper classes at the end expose serialized modifier and parameter data through the
 * definition interfaces.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.Globalization;
using System.Diagnostics;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Datatypes.Serialization;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Common.Language.Parser;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;
using Jalnora.Common.Helpers.Enums;
using Jalnora.Architecture.Language.Datatypes;
using CaldaTro.Language.Parser;
using Jalnora.Architecture.Language.Parser.Info;
using Jalnora.Common.Language.Resources;
using Jalnora.Architecture.Datatypes;

namespace Jalnora.Common.Language.Datatypes
{
	public class DatatypesManager
	{
		/// <summary>
		/// Set once in the constructor; Model exposes it and GetType queries resolve against it.
		/// </summary>
		readonly KBModel m_Model;
		public KBModel Model { get { return m_Model; } }
		readonly XmlSerializer externalClassDataSerializer = new ExternalClassDataSerializer();

		/// <summary>
		/// Every map below stores a RefId, which indexes m_Types; only Add and LoadTypes fill them,
		/// and nothing in this class removes entries.
		/// </summary>
		readonly Dictionary<int, Guid> m_MapFromTypeId = new Dictionary<int, Guid>();
		readonly Dictionary<string, Guid> m_MapFromName = new Dictionary<string, Guid>();
		readonly Dictionary<string, Guid> m_MapItemToCollection = new Dictionary<string, Guid>();
		readonly Dictionary<ControlTypeKey, Guid> m_MapFromControl = new Dictionary<ControlTypeKey, Guid>();
		readonly Dictionary<Guid, ExternalClassDefinition> m_Types = new Dictionary<Guid, ExternalClassDefinition>();
		readonly Dictionary<Guid, ExternalClassDefinition> m_ControlsTypes = new Dictionary<Guid, ExternalClassDefinition>();
		readonly List<Guid> m_MapNamespaces = new List<Guid>();

		DatatypesManager(KBModel model)
		{
			Debug.Assert(model != null);
			m_Model = model;

			TypesDefinitions.Clear();
			MapFromNames.Clear();
			LoadTypes();

		}

		public static DatatypesManager GetManager(KBModel model)
		{
			Debug.Assert(model != null);
			// The manager is cached as a model property, so repeated calls on one model share one
			// instance and its loaded maps.
			DatatypesManager manager = model.GetPropertyValue<DatatypesManager>("DatatypesManager");
			if (manager == null)
			{
				manager = new DatatypesManager(model);
				model.SilentSetPropertyValue("DatatypesManager", manager);
			}
			return manager;
		}

		Dictionary<Guid, ExternalClassDefinition> TypesDefinitions
		{
			get { return m_Types; }
		}
		Dictionary<Guid, ExternalClassDefinition> ControlsDefinitions
		{
			get { return m_ControlsTypes; }
		}

		Dictionary<string, Guid> MapFromNames
		{
			get { return m_MapFromName; }
		}

		Dictionary<string, Guid> MapItemToCollection
		{
			get { return m_MapItemToCollection; }
		}
		Dictionary<int, Guid> MapFromTypeId
		{
			get { return m_MapFromTypeId; }
		}
		Dictionary<ControlTypeKey, Guid> MapFromControl
		{
			get { return m_MapFromControl; }
		}

		List<Guid> MapNamespaces
		{
			get { return m_MapNamespaces; }
		}

		public static AttCustomType GetType(KBModel model, string name)
		{
			AttCustomType lType = null;

			if (name != null)
			{
				// Returns null without querying the provider when name is null; otherwise the
				// lookup is limited to the attributes category.
				lType = DataTypeProvider.GetProvider(model).GetTypeByCategory_Name(ObjectBaseTypeValue.AttributesCategory, name, model);
			}

			return lType;
		}

		static string GetMapKey(string text)
		{
			// Lowercasing every key makes name lookups case-insensitive, for example "Customer"
			// and "CUSTOMER" map to the same entry.
			return text.ToLower();
		}

		public ExternalClassDefinition GetClass(string sClassName)
		{
			ExternalClassDefinition classDef = null;

			if (!string.IsNullOrEmpty(sClassName))
			{
				string name = GetMapKey(sClassName);
				if (MapFromNames.ContainsKey(name))
				{
					ExternalClassDefinition td = TypesDefinitions[MapFromNames[name]];
					// A definition carrying the noaccessbyname modifier is hidden from this lookup
					// only; GetClass(Guid) and the type id lookup still return it.
					if (!td.Modifiers.HasModifier("noaccessbyname"))
					{
						classDef = td;
					}
				}
			}
			return classDef;
		}

		public ExternalClassDefinition GetCollectionFromItemName(string itemCollectionName)
		{
			ExternalClassDefinition classDef = null;

			if (!string.IsNullOrEmpty(itemCollectionName))
			{
				itemCollectionName = itemCollectionName.ToLower();
				
				if (MapItemToCollection.ContainsKey(itemCollectionName))
				{
					classDef = TypesDefinitions[MapItemToCollection[itemCollectionName]];
				}
			}

			// Null, empty or unmapped item names all fall back to the class registered under type
			// id 44, which is itself null if no such id was loaded.
			if (classDef == null)
				classDef = GetClassByTypeId(44);


			return classDef;
		}

		public ExternalClassDefinition GetClassByTypeId(int id)
		{
			ExternalClassDefinition classDef = null;

			if (MapFromTypeId.ContainsKey(id))
			{
				classDef = TypesDefinitions[MapFromTypeId[id]];
			}
			return classDef;
		}

		public ExternalClassDefinition GetClassByControlType(KBObject obj, RuntimeControlType type)
		{
			ExternalClassDefinition classDef = null;

			if (obj != null)
			{
				// Tries the key for this control type plus the object's type first, then falls
				// back to the key built from the control type alone.
				ControlTypeKey key = new ControlTypeKey(type, obj.Type);
				if (!MapFromControl.ContainsKey(key))
				{
					key = new ControlTypeKey(type);
				}
				if (MapFromControl.ContainsKey(key))
				{
					classDef = TypesDefinitions[MapFromControl[key]];
				}
			}

			return classDef;
		}

		public ITypedObjectInfo ResolveClass(ParserInfo info, string context)
		{
			string[] cw = null;
			string prgName;
			return ResolveClass(info, context, ref cw, out prgName);
		}

		public IMemberInfo ResolveMember(ParserInfo info, string context)
		{
			string[] cw = null;
			string prgName;
			IPEMInfo pemInfo = ResolveBase(info, context, ref cw, out prgName);
			return pemInfo != null ? pemInfo.Member : null;
		}

		public IOverloadMethodInfo ResolveMethod(KBModel model, ParserInfo info, string context)
		{
			IOverloadMethodInfo mi = null;

			// A context without a dot is retried as "context.call", so "Foo" resolves the call
			// method of Foo. A dot at position 0 or at the end leaves mi null.
			int lastDot = context.LastIndexOf('.');
			if (lastDot == -1)
				return ResolveMethod(model, info, context + ".call");
			if (lastDot > 0 && lastDot < context.Length - 1)
			{
				string name;
				string[] cw = null;

				string prefix = context.Substring(0, lastDot);
				// The flag is visible to the parser only while the prefix before the last dot is
				// resolved as a class, and is removed right after.
				info.Flags.Context.Add("Context_Only_Resolve_Method", true);
				ITypedObjectInfo ti = ResolveClass(info, prefix, ref cw, out name);
				info.Flags.Context.Remove("Context_Only_Resolve_Method");
				if (ti != null)
				{
					string p = context.Substring(lastDot + 1, context.Length - (lastDot + 1));
					// Only public header methods named after the last dot are searched; every
					// IMethodInfo match is folded into one OverloadMethodInfo, the first creating
					// it and later ones added as extra definitions.
					IEnumerable<IMemberInfo> members = DataTypeProvider.GetProvider(model).FindMember(ti, p, PEMType.Method, PEMModifier.Public, PEMFlags.HeaderMethodsOnly);
					foreach (IMemberInfo mbr in members)
					{
						if (mbr is IMethodInfo)
						{
							if (mi == null)
								mi = new OverloadMethodInfo(model, (IMethodInfo)mbr);
							else
								((OverloadMethodInfo)mi).AddDefinition((IMethodInfo)mbr);

						}
					}
				}

			}
			return mi;
		}

		internal Guid GetClassReferenceByName(string name)
		{
			Guid guid = Guid.Empty;
			if (!string.IsNullOrEmpty(name))
			{
				name = GetMapKey(name);
				if (MapFromNames.ContainsKey(name))
				{
					guid = MapFromNames[name];
				}
			}
			return guid;
		}

		/// <summary>
		/// Unlike GetClass(string), no modifier check is made, so classes marked noaccessbyname are
		/// still returned here.
		/// </summary>
		public IClassDefinition GetClass(Guid id)
		{
			if (TypesDefinitions.ContainsKey(id))
			{
				return TypesDefinitions[id];
			}
			return null;
		}
		public static ExpressionType GetExpressionType(IParameterDefinition parameter, ExpressionType defaultValue)
		{
			if (parameter != null && parameter.HasModifier("ExpressionType"))
			{
				ExpressionType val = ExpressionType.None;
				// Each value is tried as hexadecimal first and only then as an enum name, so a
				// value such as "A" becomes 0xA rather than a name lookup. Values that parse
				// neither way are ignored, and the results are ORed together.
				foreach (string optional in parameter.GetModifierValues("ExpressionType"))
				{
					ulong ulVal;
					if (ulong.TryParse(optional, NumberStyles.HexNumber, null, out ulVal))
					{
						val |= (ExpressionType)ulVal;
					}
					else
					{
						ExpressionType enumVal;
						if (EnumHelper.TryParse<ExpressionType>(optional, out enumVal))
						{
							val |= enumVal;
						}
					}
				}
				// When no value parsed, or all parsed to zero, the caller's default is returned.
				if (val != 0)
				{
					return val;
				}
			}
			return defaultValue;
		}
		public bool HasExtendedTypes
		{
			// True as soon as any definition from either types file has been added.
			get { return m_Types != null && m_Types.Count > 0; }
		}

		public IEnumerable<ITypedObjectInfo> GetPublicTypes()
		{
			foreach (ITypedObjectInfo classDef in m_Types.Values)
			{
				if (classDef.IsPublic)
					yield return classDef;
			}
		}

		/// <summary>
		/// Names come out in registration order; ids no longer present in the definition table are
		/// skipped.
		/// </summary>
		public IEnumerable<string> GetNamespaces()
		{
			foreach (Guid id in MapNamespaces)
			{
				if (TypesDefinitions.ContainsKey(id))
					yield return TypesDefinitions[id].Name;
			}
		}

		void Add(ExternalClassDefinition newClassDef)
		{
			// Indexing by RefId overwrites an earlier definition with the same RefId, which is how
			// LoadTypes replaces an empty class.
			TypesDefinitions[newClassDef.RefId] = newClassDef;
			// A TypeId of 0 is not mapped. Dictionary.Add throws if a second definition reuses a
			// nonzero TypeId.
			if (newClassDef.TypeId != 0)
				MapFromTypeId.Add(newClassDef.TypeId, newClassDef.RefId);
			string id = GetMapKey(newClassDef.Name);
			// The first class registered under a name keeps it; a later one with a different RefId
			// stays reachable only by guid or type id.
			if (!MapFromNames.ContainsKey(id))
			{
				MapFromNames.Add(id, newClassDef.RefId);
			}
			if (newClassDef.Modifiers.HasModifier("controltype"))
			{
				// Failures while building or inserting control keys, such as a duplicate key, are
				// logged, and the remaining registrations below still run.
				try
				{
					string objType = newClassDef.Modifiers.GetModifierFirstValue("controltype");
					if (newClassDef.Modifiers.HasModifier("ObjClass"))
					{
						// One key is added per ObjClass value, all sharing the first controltype
						// value; without ObjClass a single key with a null class is used.
						foreach (string objClass in newClassDef.Modifiers.GetModifierValues("ObjClass"))
						{
							ControlTypeKey key = new ControlTypeKey(objType, objClass);
							MapFromControl.Add(key, newClassDef.RefId);
						}
					}
					else
					{
						ControlTypeKey key = new ControlTypeKey(objType, null);
						MapFromControl.Add(key, newClassDef.RefId);
					}
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);
				}
			}
			if (newClassDef.Modifiers.HasModifier("specitemcollection"))
			{
				string itemCN = newClassDef.Modifiers.GetModifierFirstValue("specitemcollection");
				if (!string.IsNullOrEmpty(itemCN))
				{
					itemCN = itemCN.ToLower();
					// The first class naming an item collection keeps the mapping used by
					// GetCollectionFromItemName.
					if (!MapItemToCollection.ContainsKey(itemCN))
						MapItemToCollection.Add(itemCN, newClassDef.RefId);
				}
			}

			if (IsNamespace(newClassDef))
			{
				MapNamespaces.Add(newClassDef.RefId);
			}
		}
		
		/// <summary>
		/// A class counts as a namespace when any of its properties or methods carries the static
		/// modifier; null member lists count as having none.
		/// </summary>
		private static bool IsNamespace(ExternalClassDefinition classDef)
		{
			if (classDef.InternalProperties != null)
			{
				foreach (ExternalPropertyDefinition property in classDef.InternalProperties)
				{
					if (property.Modifiers.HasModifier("static"))
					{
						return true;
					}
				}
			}
			if (classDef.InternalMethods != null)
			{
				foreach (ExternalMethodDefinition method in classDef.InternalMethods)
				{
					if (method.Modifiers.HasModifier("static"))
					{
						return true;
					}
				}
			}
			return false;
		}

		void LoadTypes()
		{
			// The order matters: names from the types file are already mapped when the controls
			// types file is read, so clashing control entries follow the duplicate rules in
			// LoadTypes(XmlDocument).
			LoadTypes(LanguageConfiguration.GetTypesFilename());
			LoadTypes(LanguageConfiguration.GetControlsTypesFilename());
		}

		void LoadTypes(string filename)
		{
			XmlDocument document = new XmlDocument();
			try
			{
				// A file that fails to load or parse is logged and skipped, and the other file
				// still loads. An exception partway through keeps the classes added before it.
				document.Load(filename);
				LoadTypes(document);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
		}

		IEnumerable<ExternalClassData> GetClassesFromXml(XmlDocument document)
		{
			// Each class node is deserialized on its own and yielded lazily, so one bad node is
			// logged and skipped without stopping the rest. Nodes that give no data or an empty
			// name are dropped.
			XmlNodeList classesDefinitions = document.SelectNodes("GeneXusClasses/Classes/CExternalClassDefinition");

			foreach (XmlNode classDefinition in classesDefinitions)
			{
				ExternalClassData data = null;
				try
				{
					XmlNodeReader reader = new XmlNodeReader(classDefinition);
					data = externalClassDataSerializer.Deserialize(reader) as ExternalClassData;
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);
				}
				if (data != null && data.Name != null && data.Name.Length > 0)
				{
					yield return data;
				}
			}
		}

		static bool WasDefinedInGxt(ExternalClassData data)
		{
			if (data.Modifiers != null)
			{
				foreach (ExternalModifierData m in data.Modifiers)
				{
					// This check is case-sensitive, while GetGuid matches "guid" in any case, so a
					// modifier named "GUID" supplies a guid but does not count here.
					if (m.Name.Equals("guid"))
					{
						return true;
					}
				}
			}

			return false;
		}

		static Guid GetGuid(ExternalClassData data)
		{
			string strGuid = null;
			if (data.Modifiers != null)
			{
				foreach (ExternalModifierData m in data.Modifiers)
				{
					// When several guid modifiers are present, the last one with at least one
					// value wins.
					if (string.Compare(m.Name, "guid", true) == 0 && m.Values != null && m.Values.Length > 0)
					{
						strGuid = m.Values[0];
					}
				}
			}

			if (strGuid != null)
			{
				// A malformed guid string throws here; the exception reaches LoadTypes(filename),
				// which logs it and adds no further classes from that file.
				return new Guid(strGuid);
			}
			else
			{
				// No guid, lets create a new one.
				return Guid.NewGuid();
			}
		}

		void LoadTypes(XmlDocument document)
		{
			foreach (ExternalClassData data in GetClassesFromXml(document))
			{
				Guid refId;

				string mapKey = GetMapKey(data.Name);
				// A known name whose existing definition is an empty class, or whose RefId has no
				// definition, reuses that RefId so the new data replaces it.
				if (MapFromNames.ContainsKey(mapKey))
				{
					refId = MapFromNames[mapKey];
					if (TypesDefinitions.ContainsKey(refId))
					{
						if (!TypesDefinitions[refId].EmptyClass)
						{
							// A clash with a non-empty class is skipped unless the new data
							// carries its own guid. In that case an error is traced and the class
							// is added under that guid, while the name keeps its old mapping.
							if (!WasDefinedInGxt(data))
							{
								continue;
							}
							Trace.TraceError(Messages.FormatSRC0008_DuplicateDatatype(data.Name));
							refId = GetGuid(data);
						}
					}
				}
				else
				{
					refId = GetGuid(data);
				}

				Add(new ExternalClassDefinition(this, refId, data));
			}
		}

		/// <summary>
		/// Walks right to left from the last character, splitting at dots outside parentheses and
		/// dropping argument lists. For "a.b(c.d).e" it returns ["a","b","e"]. Only text after the
		/// last blank is used, and an empty or null context gives null.
		/// </summary>
		private string[] SplitMemberPath(string context)
		{
			if (context == null || context.Length == 0)
				return null;

			string strAnalyze = context;
			int blankIndex = context.LastIndexOf(' ');
			if (blankIndex >= 0)
			{
				strAnalyze = context.Substring(blankIndex + 1);
			}

			ArrayList strsrecords = new ArrayList();
			int parent = 0;

			int end = strAnalyze.Length - 1;
			// Index 0 is never tested, so a leading dot or parenthesis is kept in the first
			// segment.
			for (int i = (strAnalyze.Length - 1); i > 0; i--)
			{
				if (parent > 0)
				{
					if (strAnalyze[i] == ')')
						parent++;
					else if (strAnalyze[i] == '(')
					{
						parent--;
						// When the parentheses close, the segment end moves to just before "(",
						// which cuts the argument list out of the segment text.
						end = i - 1;
					}
				}
				else
				{
					if (strAnalyze[i] == ')')
						parent++;
					else if (strAnalyze[i] == '.')
					{
						strsrecords.Insert(0, strAnalyze.Substring(i + 1, end - i));
						end = i - 1;
					}
				}
			}
			if (end >= 0)
			{
				strsrecords.Insert(0, strAnalyze.Substring(0, end + 1));
			}
			return (string[])strsrecords.ToArray(typeof(string));
		}

		static ITypedObjectInfo ResolveClass(ParserInfo info, string context, ref string[] contextWords, out string programName)
		{
			// Returns the base type of the resolved expression. ResolveMember, by contrast,
			// returns its member.
			IPEMInfo pemInfo = ResolveBase(info, context, ref contextWords, out programName);
			return pemInfo != null ? pemInfo.Base : null;
		}

		static IPEMInfo ResolveBase(ParserInfo info, string context, ref string[] contextWords, out string programName)
		{
			programName = null;
			string str = context;
			// Only the text after the last blank is parsed, so a full statement is cut down to its
			// final expression.
			int blankIndex = context.LastIndexOf(' ');
			if (blankIndex >= 0)
			{
				str = context.Substring(blankIndex + 1);
			}
			ParserManager pm = new ParserManager();
			pm.ParseSource(info, pm.GetStringBuffer(str));
			IParserObjectBase pemInfo = pm.WrappedStructure != null ? pm.WrappedStructure.GetTipInfoObject() : null;
			if (pemInfo != null)
			{
				ValidationData data = new ValidationData(info.PartType);
				data.Info = info;
				// ResolveReferences makes validation bind names to their definitions before the
				// tip object is read as IPEMInfo.
				data.Flags |= ParserDataFlags.ResolveReferences;
				pemInfo.Validate(data, ExpressionType.Any);
				IParserObjectBase lastPart = pemInfo;
				// For an assignment the target is preferred and the expression used only when
				// there is no target; for a condition its expression is used when present.
				if (lastPart is IParserAssignment)
				{
					if (((IParserAssignment)lastPart).Target != null)
						lastPart = ((IParserAssignment)lastPart).Target;
					else
						lastPart = ((IParserAssignment)lastPart).Expression;
				}
				else if (lastPart is IParserCondition)
				{
					if (((IParserCondition)lastPart).Expression != null)
						lastPart = ((IParserCondition)lastPart).Expression;
				}
				// A root-name code together with IParserAttributeName is what marks a program name
				// here. Any other final part leaves programName null.
				if (lastPart != null && lastPart.Code == ExpressionType.RootName && lastPart is IParserAttributeName)
				{
					programName = ((IParserAttributeName)lastPart).Text;
				}
			}
			// Any tip object that is not an IPEMInfo, or a failed parse, yields null.
			return pemInfo as IPEMInfo;
		}
	}

	/// <summary>
	/// Exposes one serialized modifier through IModifierDefinition, passing name and values
	/// straight through and reporting no namespace.
	/// </summary>
	class ExternalModifierDefinition : IModifierDefinition
	{
		ExternalModifierData m_Data;

		public ExternalModifierDefinition(ExternalModifierData data)
		{
			Data = data;
		}

		ExternalModifierData Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}

		public string Name
		{
			get { return Data.Name; }
		}

		public string Namespace { get { return null; } }
		public string FullName { get { return BaseInfo.FullName(this); } }

		public string[] Values
		{
			get { return Data.Values; }
		}

	}

	/// <summary>
	/// Wraps serialized parameter data for external method definitions. Modifiers and the datatype
	/// are built lazily from that data.
	/// </summary>
	class ExternalParameterDefinition : IParameterDefinition, IParameterInfo, IGxTypedObjectInfo
	{

		readonly KBModel m_Model;

		ExternalParameterData m_Data;
		AttCustomType m_Datatype;
		ExternalModifierDefinition[] m_Modifiers;

		public ExternalParameterDefinition(KBModel model, ExternalParameterData data) { m_Model = model; Data = data; }
		ExternalParameterData Data { get { return m_Data; } set { m_Data = value; } }

		IModifierDefinition[] InternalModifiers
		{
			get
			{
				// Built once on first access and cached; stays null when the data has no
				// modifiers, and Modifiers then yields nothing.
				if (m_Modifiers == null && Data != null && Data.Modifiers != null)
				{
					m_Modifiers = new ExternalModifierDefinition[Data.Modifiers.Length];
					for (int i = 0; i < Data.Modifiers.Length; i++)
					{
						m_Modifiers[i] = new ExternalModifierDefinition(Data.Modifiers[i]);
					}
				}
				return m_Modifiers;
			}
		}

		#region IMemberDefinition Members

		public string Name { get { return Data.Name; } }
		public string Namespace { get { return null; } }
		public string FullName { get { return BaseInfo.FullName(this); } }
		public PEMType PEMType { get { return PEMType.Parameter; } }
		ITypedObjectInfo IMemberInfo.Type
		{
			get { return Type; }
		}

		public string TypeName
		{
			get
			{
				return ((IMemberInfo)this).Type != null ? ((IMemberInfo)this).Type.Name : null;
			}
		}

		public string Signature
		{
			get { return null; }
		}
		public MemberStatus Status
		{
			get { return MemberStatus.Active; }
		}

		public IClassDefinition Parent
		{
			get { return null; }
		}

		public IClassDefinition Datatype
		{
			get
			{
				return Type as IClassDefinition;
			}
		}

		public IEnumerable<IModifierDefinition> Modifiers
		{
			get
			{
				if (InternalModifiers != null)
				{
					foreach (IModifierDefinition modifier in InternalModifiers)
					{
						yield return modifier;
					}
				}
			}
		}

		public bool HasModifier(string name)
		{
			return Modifiers.HasModifier(name);
		}

		/// <summary>
		/// Returns the first value of the named modifier, or null when it is absent or has no
		/// values.
		/// </summary>
		public string GetModifierValue(string name)
		{
			foreach (string val in GetModifierValues(name))
			{
				return val;
			}
			return null;
		}

		public IEnumerable<string> GetModifierValues(string name)
		{
			foreach (string value in Modifiers.GetModifierValues(name))
			{
				yield return value;
			}
		}


		#endregion

		public ITypedObjectInfo Type
		{
			get
			{
				// The datatype is looked up by name and cached only when found, so a failed lookup
				// is retried on each access. The provider's object info is fetched on every call.
				if (m_Datatype == null && Data != null)
				{
					m_Datatype = DatatypesManager.GetType(m_Model, Data.Type);
				}
				return DataTypeProvider.GetProvider(m_Model).GetObjectInfo(m_Model, m_Datatype);
			}
		}

		public bool IsOptional
		{
			get { return HasModifier("optional"); }
		}

		public bool IsCollection
		{
			get { return false; }
		}

		string IGxTypedObjectInfo.Type
		{
			get { return Type != null ? Type.Name : null; }
		}

		public ulong Value
		{
			// Derived from the parameter's ExpressionType modifier values as in GetExpressionType,
			// defaulting to PropertyMethod when none parse to a nonzero value.
			get { return (ulong)DatatypesManager.GetExpressionType(this, ExpressionType.PropertyMethod); }
		}

		public IParameterValueRangeInfo GetRangeForValue(int type)
		{
			return null;
		}
	}
}
