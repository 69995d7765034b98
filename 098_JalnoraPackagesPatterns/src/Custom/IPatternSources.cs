/*
 * Gives source-related data for pattern elements. It lists panels, variables, signatures, data
 * enumerations and panel controls. It gives parser info and source text for a part, and identifies
 * elements by a string array identifier that can be checked and used to look up signatures. It
 * also reads and writes the variables part of an element.
 */
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Controls;
using Jalnora.Packages.Patterns.Objects;
using System;
using System.Collections.Generic;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternSources
	{
		IEnumerable<PatternInstanceElement> GetPanels(PatternBase patternBase);
		IEnumerable<Variable> GetVariablesSpec(PatternInstanceElement element);
		/// <summary>
		/// Chooses the parser by part type Guid, and the overload below by ParserType.
		/// </summary>
		ParserInfo GetParserInfo(PatternInstanceElement element, Guid partType);
		ParserInfo GetParserInfo(PatternInstanceElement element, ParserType type);
		/// <summary>
		/// An identifier is a string array, the same shape IsValidIdentifier and GetSignatures
		/// accept with a PatternBase.
		/// </summary>
		string[] GetIdentifier(PatternInstanceElement element);
		bool IsValidIdentifier(PatternBase patternBase, string[] identifier);
		string GetSource(PatternInstanceElement element, Guid partType);
		IEnumerable<string> GetDataEnum(PatternInstanceElement element);
		/// <summary>
		/// Narrows the data info to the grid named by gridName.
		/// </summary>
		IEnumerable<string> GetDataInfo(PatternInstanceElement element, string gridName);
		IEnumerable<Signature> GetSignatures(PatternBase patternBase, string[] identifier);
		IEnumerable<Signature> GetSignatures(PatternInstanceElement element);
		bool HasSource(PatternInstanceElement element);
		VariablesPart GetVariablesPart(PatternInstanceElement element);
		/// <summary>
		/// Separate from GetVariablesPart, this gives the variables part offered for selection.
		/// </summary>
		VariablesPart GetVariablesPartToSelect(PatternInstanceElement element);
		/// <summary>
		/// Writes the part back to the element only when it differs, as the name states.
		/// </summary>
		void SetVariablesPartIfChanged(PatternInstanceElement element, VariablesPart part);
		/// <summary>
		/// Returns a helper for the signatures of the whole instance, not of one element.
		/// </summary>
		MultiSignaturesHelper GetMultiSignatures(PatternInstance patternInstance);
		IEnumerable<IGxControl> GetPanelControls(PatternInstanceElement element);
	}
}
