/*
 * Serves as the language-service entry point, answering parser queries about types, members,
 * rules, functions, commands, standard events and typed object resolvers by forwarding each to a
 * narrower component. Type and member lookups take a model on every call and go to the
 * DatatypesManager returned for that model. Rules, functions, commands and standard events instead
 * come from the LanguageConfiguration and CommandManager built once in the constructor, so those
 * answers stay tied to the model given there. Typed object resolvers are kept by DataTypeProvider,
 * with a fixed list of parser types shielded from registration.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Helpers;

using Jalnora.Architecture.Language;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Datatypes;

using Jalnora.Common.Language.Parser;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Resolvers;
using Jalnora.Common.Language.Parser.Writers;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Diagnostics;

using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language
{
	public class LanguageManager : ILanguageManager
	{
        #region Constructor
        
        /// <summary>
        /// Both helpers are built from the model here and, being readonly, never replaced; a
        /// different model passed to the per-call lookups below does not change what rules,
        /// functions or command checks see.
        /// </summary>
        public LanguageManager(KBModel model)
        {
			m_LanguageConfig = new LanguageConfiguration(model);
			m_CommandManager = new CommandManager(model);
		}
		#endregion
		
		#region ILanguageManager members

		#region extended types business

        public bool HasExtendedTypes(KBModel model)
        {
            return DatatypesManager.GetManager(model).HasExtendedTypes;
        }
        
        public IEnumerable<ITypedObjectInfo> GetExtendedTypes(KBModel model)
        {
            return DatatypesManager.GetManager(model).GetPublicTypes();
        }

        public ITypedObjectInfo GetClassById(KBModel model, int id)
        {
            return DatatypesManager.GetManager(model).GetClassByTypeId(id);
        }
        
        public ITypedObjectInfo GetClassByName(Jalnora.Architecture.Common.Objects.KBModel model, string name)
        {
            return DatatypesManager.GetManager(model).GetClass(name);
        }
        
        /// <summary>
        /// The model is taken from obj itself, so obj must not be null; the plain int is cast to
        /// RuntimeControlType as it stands.
        /// </summary>
        public ITypedObjectInfo GetClassByControl(KBObject obj, int controlType)
        {
            return DatatypesManager.GetManager(obj.Model).GetClassByControlType(obj, (RuntimeControlType) controlType);
        }
        public ITypedObjectInfo GetClass(KBModel model, Guid id)
        {
            return DatatypesManager.GetManager(model).GetClass(id);
        }

        public ITypedObjectInfo GetCollectionClass(KBModel model, string itemCollectionName)
        {
            return DatatypesManager.GetManager(model).GetCollectionFromItemName(itemCollectionName);
        }

        public ITypedObjectInfo ResolveClass(ParserInfo info, string context)
        {
            return DatatypesManager.GetManager(info.Model).ResolveClass(info, context);
        }
        
        public IMemberInfo ResolveMember(ParserInfo info, string context)
        {			
			// Resolution runs while a TypeInfoFactory instance is alive; the using block disposes
			// it after the return value is computed, and also if resolution throws.
			using (new TypeInfoFactory())
			{
				return TypeInfoFactory.Factory.ResolveMember(info, context);
			}
        }
        
        public IOverloadMethodInfo ResolveMethod(KBModel model, ParserInfo info, string context)
        {
            return DatatypesManager.GetManager(model).ResolveMethod(model, info, context);
        }
        
        public IEnumerable<string> GetNamespaces(KBModel model)
        {
            return DatatypesManager.GetManager(model).GetNamespaces();
        }

        public ITypedObjectInfo GetAttributePEMs(object att)
        {
            // The is-test is false for null as well as for any other type, so both give null
            // without a lookup.
            if (!(att is CaldaTro.Common.Objects.Attribute))
                return null;
            
            return PEMResolver.GetAttributePEMs(att as CaldaTro.Common.Objects.Attribute);
        }
        
        #endregion
        
        #region extended types views (lookup)
		
		public IOverloadMethodInfo GetRule(Guid objectClass, string ruleName)
		{
			return m_LanguageConfig.GetRule(objectClass, ruleName);
		}
		
		public IOverloadMethodInfo GetFunction(Guid objectClass, Guid objectPart, string functionName)
		{
			return m_LanguageConfig.GetFunction(objectClass, objectPart, functionName);
		}
	
		/// <summary>
		/// Lazy iterator: nothing is looked up until enumeration. Only the rules part yields
		/// anything, and rules are then found by class alone. Overloads are flattened into single
		/// definitions, and status acts as a mask: a definition is kept when it shares any bit with
		/// status, so MemberStatus.None yields nothing.
		/// </summary>
		public IEnumerable<IMethodInfo> GetRules(Guid objectClass, Guid objectPart, MemberStatus status) 
		{
			if (objectPart == typeof(CaldaTro.Common.Parts.RulesPart).GUID) 
			{
				foreach (IOverloadMethodInfo orule in m_LanguageConfig.GetRules(objectClass)) 
				{
					for (int idx = 0; idx < orule.OverloadCount; idx++)
					{
						IMethodInfo rule = orule.GetDefinition(idx);
						
						if ((rule.Status & status) != MemberStatus.None)
							yield return rule;
					}
				}
			}
		}
		
		/// <summary>
		/// Same flattening and status mask as GetRules, but with no part filter; the part goes to
		/// the configuration lookup instead.
		/// </summary>
		public IEnumerable<IMethodInfo> GetFunctions(Guid objectClass, Guid objectPart, MemberStatus status) 
		{
			foreach (IOverloadMethodInfo orule in m_LanguageConfig.GetFunctions(objectClass, objectPart)) 
			{
				for (int idx = 0; idx < orule.OverloadCount; idx++)
				{
					IMethodInfo rule = orule.GetDefinition(idx);
					
					if ((rule.Status & status) != MemberStatus.None)
						yield return rule;
				}
			}
		}
		
		#endregion

		#region language configuration

		public ILanguageConfiguration Configuration
		{
			get 
			{
				return m_LanguageConfig;
			}
		}
		#endregion

		#region command parser manager

		/// <summary>
		/// The overloads without an out parameter run the same check and discard the nested token
		/// id it reports.
		/// </summary>
		public bool IsCommandInScope(IParserObjectBase command, IParserData data)
		{
			TokensIds nestedId;
			return m_CommandManager.IsCommandInScope(command, data, out nestedId);
		}

		public bool IsCommandInScope(TokensIds token, IParserObjectBase parent, IParserData data)
		{
			TokensIds nestedId;
			return m_CommandManager.IsCommandInScope(token, parent, data, out nestedId);
		}

		public bool IsCommandInScope(TokensIds token, IParserObjectBase parent, IParserData data, out TokensIds nestedId)
		{							
			return m_CommandManager.IsCommandInScope(token, parent, data, out nestedId);
		}

		public IOverloadMethodInfo GetCommandDefinition(TokensIds tid)
		{
			return m_CommandManager.GetDefinition(tid);
		}

		/// <summary>
		/// Calls a static helper, so the answer does not depend on this instance's model.
		/// </summary>
		public IParserObjectBase GetCommandContainer(IParserObjectBase obj)
		{
			return CommandManager.GetCommandContainer(obj);
		}
		#endregion

		#region standard events

		public bool IsValidStandardEvent(Guid objClass, string name)
		{
			return m_CommandManager.IsValidStandardEvent(objClass, name);
		}

		/// <summary>
		/// A class with no entry yields an empty sequence instead of throwing.
		/// </summary>
		public IEnumerable<string> GetStandardEvents(Guid objClass)
		{
			if (m_CommandManager.StandardEvents.ContainsKey(objClass))
			{
				foreach (CommandManager.EventDefinition ed in m_CommandManager.StandardEvents[objClass])
				{
					yield return ed.Name;
				}
			}
		}
		#endregion

		#region typed object resolvers

		/// <summary>
		/// Registration throws for every type in the shielded list, so those kinds keep their
		/// built-in resolution; any other type goes to DataTypeProvider.
		/// </summary>
		public void RegisterTypedObjectResolver(ParserType type, TypedObjectResolver resolver)
		{
			if (IsTypedObjectResolverOverwritable(type))
			{
				throw new GxException("Cannot overwrite typed object resolver for a known GeneXus parser.");
			}

			DataTypeProvider.RegisterTypedObjectResolver(type, resolver);
		}

		/// <summary>
		/// The callable resolver is a new instance per enumeration and always comes last, so the
		/// sequence is never empty; for shielded types it is the only entry.
		/// </summary>
		public IEnumerable<TypedObjectResolver> GetTypedObjectResolvers(ParserType type)
		{
			// For the listed types, registered resolvers are skipped; a type nothing registered for
			// has none (the provider gives null).
			if (!IsTypedObjectResolverOverwritable(type))
			{
				foreach (TypedObjectResolver resolver in DataTypeProvider.GetTypedObjectResolvers(type) ?? new TypedObjectResolver[0])
				{
					yield return resolver;
				}
			}

			//always add the callable typed object resolver;
			yield return new CallableTypedObjectResolver();
		}

		/// <summary>
		/// Both registration and lookup test this one list, so adding a type here blocks
		/// registering for it and hides resolvers already registered; one entry is given only as a
		/// cast number.
		/// </summary>
		private bool IsTypedObjectResolverOverwritable(ParserType type)
		{
			return (
				type == ParserType.Attribute ||
				type == ParserType.ExtDataType ||
				type == ParserType.Literal ||
				type == ParserType.LiteralBC ||
				type == ParserType.LiteralWeb ||
				type == ParserType.LiteralText ||
				type == ParserType.LiteralWin ||
				type == ParserType.LiteralBussinessComponent ||
				type == ParserType.NewDot ||
				type == ParserType.NewType ||
				type == ParserType.Variable ||
				type == ParserType.UserControlStandard || 
				type == ParserType.UserControlInterface ||
				type == (ParserType)17);
		}
		#endregion
		
		#endregion

		#region Internal members

        internal static bool IsVallevan { get { return m_IsVallevan; } }

        internal CommandManager CommandMgr { get { return m_CommandManager; } }

		#endregion
        
        #region Private members
		private readonly LanguageConfiguration m_LanguageConfig;
		private readonly CommandManager m_CommandManager;
		/// <summary>
		/// Set once when the type is initialized, by comparing the user setting Product with a
		/// fixed name; later changes to the setting are not seen.
		/// </summary>
		private static bool m_IsVallevan = (ConfigurationHelper.GetUserSetting("Product", string.Empty) == "Vallevan");
		#endregion
	}
	
}
