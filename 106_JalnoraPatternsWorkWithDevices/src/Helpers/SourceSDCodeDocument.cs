/*
 * Presents one panel element of a pattern instance to the parser as a code document, supplying the
 * owner object, a part type derived from the parser type, and the variables and controls in scope.
 * The first constructor keeps the panel element and, when canCache is set, reads variables and
 * controls once; otherwise each request reads them again from WorkWithDevicesSources. The second
 * constructor takes fixed lists and no panel element, so the variables-part and GetParserInfo
 * methods return null for it. GetInfoProvider returns this object cast to the requested interface,
 * or null when it does not implement it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Providers;
using Jalnora.Packages.Patterns.Objects;
using PartTypes = CaldaTro.Common.PartType;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	public class SourceSDCodeDocument: ICodeDocument, IVariablesProvider, IControlsProvider, ICodeDocumentInfoProvider, IVariablesPartProvider
	{
		#region ICodeDocument Members

		private readonly KBObject m_Object;
		private readonly ParserType m_ParserType;
		private readonly PatternInstanceElement m_PanelElement;
		private readonly IEnumerable<Variable> m_Variables;
		/// <summary>
		/// Case-insensitive name index, built on first lookup and used only when the variable list
		/// is fixed.
		/// </summary>
		private IDictionary<string, Variable> m_VariablesByName;
		private readonly IEnumerable<IGxControl> m_Controls;

		public SourceSDCodeDocument(PatternInstanceElement panelElement, ParserType type, bool canCache)
		{
			m_Object = panelElement.Instance.OwnerObject;
			m_ParserType = type;
			m_PanelElement = panelElement;
			if (canCache)
			{
				m_Variables = WorkWithDevicesSources.GetVariables(panelElement);
				m_Controls = WorkWithDevicesSources.GetControls(panelElement);
			}
		}

		public SourceSDCodeDocument(PatternInstanceElement elem, ParserType type, IEnumerable<Variable> variables, IEnumerable<IGxControl> controls)
		{
			m_Object = elem.Instance.OwnerObject;
			m_ParserType = type;
			m_Variables = variables;
			m_Controls = controls;
		}

		public KBModel Model
		{
			get
			{
				return m_Object.Model;
			}
		}

		public Guid ObjectType
		{
			get
			{
				return m_Object.Type;
			}
		}

		public Guid PartType
		{
			get
			{
				// Several parser kinds share a part: for example EventMacro maps to Conditions and
				// DisplayRules to Rules, while any kind not listed falls back to Events.
				switch (m_ParserType)
				{
					case ParserType.Conditions:
					case ParserType.ConvertionFormats:
					case ParserType.EventMacro:
						return PartTypes.Conditions;

					case ParserType.EventOnSDPage:
					case ParserType.Events:
					case ParserType.DisplayEvents:
					case ParserType.WorkWithForWeb:
						return PartTypes.Events;

					case ParserType.Rules:
					case ParserType.RulesOnSDPage:
					case ParserType.DisplayRules:
						return PartTypes.Rules;

					case ParserType.DataProviderSource:
						return PartTypes.DataProviderSource;

					default:
						return PartTypes.Events;
				}
			}
		}


		public ParserInfo ParserInfo
		{
			get
			{
				// A new ParserInfo is built on every read, linked back to this document.
				return new ParserInfo(m_Object, m_ParserType, PartType) { CodeDocument = this };
			}
		}

		#endregion
		#region ICodeDocumentInfoProvider Members

		public TProvider GetInfoProvider<TProvider>() where TProvider : class, ICodeDocumentInfoProvider
		{
			return (this as TProvider);
		}
		#endregion

		#region IVariablesProvider Members

		public IEnumerable<Variable> Variables
		{
			get
			{
				// With a panel element but no cached list, the variables are read afresh on every
				// access.
				if (this.m_PanelElement != null && m_Variables == null)
					return WorkWithDevicesSources.GetVariables(m_PanelElement);
				return m_Variables;
			}
		}

		public Variable GetVariable(string name)
		{
			// A leading ampersand is stripped, so "&Total" and "Total" find the same variable;
			// name must not be null.
			if (name.Length > 0 && name[0] == '&')
			{
				name = name.Substring(1);
			}
			// Uncached lookup is a linear case-insensitive scan of a freshly read list, and the
			// first match wins.
			if (this.m_PanelElement != null && m_Variables == null)
			{
				foreach (Variable variable in Variables)
				{
					if (StringComparer.InvariantCultureIgnoreCase.Equals(variable.Name, name))
						return variable;
				}
				return null;
			}
			// When names repeat, the later variable replaces the earlier one in the index.
			if (this.m_VariablesByName == null)
			{
				this.m_VariablesByName = new Dictionary<string, Variable>(StringComparer.InvariantCultureIgnoreCase);
				foreach (Variable variable in m_Variables)
				{
					this.m_VariablesByName[variable.Name] = variable;
				}
			}
			Variable v;
			// An unknown name leaves v null, so null is returned.
			this.m_VariablesByName.TryGetValue(name, out v);
			return v;
		}

		/// <summary>
		/// Lookup by id is not supported and always yields null.
		/// </summary>
		public Variable GetVariable(int id)
		{
			return null;
		}
		#endregion

		#region IControlsProvider Members

		public IEnumerable<IGxControl> Controls
		{
			get
			{
				if (this.m_PanelElement != null && m_Controls == null)
					return WorkWithDevicesSources.GetControls(m_PanelElement);
				return m_Controls;
			}
		}

		#endregion
		#region IVariablesPartProvider Members

		public VariablesPart GetPart()
		{
			if (this.m_PanelElement != null)
				return WorkWithDevicesSources.GetVariablesPartForPanel(m_PanelElement);
			return null;
		}

		public VariablesPart GetPartToSelect()
		{
			if (this.m_PanelElement != null)
				return WorkWithDevicesSources.GetVariablesPartToSelectForPanel(m_PanelElement);
			return null;
		}

		/// <summary>
		/// Hands a possibly changed variables part back to the sources for this panel; without a
		/// panel element nothing happens.
		/// </summary>
		public void AfterPartUsed(VariablesPart part)
		{
			if (this.m_PanelElement != null)
				WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(m_PanelElement, part);
		}
		#endregion

		#region "ParserInfo"

		/// <summary>
		/// Unlike the ParserInfo property, this defers to the sources for any requested parser type
		/// of the panel element.
		/// </summary>
		public ParserInfo GetParserInfo(ParserType type)
		{
			if (this.m_PanelElement != null)
				return WorkWithDevicesSources.GetParserInfoForElement(m_PanelElement, type);
			return null;
		}

		#endregion
	}
}
