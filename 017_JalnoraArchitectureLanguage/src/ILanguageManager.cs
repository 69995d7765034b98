/*
 * Declares the one contract through which callers query a model's language knowledge. It finds
 * types by id, name, control or Guid, and resolves classes, members and overloaded methods from a
 * context string. It lists rules and functions by object class, part and status, and checks
 * command scope. It also keeps typed object resolvers per parser type.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// What the language knows of a model: its datatypes, the rules and functions each object
	/// class offers, the commands and their scopes, and the standard events. The language service
	/// creates one per model (ILanguageService.CreateManager).
	/// </summary>
	public interface ILanguageManager
	{
		bool HasExtendedTypes(KBModel model);
		IEnumerable<ITypedObjectInfo> GetExtendedTypes(KBModel model);
		ITypedObjectInfo GetClassById(KBModel model, int id);
		ITypedObjectInfo GetClassByName(KBModel model, string name);
		ITypedObjectInfo GetClassByControl(KBObject obj, int controlType);
		ITypedObjectInfo GetClass(KBModel model, Guid id);
		ITypedObjectInfo GetCollectionClass(KBModel model, string itemCollectionName);
		/// <summary>
		/// These resolve from a context string together with the source's ParserInfo. Only
		/// ResolveMethod also takes the model explicitly.
		/// </summary>
		ITypedObjectInfo ResolveClass(ParserInfo info, string context);
		IMemberInfo ResolveMember(ParserInfo info, string context);
		IOverloadMethodInfo ResolveMethod(KBModel model, ParserInfo info, string context);
		IEnumerable<string> GetNamespaces(KBModel model);
		ITypedObjectInfo GetAttributePEMs(object att);

		IOverloadMethodInfo GetRule(Guid objectClass, string ruleName);
		IOverloadMethodInfo GetFunction(Guid objectClass, Guid objectPart, string functionName);
		/// <summary>
		/// Unlike GetRule and GetFunction, these return single method definitions rather than
		/// overload groups. They also take a part and a MemberStatus.
		/// </summary>
		IEnumerable<IMethodInfo> GetRules(Guid objectClass, Guid objectPart, MemberStatus status);
		IEnumerable<IMethodInfo> GetFunctions(Guid objectClass, Guid objectPart, MemberStatus status);
		ILanguageConfiguration Configuration { get; }

		bool IsCommandInScope(IParserObjectBase command, IParserData data);
		bool IsCommandInScope(TokensIds token, IParserObjectBase parent, IParserData data);
		bool IsCommandInScope(TokensIds token, IParserObjectBase parent, IParserData data, out TokensIds nestedId);
		IOverloadMethodInfo GetCommandDefinition(TokensIds tid);
		IParserObjectBase GetCommandContainer(IParserObjectBase obj);
		bool IsValidStandardEvent(Guid objClass, string name);
		IEnumerable<string> GetStandardEvents(Guid objClass);

		/// <summary>
		/// Resolvers registered here are what GetTypedObjectResolvers returns for the same
		/// ParserType. TypedObjectResolver.Get gives null for an object it does not handle, so a
		/// caller can try each resolver in turn.
		/// </summary>
		void RegisterTypedObjectResolver(ParserType type, TypedObjectResolver resolver);
		IEnumerable<TypedObjectResolver> GetTypedObjectResolvers(ParserType type);
	}
}
