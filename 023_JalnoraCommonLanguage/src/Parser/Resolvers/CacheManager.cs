/*
 * Caches parser type information for the span of one cache scope, so that repeated lookups during
 * a parse return the same definitions. CacheManager.CreateCache hands out a TypeInfoFactory as an
 * IDisposable. The first factory created on a thread becomes that thread's current factory, which
 * static callers reach through Factory. Module, SDT, attribute, variable, domain and member
 * definitions are each built once and kept in a dictionary under their own key. Disposing the
 * current factory clears every dictionary, clears the shared SDT item type cache and frees the
 * thread's slot for a new factory.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Common.Entities;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Parser.PEMDefinitions;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Common.Language.Parser.Resolvers
{
	public class CacheManager : ICacheManager
	{
		#region ICacheManager Members

		/// <summary>
		/// The caller owns the returned factory and should dispose it to end the cache scope; while
		/// it is current, TypeInfoFactory.Factory returns it on this thread.
		/// </summary>
		public IDisposable CreateCache()
		{
			return new TypeInfoFactory();
		}

		#endregion
	}

	public class TypeInfoFactory : IDisposable
	{
		#region Static Members

        /// <summary>
        /// One slot per thread, so parses on different threads never see each other's factory.
        /// </summary>
        [ThreadStatic]
		private static TypeInfoFactory m_CurrentFactory;

		#endregion

		private Dictionary<Guid, ModuleClassDefinition> Modules = new Dictionary<Guid, ModuleClassDefinition>();
		private Dictionary<String, CompositeClassDefinitions> Variables = new Dictionary<string, CompositeClassDefinitions>();
		private Dictionary<String, CompositeClassDefinitions> Attributes = new Dictionary<String, CompositeClassDefinitions>();
		private Dictionary<String, DomainClassDefinition> Domains = new Dictionary<String, DomainClassDefinition>();
		private Dictionary<EntityKey, SDTTypeInfo> SDTs = new Dictionary<EntityKey, SDTTypeInfo>();
		private Dictionary<String, IMemberInfo> Members = new Dictionary<String, IMemberInfo>();

		#region Constructor

		public TypeInfoFactory()
		{
			// Only the first factory on a thread becomes current; a factory created while another
			// is current still works through its own instance methods but is not reachable through
			// Factory.
			if (m_CurrentFactory == null)
			{
				m_CurrentFactory = this;
			}
		}

		#endregion

		#region Public Members

		public ModuleClassDefinition GetModuleDefinition(DatatypesManager manager, IParserData data, Module module)
		{
			ModuleClassDefinition result;
			// On a hit the cached definition is reused, but it is switched to the caller's parser
			// data so later validation uses the current data.
			if (Modules.TryGetValue(module.Guid, out result))
			{
				result.ValidationData = data;
				return result;
			}
			result = new ModuleClassDefinition(manager, data, module);
			Modules.Add(module.Guid, result);
			return result;
		}

		public ITypedObjectInfo GetSDTInfo(KBModel model, ITypedObject typedObj)
		{
			// Returns null when the custom type in the properties does not refer to an SDT;
			// otherwise the result combines the object's own definition with the SDT type info.
			PropertiesObject po = PropertiesObject.GetFrom(typedObj);

			CaldaTro.Common.CustomTypes.AttCustomType cType = po.GetPropertyValue<CaldaTro.Common.CustomTypes.AttCustomType>(CaldaTro.Common.AttributeProperties.ATTCUSTOMTYPE);
			StructureTypeReference t = StructureTypeReference.Deserialize(cType);
			if (t.Type != CaldaTro.Common.ObjClass.SDT)
				return null;

			CompositeClassDefinitions compo = new CompositeClassDefinitions();
			compo.Add(new ObjectClassDefinition(model, po));

			SDTTypeInfo type;
			if (!SDTs.TryGetValue(t.Key, out type))
			{
				type = new SDTTypeInfo((SDT)Jalnora.Architecture.Common.Objects.KBObject.Get(model, t.Key));
				SDTs.Add(t.Key, type);
			}
			else if (type.IsCollection != typedObj.IsCollection)
				type = new SDTTypeInfo((SDT)Jalnora.Architecture.Common.Objects.KBObject.Get(model, t.Key));
			// The cached SDT info keeps the collection flag of its first caller; a caller with a
			// different flag gets its own instance.
			type.IsCollection = typedObj.IsCollection;
			compo.Add(type);
			return compo;
		}

		/// <summary>
		/// Static, so it reads the thread's current factory for SDTs; a current factory must exist
		/// on this thread when typedObj is an SDT.
		/// </summary>
		public static ITypedObjectInfo GetTypeClass(KBModel model, ITypedObject typedObj, IParserData valdata)
		{
			if (typedObj == null)
				return null;

			if (typedObj.Type == eDBType.GX_SDT)
			{
				StructuredTypeInfo cType = Factory.GetSDTInfo(model, typedObj) as StructuredTypeInfo;
				if (cType != null)
				{
					cType.IsCollection = typedObj.IsCollection;
					return cType;
				}
			}

			// Non-SDT types, and SDTs whose info is not a StructuredTypeInfo, are resolved by the
			// model's data type provider.
			ITypedObjectInfo result = DataTypeProvider.GetProvider(model).GetObjectInfo(model, typedObj);
			KBObject obj = (valdata != null && valdata.Info != null) ? valdata.Info.CurrentObject : null;

			// When the parse is inside a Transaction and the resolved structure has that
			// Transaction's key, the result is replaced by the info
			// StructureInfoProvider.GetBCInfo builds for it under the structure's name.
			if (obj is CaldaTro.Common.Objects.Transaction && 
				result is StructuredTypeInfo && ((StructuredTypeInfo)result).Key.Key == obj.Key)
					result = StructureInfoProvider.GetBCInfo((CaldaTro.Common.Objects.Transaction)obj, ((StructuredTypeInfo)result).Name);

			return result;
		}

		/// <summary>
		/// Cached by attribute name, so two attributes with the same name share one definition; a
		/// null attribute gives null.
		/// </summary>
		public ITypedObjectInfo GetAttributePEMs(CaldaTro.Common.Objects.Attribute att)
		{
			CompositeClassDefinitions compo = null;

			try
			{
				if (att != null)
				{
					if (Attributes.TryGetValue(att.Name, out compo))
						return compo;

					compo = new CompositeClassDefinitions();
					compo.Add(new ObjectClassDefinition(att.Model, att));
					compo.Add(GetTypeClass(att.Model, att, null));
					compo.Add(DatatypesManager.GetManager(att.Model).GetClassByTypeId(253));

					if (IsBasedOnEnumerated(att.Model, att))
						compo.Add(DatatypesManager.GetManager(att.Model).GetClass(new Guid("91546526-A0E4-4d47-A801-3E06473D450A")));

					Attributes.Add(att.Name, compo);
				}
			}
			catch (Exception ex)
			{
				Common.Exceptions.ExceptionManager.LogException(ex);
			}

			return compo;
		}

		public ITypedObjectInfo GetVariableClass(KBModel model, IParserData valdata, Object tag)
		{
			// Para TypedVariable, por ahora creamos uno por cada item en la expresión.
			CompositeClassDefinitions result = null;

			// A tag that is not an ITypedObject gives null and nothing is cached.
			ITypedObject typedObj = tag as ITypedObject;

			if (typedObj != null)
			{
				// Variables are cached by current object and name; the model and parser data of later
				// calls are otherwise ignored on a hit.
				KBObject owner = (valdata != null && valdata.Info != null) ? valdata.Info.CurrentObject : null;
				// For a current object whose key prints as "K" and a variable "Count", the key is
				// "K:Count"; with no current object it is just "Count".
				String varKey = (owner != null ? owner.Key.ToString() + ":" : String.Empty) + typedObj.Name;
				if (Variables.TryGetValue(varKey, out result))
					return result;

				PropertiesObject po = PropertiesObject.GetFrom(typedObj);

				result = new CompositeClassDefinitions();
				result.Add(new ObjectClassDefinition(model, po));
				result.Add(GetTypeClass(model, typedObj, valdata));
				// The typed class definition and the enumerated class are added only when the
				// properties are missing or AttCollection is false.
				if (po == null || (po.GetPropertyValue<Boolean>("AttCollection") == false))
				{
					DatatypesManager dm = DatatypesManager.GetManager(model);
					result.Add(new TypedClassDefinition(dm, typedObj, dm.GetClassByTypeId(248)));
					if (po != null && IsBasedOnEnumerated(po.GetPropertyValue<KBModel>(CaldaTro.Common.ObjectProperties.Model), po))
						result.Add(DatatypesManager.GetManager(model).GetClass(new Guid("91546526-A0E4-4d47-A801-3E06473D450A")));
				}

				Variables.Add(varKey, result);
			}

			return result;
		}

		/// <summary>
		/// True only when the enumerated values property holds at least one value; a null property
		/// bag or missing or empty values give false.
		/// </summary>
		public static Boolean IsBasedOnEnumerated(KBModel model, IPropertyBag propsObj)
		{
			Boolean isBasedOnEnum = false;

			if (propsObj != null)
			{
				CaldaTro.Common.CustomTypes.EnumValues enumValues = propsObj.GetPropertyValue<CaldaTro.Common.CustomTypes.EnumValues>(CaldaTro.Common.AttributeProperties.IDEnumDefinedValues);
				isBasedOnEnum = enumValues != null && enumValues.Values != null && enumValues.Values.Count > 0;
			}

			return isBasedOnEnum;
		}

		public IMemberInfo ResolveMember(ParserInfo info, String context)
		{
			IMemberInfo member;

			// For model id 1, object key "K" and context "Ctx", the key is "1:K:Ctx";
			// info.CurrentObject must be set.
			String key = String.Format("{0}:{1}:{2}", info.Model.Id.ToString(), info.CurrentObject.Key.ToString(), context);
			if (!Members.TryGetValue(key, out member))
			{
				member = DatatypesManager.GetManager(info.Model).ResolveMember(info, context);
				// A null result is stored as well, so an unresolved context is not resolved again
				// within this cache scope.
				Members[key] = member;
			}
			return member;
		}

		#endregion

		#region "Private members"

		internal ITypedObjectInfo GetDomainClass(IParserWord target, IParserData valdata, Object tag)
		{
			// A Domain passed as tag is used directly; otherwise the domain is looked up by the
			// word's text, which needs valdata.
			if (target == null)
				return null;

			Domain theDomain = tag as Domain;
			if (theDomain == null)
				theDomain = valdata.GetDomainByName(target.Text) as Domain;

			DomainClassDefinition result;
			// Cached by domain name, so the first definition built for a name is returned for
			// every later lookup of that name.
			if (theDomain != null && Domains.TryGetValue(theDomain.Name, out result))
				return result;

			if (theDomain != null)
			{
				result = new DomainClassDefinition(theDomain);
				Domains.Add(theDomain.Name, result);
				return result;
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Null when no factory is current on this thread.
		/// </summary>
		public static TypeInfoFactory Factory
		{
			get { return m_CurrentFactory; }
		}

		#region IDisposable Members

		public void Dispose()
		{
			// Only the current factory clears anything; disposing any other factory leaves the
			// thread's cache untouched.
			if (m_CurrentFactory == this)
			{
				m_CurrentFactory = null;
				Modules.Clear();
				Attributes.Clear();
				Variables.Clear();
				Domains.Clear();
				SDTs.Clear();
				Members.Clear();
                CaldaTro.Common.Types.SDTLevelTypeInfo.SDTItemTypes.Clear();
            }
		}

		#endregion
	}
}
