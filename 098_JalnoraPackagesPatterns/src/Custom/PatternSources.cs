using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Controls;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Specifies the source code management to patterns. Use it as a base class for your own
	/// source custom code if you want to create a different source code management.
	/// </summary>
	public abstract class PatternSources : IPatternSources
	{
		/// <summary>
		/// Used to add panel subinstances to the event trigger's scope.
		/// </summary>
		/// <param name="patternBase"></param>
		/// <returns></returns>
		public virtual IEnumerable<PatternInstanceElement> GetPanels(PatternBase patternBase)
		{
			// Every member of this base returns null, false or nothing by default, so callers must
			// treat null as "not provided" rather than as an empty collection.
			return null;
		}

		/// <summary>
		/// Returns a collection of variables for the specification that will be added to all
		/// the variables.
		/// This method is only called for the parts that involve variables such as a rule, or pattern
		/// with a structured source.
		/// </summary>
		/// <param name="element">The element that for which to return the variables.</param>
		/// <returns>A list of variables.</returns>
		public virtual IEnumerable<Variable> GetVariablesSpec(PatternInstanceElement element)
		{
			return null;
		}

		/// <summary>
		/// Returns the parser information for the specified element and part type.
		/// </summary>
		/// <remarks>The simplest implementation is to return the ParserInfo that was serialized with
		/// the instance. For patterns that support more than one source/one part, override this method.</remarks>
		/// <param name="element">The element to get the parser information for.</param>
		/// <param name="partType">The type of the part to get the parser information.</param>
		/// <returns>A ParserInfo object with the ParserInfo properties.</returns>
		public virtual ParserInfo GetParserInfo(PatternInstanceElement element, Guid partType)
		{
			// Null by default; patterns with several sources or parts override this overload and
			// the ParserType one.
			return null;
		}


		/// <summary>
		/// Returns the parser information for the specified element and part type.
		/// </summary>
		/// <remarks>The simplest implementation is to return the ParserInfo that was serialized with
		/// the instance. For patterns that support more than one source/one part, override this method.</remarks>
		/// <param name="element">The element to get the parser information for.</param>
		/// <param name="type">The type of the part to get the parser information.</param>
		/// <returns>A ParserInfo object with the ParserInfo properties.</returns>
		public virtual ParserInfo GetParserInfo(PatternInstanceElement element, ParserType type)
		{
			return null;
		}


		/// <summary>
		/// Returns a string with the identifier for the specified element.
		/// </summary>
		/// <param name="element">The element to get the identifier for.</param>
		/// <returns></returns>
		public virtual string[] GetIdentifier(PatternInstanceElement element)
		{
			// Null means the element has no identifier.
			return null;
		}

		/// <summary>
		/// Returns whether the specified identifier is valid or not.
		/// </summary>
		/// <param name="patternBase">The pattern instance.</param>
		/// <param name="identifier">Identifier to compare.</param>
		/// <returns>If the function returns true it means the pattern identifier is valid.</returns>
		public virtual bool IsValidIdentifier(PatternBase patternBase, string[] identifier)
		{
			// By default no identifier is valid, so a derived class must override this before any
			// identifier is accepted.
			return false;
		}

		/// <summary>
		/// Returns a string representation of the whole source code of one pattern element.
		/// </summary>
		/// <param name="element">Element to get the source for.</param>
		/// <param name="partType">The type of the part to get the source.</param>
		/// <returns>Source code as a string.</returns>
		public virtual string GetSource(PatternInstanceElement element, Guid partType)
		{
			// Null by default, meaning no source text for the element and part type.
			return null;
		}


		/// <summary>
		/// Retrieves a collection of signatures that can be triggered from different instances.
		/// </summary>
		/// <param name="patternBase">Pattern pattern to which the identifier belongs.</param>
		/// <param name="identifier">Identifier.</param>
		/// <returns>Array of signatures.</returns>
		public virtual IEnumerable<Signature> GetSignatures(PatternBase patternBase, string[] identifier)
		{
			// Null by default, meaning no signatures for the identifier.
			return null;
		}

		/// <summary>
		/// Gets a collection of Signature objects provided by this element. If this collection
		/// is null or empty, this element does not provide any event.
		/// </summary>
		/// <param name="element">The element that can provide signatures.</param>
		/// <returns>A collection of signatures.</returns>
		public virtual IEnumerable<Signature> GetSignatures(PatternInstanceElement element)
		{
			// Per the summary, a null or empty result means the element provides no events.
			return null;
		}

		/// <summary>
		/// Gets a collection of ATTRIBUTE_GRID attributes.
		/// </summary>
		/// <param name="element">The element definition that can produce attributes.</param>
		/// <returns>A collection of attributes.</returns>
		public virtual IEnumerable<string> GetDataEnum(PatternInstanceElement element)
		{
			return null;
		}

		/// <summary>
		/// Retrieves the name of the variables to use in a grid.
		/// </summary>
		/// <param name="element"></param>
		/// <param name="gridName"></param>
		/// <returns></returns>
		public virtual IEnumerable<string> GetDataInfo(PatternInstanceElement element, string gridName)
		{
			return null;
		}


		/// <summary>
		/// Determines if the pattern supports source.
		/// </summary>
		/// <param name="element">Instance element to check if it supports source.</param>
		/// <returns>True if the pattern supports source.</returns>
		public virtual bool HasSource(PatternInstanceElement element)
		{
			// By default the pattern reports no source for any element, so related source members
			// are expected to stay unused unless this is overridden.
			return false;
		}


		/// <summary>
		/// Returns a variables part containing parameters and local variables for the pattern.
		/// </summary>
		/// <param name="element">Pattern instance element.</param>
		/// <returns>A VariablesPart object.</returns>
		public virtual VariablesPart GetVariablesPart(PatternInstanceElement element)
		{
			// Null by default, meaning no variables part with parameters and local variables.
			return null;
		}

		/// <summary>
		/// Returns a variable part containing only the local variables for the pattern.
		/// </summary>
		/// <param name="element">Pattern instance element.</param>
		/// <returns>A VariablesPart object.</returns>
		public virtual VariablesPart GetVariablesPartToSelect(PatternInstanceElement element)
		{
			return null;
		}

		/// <summary>
		/// Save the specified variables part back to the element if it has changed.
		/// </summary>
		/// <param name="element">Pattern instance element.</param>
		/// <param name="part">Variables part.</param>
		public virtual void SetVariablesPartIfChanged(PatternInstanceElement element, VariablesPart part)
		{
		}


		/// <summary>
		/// Gets the MultiSignaturesHelper object from the specified pattern instance.
		/// </summary>
		/// <param name="patternInstance">Pattern instance to use to return the MultiSignaturesHelper object,</param>
		/// <returns>A MultiSignaturesHelper object.</returns>
		public virtual MultiSignaturesHelper GetMultiSignatures(PatternInstance patternInstance)
		{
			// Null by default, meaning no MultiSignaturesHelper for the instance.
			return null;
		}


		/// <summary>
		/// Gets a list of child controls from an element which is a part of a panel.
		/// </summary>
		/// <param name="element">The element that contains the controls attributes.</param>
		/// <returns></returns>
		public virtual IEnumerable<IGxControl> GetPanelControls(PatternInstanceElement element)
		{
			// Null by default, meaning the element exposes no panel controls.
			return null;
		}
	}
}
