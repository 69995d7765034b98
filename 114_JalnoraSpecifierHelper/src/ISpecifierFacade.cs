/*
 * Declares the entry points that assert a KBObject's parts as Prolog facts, from properties and
 * variables to data selectors, layout, menubar and help. It also exposes the screen spec manager.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language.Dependencies;
using Jalnora.Architecture.Language.Def;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.Variables;
using Jalnora.Specifier;
using Jalnora.Specifier.Helper.ToProlog;
using Jalnora.Udm.Framework.References.Navigators;

namespace Jalnora.Specifier.Helper
{
	public interface ISpecifierFacade
	{
		IScreenSpecManager ScreenSpecManager { get; }

		void InitializeObjectAssertion();

		void StartObjectSpecification(KBObject kbObject);

		/// <summary>
		/// This overload omits assertDefaultValues; GridElemSpecWrapper uses the five-argument form
		/// with it set to true.
		/// </summary>
		void AssertProperties(object obj, string format, bool normalizePropNames, bool numericsAreStrings);

		void AssertProperties(object obj, string format, bool normalizePropNames, bool numericsAreStrings, bool assertDefaultValues);

		void AssertVariables(VariablesPart variables);

		void AssertDataSelectors(KBObject kbObject);
		/// <summary>
		/// This overload takes two DataSelector visited sets and returns a bool, so a caller can
		/// carry visit state across calls.
		/// </summary>
		bool AssertDataSelectors(KBObject kbObject, HashSet<DataSelector> allVisited, HashSet<DataSelector> visited);

		void AssertBusinessComponent(SpecifierContext context, KBObject kbObject);

		void AssertLayoutInfo(KBObject kbObject);

		void AssertDataView(KBObject kbObject);

		void AssertReferencedStructures(KBObject kbObject);

		void AssertMenubar(KBObject kbObject);

		bool AssertHelp(KBObject kbObject);
	}
}
