using System;
using System.Collections.Generic;
using Jalnora.Architecture.Datatypes;

namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// The language definition files read for a model: the rules and functions each object class
	/// (and part) offers, and the syntax colouring file of a part's editor.
	/// </summary>
	public interface ILanguageConfiguration
	{
		string GetSyntaxColorFile(Guid objectClass, Guid partGuid);
		IOverloadMethodInfo GetRule(Guid objectClass, string ruleName);
		IEnumerable<IOverloadMethodInfo> GetRules(Guid objectClass);
		IOverloadMethodInfo GetFunction(Guid objectClass, Guid part, string functionName);
		IEnumerable<IOverloadMethodInfo> GetFunctions(Guid objectClass, Guid objectPart);
	}
}
