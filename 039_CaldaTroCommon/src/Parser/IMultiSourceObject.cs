using System;
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parser
{
	/// <summary>
	/// An object whose sources are spread over several panels (elements): each panel has its own
	/// identifier, sources, variables, signatures and controls. The panel passed in is one of those
	/// GetPanels returns.
	/// </summary>
	public interface IMultiSourceObject
	{
		IEnumerable GetPanels();
		IEnumerable<Variable> GetVariablesSpec(object obj);
		ParserInfo GetParserInfo(object obj, Guid partType);
		ParserInfo GetParserInfo(object obj, ParserType type);
		IEnumerable<Signature> GetSignatures(object obj);
		string[] GetIdentifier(object obj);
		bool IsValidIdentifier(params string[] identifier);
		string GetSource(object obj, Guid partType);
		IEnumerable GetDataEnum(object obj);
		IEnumerable<string> GetDataInfo(object obj, object data);
		bool HasSource(object obj);
		IEnumerable<IGxControl> GetPanelControls(object obj);
		KBObject GetPatternInstance();
	}
}
