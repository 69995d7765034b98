/*
 * Supplies a device pattern instance's panels, identifiers, event and rule sources, variables,
 * controls and callable signatures to the host. GetPanels walks each Level child of the instance
 * tree, and GetIdentifier maps a panel back to a level/kind path. GetCallableObject resolves that
 * kind of path against the member tree that MultiCallableObject builds. Parser info needs
 * variables and controls. Variables come from GetVariablesPartForPanel, which caches per panel,
 * and filter attributes can add extra variables on a copy. Controls come from GetControlsByName.
 * The static token scanners cut event and sub sections out of source text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Enumerable = System.Linq.Enumerable;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Patterns.WorkWithDevices.Prolog;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Reference;
using Jalnora.Common.Collections;
using Jalnora.Patterns.WorkWithDevices.Wiki;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Datatypes;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Common.Language.ComponentModel;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Language;
using Jalnora.Common.Languages.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	public partial class WorkWithDevicesSources : PatternSources
	{
		/// <summary>
		/// Token codes that GetSourceSection and GetEventNameTokens compare against TokenData.Token
		/// when scanning parsed source.
		/// </summary>
		private const int TOKEN_NEWLINE = 25;
		private const int TOKEN_SUB = 143;
		private const int TOKEN_ENDSUB = 144;
		private const int TOKEN_DO = 145;
		private const int TOKEN_EVENT = 146;
		private const int TOKEN_ENDEVENT = 147;

		/// <summary>
		/// For each child of type Level, in tree order, yields its list panel, then its detail
		/// panel, then each section under the detail's sections. Sections are yielded only when a
		/// detail exists.
		/// </summary>
		public override IEnumerable<PatternInstanceElement> GetPanels(PatternBase patternBase)
		{
			PatternInstanceElement treeRoot = patternBase.PatternPart.RootElement;

			foreach (PatternInstanceElement level in treeRoot.Children)
			{
				if (level.Type == "Level")
				{
					PatternInstanceElement list = level.SelectSingleElement("list");
					if (list != null)
						yield return list;

					PatternInstanceElement detail = level.SelectSingleElement("detail");
					if (detail != null)
					{
						yield return detail;

						foreach (PatternInstanceElement section in detail.SelectElements("sections/section"))
							yield return section;
					}
				}
			}
		}

		#region IPatternSourcesPanels Members

		/// <summary>
		/// Builds the path that GetCallableObject later resolves. For example, a section with code
		/// "General" under level "Customer" gives ["Customer", "Section", "General"]. For a
		/// section, the level is found three parents up: section, then sections, then detail, then
		/// level. Element types other than List, Section and Detail return null.
		/// </summary>
		public override string[] GetIdentifier(PatternInstanceElement element)
		{
			if (element.Type == "List")
			{
				string levelName = element.Parent.Attributes.GetPropertyValue<string>("name");
				return new string[] { levelName, "List" };
			}
			else if (element.Type == "Section")
			{
				string sectionName = element.Attributes.GetPropertyValue<string>("code");
				PatternInstanceElement sectionsElement = element.Parent;
				PatternInstanceElement detailElement = sectionsElement.Parent;
				PatternInstanceElement levelElement = detailElement.Parent;
				string levelName = levelElement.Attributes.GetPropertyValue<string>("name");
				return new string[] { levelName, "Section", sectionName };
			}
			else if (element.Type == "Detail")
			{
				string levelName = element.Parent.Attributes.GetPropertyValue<string>("name");
				return new string[] { levelName, "Detail" };
			}
			else
				return null;
		}

		/// <summary>
		/// Valid only when every path step resolves to a member, as GetCallableObject does below.
		/// </summary>
		public override bool IsValidIdentifier(PatternBase patternBase, string[] identifier)
		{
			IMultiCallableObject member = GetCallableObject(patternBase, identifier);
			return member != null;
		}

		/// <summary>
		/// Walks the identifier one name at a time, descending into the first member whose name
		/// matches case-insensitively. "(" characters are removed and the name is trimmed first, so
		/// "Insert(" matches a member named Insert. Returns null if the pattern base is not
		/// callable or any step has no match. An empty identifier returns the pattern base itself.
		/// </summary>
		private IMultiCallableObject GetCallableObject(PatternBase patternBase, string[] identifier)
		{
			IMultiCallableObject callable = patternBase as IMultiCallableObject;
			if (callable == null)
				return null;

			foreach (string name in identifier)
			{
				string cleanName = name.Replace("(", "").Trim();

				bool found = false;
				foreach (IMultiCallableObject member in callable.GetMembers())
				{
					if (string.Compare(member.MemberName, cleanName, true) == 0)
					{
						callable = member;
						found = true;
						break;
					}
				}
				if (!found)
					return null;
			}

			return callable;
		}

		#endregion

		#region IPatternSources Members

		/// <summary>
		/// Events map to a call parser and rules to a rule parser. Any other part type has no
		/// parser info.
		/// </summary>
		public override ParserInfo GetParserInfo(PatternInstanceElement element, Guid partType)
		{
			if (partType == PartType.Events)
				return GetParserInfo(element, ParserType.Call);
			else if (partType == PartType.Rules)
				return GetParserInfo(element, ParserType.Rule);
			else
				return null;
		}

		public override ParserInfo GetParserInfo(PatternInstanceElement element, ParserType type)
		{
			return GetParserInfoForElement(element, type);
		}

		/// <summary>
		/// When the owning object has its own VariablesPart, the parser works against that object.
		/// Otherwise a code document is built from the panel's variables and controls. The result
		/// is null when no panel variables can be found for the element.
		/// </summary>
		public static ParserInfo GetParserInfoForElement(PatternInstanceElement element, ParserType type)
		{
			if (element.Instance.OwnerObject.Parts.Get<VariablesPart>() != null)
				return new ParserInfo(element.Instance.OwnerObject, type);
			else
			{
				IEnumerable<Variable> variables = GetVariablesForElement(element);
				IEnumerable<IGxControl> controls = GetControlsForElement(element);

				if (variables != null )
					return new SourceSDCodeDocument(element, type, variables, controls).ParserInfo;
			}

			//The panel is null, no sources available. 
			return null;
		}

		/// <summary>
		/// Reads the raw text from the element's "events" or "rules" attribute. Other part types
		/// yield null.
		/// </summary>
		public override string GetSource(PatternInstanceElement element, Guid partType)
		{
			if (partType == PartType.Events)
				return element.Attributes.GetPropertyValueString("events");
			else if (partType == PartType.Rules)
				return element.Attributes.GetPropertyValueString("rules");
			else
				return null;
		}

		public static string GetEventSection(string source, ParserInfo info, Func<string, bool> matchEventName, bool returnMatch)
		{
			return GetEventSection(source, info, matchEventName, returnMatch, null);
		}

		/// <summary>
		/// With returnMatch true, returns only the first event section whose lowercased name
		/// satisfies matchEventName, or null if none matches. With returnMatch false, returns the
		/// source with the matching event sections removed, or the source unchanged if none
		/// matched.
		/// </summary>
		public static string GetEventSection(string source, ParserInfo info, Func<string, bool> matchEventName, bool returnMatch, HashSet<string> usedSubs)
		{
			return GetSourceSection(source, info, matchEventName, TOKEN_EVENT, TOKEN_ENDEVENT, returnMatch, returnMatch, usedSubs);
		}

		/// <summary>
		/// Repeats the extraction until no new sub names turn up, adding to the caller's set the
		/// subs that kept subs call through Do. For example, with subNames {"a"}, where sub a calls
		/// 'b': the first pass records b and adds it. The second pass keeps both a and b. If b
		/// calls nothing new, the loop stops. Names are compared with quotes removed and in lower
		/// case.
		/// </summary>
		public static string GetSubSection(string source, ParserInfo info, HashSet<string> subNames)
		{
			string section = null;

			bool added = true;
			while (added)
			{
				HashSet<string> usedSubs = new HashSet<string>();
				section = GetSourceSection(source, info, s => subNames.Contains(ActionSerializationHelper.RemoveQuotes(s)),
					TOKEN_SUB,
					TOKEN_ENDSUB,
					true,
					false,
					usedSubs);

				added = false;

				foreach (string usedSub in usedSubs)
				{
					if (!subNames.Contains(usedSub))
					{
						subNames.Add(usedSub);
						added = true;
					}
				}
			}

			return section;
		}

		/// <summary>
		/// Parses the source into tokens and collects each section from a startToken to the next
		/// endToken. The section name is the words from two tokens after the start up to the
		/// newline, passed lowercased to matchName. There are three modes. (1) returnMatch with
		/// returnFirst returns the first match. (2) returnMatch without returnFirst keeps every
		/// match. (3) Without returnMatch, every match is removed. In each mode, dropped code is
		/// replaced by its newline tokens, so kept code stays on its original line numbers.
		/// </summary>
		private static string GetSourceSection(
			string source, 
			ParserInfo info, 
			Func<string, bool> matchName, 
			int startToken, 
			int endToken, 
			bool returnMatch,
			bool returnFirst,
			HashSet<string> usedSubs)
		{
			IParserEngine engine = CalroRaServices.Language.CreateEngine();
			TypeConverter converter = engine.TokenConverter;
			try
			{
				TypeDescriptorContext context = new TypeDescriptorContext(null, info);
				TokenDataList tokenList = converter.ConvertFromString(context, source) as TokenDataList;
				TokenDataList matchList = new TokenDataList();

				if (tokenList != null)
				{
					bool modified = false;
					// The scan for section starts stops two tokens before the end of the list.
					int tokenCount = tokenList.Count - 2;
					int insertPos = 0;
					for (int i = 0; i < tokenCount; i++)
					{
						// In match-returning modes, newlines seen outside matched sections are
						// gathered so they can stand in for the code that gets dropped.
						if (returnMatch && tokenList[i].Token == TOKEN_NEWLINE)
							matchList.Add(tokenList[i]);

						if (tokenList[i].Token == startToken)
						{
							string name = "";
							int j = i + 2;
							while (j < tokenList.Count && tokenList[j].Token != TOKEN_NEWLINE)
								name += tokenList[j++].Word;
							if (matchName(name.ToLower()))
							{
								for (int k = j; k < tokenList.Count; k++)
								{
									if (tokenList[k].Token == TOKEN_NEWLINE)
									{
										// In removal mode, only the newlines inside the matched
										// section are kept, so a removed section still takes up
										// its lines.
										if (!returnMatch)
											matchList.Add(tokenList[k]);
									}
									else if (tokenList[k].Token == TOKEN_DO)
									{
										// Records the word two tokens after a Do inside the
										// matched section, unquoted and lowercased. GetSubSection
										// uses these names to pull in called subs.
										if (usedSubs != null && k + 2 < tokenList.Count)
										{

											string usedSub = ActionSerializationHelper.RemoveQuotes(tokenList[k + 2].Word).ToLower();
											if (!usedSubs.Contains(usedSub))
												usedSubs.Add(usedSub);
										}
									}
									else if (tokenList[k].Token == endToken)
									{
										// Token count of the matched section, from its start token
										// through its end token inclusive.
										int oldCount = k - i + 1;
										if (returnMatch)
										{
											if (returnFirst)
											{
												if (i > 0)
													tokenList.RemoveRange(0, i);

												tokenList.InsertRange(0, matchList);
												oldCount += matchList.Count;
												if (oldCount < tokenList.Count)
													tokenList.RemoveRange(oldCount, tokenList.Count - oldCount);

												return converter.ConvertToString(context, tokenList);
											}
											else
											{
												// Keep-all mode: the tokens between the last kept
												// section and this one are replaced by their
												// newlines. For example, with insertPos 10, i 30 and
												// 3 newlines, difCount is 17, so k moves back 17.
												// The next gap then starts just after this section's
												// end token.
												modified = true;
												tokenList.RemoveRange(insertPos, i - insertPos);
												tokenList.InsertRange(insertPos, matchList);
												int difCount = i - insertPos - matchList.Count;
												tokenCount -= difCount;
												k -= difCount;
												insertPos = k + 1;
											}
										}
										else
										{
											// Removal mode: the section is replaced by its inner
											// newlines. For example, a 12-token section holding 2
											// newlines shrinks by 10, so tokenCount and k are
											// moved back by 10 to stay aligned.
											modified = true;
											tokenList.RemoveRange(i, oldCount);
											tokenList.InsertRange(i, matchList);
											int difCount = oldCount - matchList.Count;
											tokenCount -= difCount;
											k -= difCount;
										}

										// The outer scan resumes after the section end, and the
										// gathered newlines are reset for the next gap.
										i = k;
										matchList.Clear();
										break;
									}
								}
							}
						}
					}

					if (modified)
					{
						// In keep-all mode, the trailing code after the last kept section is
						// dropped.
						if (returnMatch && !returnFirst)
							tokenList.RemoveRange(insertPos, tokenList.Count - insertPos);

						return converter.ConvertToString(context, tokenList);
					}
				}
			}
			catch (ValidationException)
			{
			}

			// Reached when nothing matched, or when parsing threw a ValidationException.
			// Match-returning modes give null; removal mode gives the original source.
			return returnMatch ? null : source;
		}

		/// <summary>
		/// Lazily yields, for each event start token, the tokens from two after it up to the next
		/// newline. A source that fails validation yields nothing.
		/// </summary>
		public static IEnumerable<IList<TokenData>> GetEventNameTokens(string source, ParserInfo info)
		{
			IParserEngine engine = CalroRaServices.Language.CreateEngine();
			TypeConverter converter = engine.TokenConverter;
			TokenDataList tokenList = null;
			try
			{
				TypeDescriptorContext context = new TypeDescriptorContext(null, info);
				tokenList = converter.ConvertFromString(context, source) as TokenDataList;
			}
			catch (ValidationException)
			{
			}
			if (tokenList != null)
			{
				for (int i = 0; i < tokenList.Count; i++)
				{
					if (tokenList[i].Token == TOKEN_EVENT)
					{
						int j = i + 2;
						List<TokenData> eventNameTokens = new List<TokenData>();
						while (j < tokenList.Count && tokenList[j].Token != TOKEN_NEWLINE)
							eventNameTokens.Add(tokenList[j++]);

						yield return eventNameTokens;
						i = j + 1;
					}
				}
			}
		}

		public override bool HasSource(PatternInstanceElement element)
		{
			string source = element.Attributes.GetPropertyValueString("events").Trim();
			bool hasSource = false;
			bool hasMultilineComment = false;

			string[] lines = source.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if (!line.Equals(""))
				{
					if (hasMultilineComment)
					{
						int endPos = line.IndexOf("*/");

						if (endPos >= 0)
						{
							lines[i] = line.Substring(endPos + 2);
							hasMultilineComment = false;
							i--;
						}
					}
					else if (line.StartsWith("/*"))
					{
						hasMultilineComment = true;
						lines[i] = line.Substring(2);
						i--;
					}
					else if (!line.StartsWith("//"))
					{
						hasSource = true;
						break;
					}
				}
			}

			return hasSource;
		}

		/// <summary>
		/// Yields the control names of layout grids that have no "collection" value. Names are
		/// deduplicated case-insensitively, keeping the first spelling. A final null is always
		/// yielded after the names, even when there are no grids.
		/// </summary>
		public override IEnumerable<string> GetDataEnum(PatternInstanceElement element)
		{
			HashSet<string> gridSet = new HashSet<string>();
			foreach (PatternInstanceElement grid in element.SelectElements("layout//grid"))
			{
				if (string.IsNullOrEmpty(grid.Attributes.GetPropertyValueString("collection")))
				{
					string gridName = grid.Attributes.GetPropertyValue<string>("controlName");
					if (!gridSet.Contains(gridName.ToLower()))
					{
						gridSet.Add(gridName.ToLower());
						yield return gridName;
					}
				}
			}

			yield return null;
		}

		/// <summary>
		/// Serializes the panel under its GetIdentifier path, so element types without an
		/// identifier pass a null path.
		/// </summary>
		public override IEnumerable<string> GetDataInfo(PatternInstanceElement element, string gridName)
		{
			string[] identifier = GetIdentifier(element);
			return Jalnora.Patterns.WorkWithDevices.Prolog.PrologSerializer.SerializePanel(identifier, element, gridName);
		}

		#endregion

		#region IRuleSources members

		private static IEnumerable<Variable> GetVariablesForElement(PatternInstanceElement element)
		{
			VariablesPart varPart = GetVariablesPartForElement(element);
			if (varPart != null)
			{
				return varPart.Variables;
			}

			return null;
		}

		/// <summary>
		/// Starts from the panel's variables. Extra filter variables are added on a copy made by an
		/// XML round-trip, so the panel's cached VariablesPart is not changed. With no extra
		/// variables, the cached part itself is returned.
		/// </summary>
		internal static VariablesPart GetVariablesPartForElement(PatternInstanceElement element)
		{
			VariablesPart varPart = GetVariablesPartForPanel(LayoutReferenceHelper.GetPanelElement(element));
			if (varPart == null)
				return null;
			bool copied = false;
			foreach (var extraVar in GetExtraVariablesForElement(element))
			{
				if (!copied)
				{
					string varPartAsString = VariableTransformation.ToXml(varPart);
					varPart = new VariablesPart(element.Instance);
					VariableTransformation.Deserialize(varPartAsString, varPart);
				}
				AddVariableBasedOn(varPart, extraVar.Key, extraVar.Value);
			}

			return varPart;
		}

		internal static VariablesPart GetVariablesPartToSelectForElement(PatternInstanceElement element)
		{
			return GetVariablesPartForPanel(LayoutReferenceHelper.GetPanelElement(element));
		}

		/// <summary>
		/// Only FilterAttribute elements with an attribute reference produce variables. Filter type
		/// Standard produces one variable name and Range produces start and end names. Any other
		/// type produces none.
		/// </summary>
		private static IEnumerable<KeyValuePair<string, ITypedObject>> GetExtraVariablesForElement(PatternInstanceElement element)
		{
			if (element.Type == "FilterAttribute")
			{
				ControlAttVarReference attRef = element.Attributes.GetPropertyValue<ControlAttVarReference>("attribute");
				if (attRef != null)
				{
					ITypedObject att = attRef.TypedObject;
					string filterType = element.Attributes.GetPropertyValue<string>("type");
					if (filterType == "Standard")
					{
						yield return new KeyValuePair<string, ITypedObject>(Custom.FilterExpressionResolvers.GetVariableName(att.Name), att);
					}
					else if (filterType == "Range")
					{
						yield return new KeyValuePair<string, ITypedObject>(Custom.FilterExpressionResolvers.GetVariableNameRangeStart(att.Name), att);
						yield return new KeyValuePair<string, ITypedObject>(Custom.FilterExpressionResolvers.GetVariableNameRangeEnd(att.Name), att);
					}
				}
			}
		}
		
		/// <summary>
		/// An existing variable with the same name wins; a warning is written and nothing is added.
		/// Attributes become the variable's based-on attribute. Other typed objects have their
		/// type, length, decimals, sign and collection flag copied.
		/// </summary>
		private static void AddVariableBasedOn(VariablesPart varPart, string varName, ITypedObject att)
		{
			if (varPart.GetVariable(varName) != null)
			{
				CommonServices.Output.AddWarningLine(
					Jalnora.Patterns.WorkWithDevices.Resources.Messages.FormatFilterVariableAlreadyDefined(varName, att.Name));
				return;
			}

			Variable varBasedOnAtt = new Variable(varPart);
			varBasedOnAtt.Name = varName;
			if (att is CaldaTro.Common.Objects.Attribute)
                varBasedOnAtt.AttributeBasedOn = (CaldaTro.Common.Objects.Attribute)att;
			else
			{
				varBasedOnAtt.Type = att.Type;
				varBasedOnAtt.Length = att.Length;
				varBasedOnAtt.Decimals = att.Decimals;
				varBasedOnAtt.Signed = att.Signed;
				varBasedOnAtt.IsCollection = att.IsCollection;
			}
			varPart.Add(varBasedOnAtt);
		}

		#endregion

		#region IPatternSources Members

		public override IEnumerable<Variable> GetVariablesSpec(PatternInstanceElement element)
		{
			return GetVariables(element);
		}

		/// <summary>
		/// Gathers extra variables from every advanced grid filter attribute. The first filter that
		/// produces a given name supplies its type. They are all added to one XML copy of the panel
		/// part, leaving the cached part untouched. With no panel variables, the result is empty
		/// rather than null.
		/// </summary>
		public static IEnumerable<Variable> GetVariables(PatternInstanceElement panelElement)
		{
			VariablesPart varPart = GetVariablesPartForPanel(panelElement);
			if (varPart == null)
				return Enumerable.Empty<Variable>();
			Dictionary<string, ITypedObject> extraVarNames = new Dictionary<string, ITypedObject>();
			foreach (PatternInstanceElement filterElement in panelElement.SelectElements("gridData/advanced/filterAttribute"))
			{
				foreach (var extraVarName in GetExtraVariablesForElement(filterElement))
				{
					if (!extraVarNames.ContainsKey(extraVarName.Key))
					{
						extraVarNames.Add(extraVarName.Key, extraVarName.Value);
					}
				}
			}
			if (extraVarNames.Count > 0)
			{
				string varPartAsString = VariableTransformation.ToXml(varPart);
				varPart = new VariablesPart(panelElement.Instance);
				VariableTransformation.Deserialize(varPartAsString, varPart);
				foreach (var extraVarName in extraVarNames)
				{
					AddVariableBasedOn(varPart, extraVarName.Key, extraVarName.Value);
				}
			}
			return varPart.Variables;
		}

		/// <summary>
		/// Results are cached per panel under "VariablesForPanel". A miss deserializes the panel's
		/// "variables" attribute and refreshes the standard variables. A null panel gives null.
		/// </summary>
		public static VariablesPart GetVariablesPartForPanel(PatternInstanceElement panelElement)
		{
			if (panelElement == null)
				return null;

			VariablesPart varPart;

			//Just return the cached value
			if (ScopedValuesCache.TryGetValue<VariablesPart>(panelElement, "VariablesForPanel", out varPart))
				return varPart;

			VariablesType variablesType = panelElement.Attributes.GetPropertyValue<VariablesType>("variables");

			varPart = new VariablesPart(panelElement.Instance.OwnerObject);
			VariableTransformation.Deserialize(variablesType.Xml, varPart);
			varPart.UpdateStandardVariables();

			if (!panelElement.Attributes.IsPropertyDefault("variables"))
			{
				//Cache the variable part if it was read from the panel (but not when we are generating a default panel for example)
				ScopedValuesCache.SetValue(panelElement, "VariablesForPanel", varPart);
			}

			return varPart;
		}

		public static VariablesPart GetVariablesPartToSelectForPanel(PatternInstanceElement panelElement)
		{
			return GetVariablesPartForPanel(panelElement);
		}

		/// <summary>
		/// Writes the part back as XML into the panel's "variables" attribute only when it is
		/// non-null and marked dirty.
		/// </summary>
		public static void SetVariablesPartIfChangedForPanel(PatternInstanceElement panelElement, VariablesPart part)
		{
			if (part != null && part.Dirty)
			{
				string varXml = VariableTransformation.ToXml(part);
				VariablesType varType = new VariablesType(varXml);
				panelElement.Attributes.SetPropertyValue("variables", varType);
			}
		}

		/// <summary>
		/// Returns null when the owning object has its own VariablesPart. Otherwise it returns the
		/// element's panel variables with any filter variables added.
		/// </summary>
		public override VariablesPart GetVariablesPart(PatternInstanceElement element)
		{
			//Just in case the pattern is created deppending on an event and the element is placed outside the events.
			VariablesPart varPart = element.Instance.OwnerObject.Parts.Get<VariablesPart>();
			if (varPart != null)
				return null;

			return GetVariablesPartForElement(element);
		}

		public override VariablesPart GetVariablesPartToSelect(PatternInstanceElement element)
		{
			VariablesPart varPart = element.Instance.OwnerObject.Parts.Get<VariablesPart>();
			if (varPart != null)
				return null;

			return GetVariablesPartToSelectForElement(element);
		}

		/// <summary>
		/// Elements that resolve to no panel are ignored.
		/// </summary>
		public override void SetVariablesPartIfChanged(PatternInstanceElement element, VariablesPart part)
		{
			PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(element);
			if (panelElement != null)
				SetVariablesPartIfChangedForPanel(panelElement, part);
		}

		/// <summary>
		/// Shared empty result, created lazily, for elements with no rules or whose rules fail to
		/// load.
		/// </summary>
		private static Signature[] s_Sign;

		/// <summary>
		/// Parses the element's "rules" text into one signature per rule definition. If loading
		/// succeeds with zero definitions, an empty list is returned rather than the shared array.
		/// </summary>
		public override IEnumerable<Signature> GetSignatures(PatternInstanceElement element)
		{
			ParserInfo info = GetParserInfo(element, ParserType.Rule);
			string rules = element.Attributes.GetPropertyValue<string>("rules");

			if (!string.IsNullOrEmpty(rules))
			{
				IList<RuleDefinition> ruleDefinitions = new List<RuleDefinition>();
				if (CaldaTro.Common.Parts.SourceHelper.LoadSignature(info, rules, false, ruleDefinitions))
				{
					IList<Signature> result = new List<Signature>();
					foreach (RuleDefinition ruleDefinition in ruleDefinitions)
						result.Add(new Signature(element.Instance, ruleDefinition));

					return result;
				}
			}
			if (s_Sign == null)
				s_Sign = new Signature[0];
			return s_Sign;
		}

		/// <summary>
		/// Unlike IsValidIdentifier, an unresolved path throws. The message joins the path with
		/// dots, for example "Customer.Detail".
		/// </summary>
		public override IEnumerable<Signature> GetSignatures(PatternBase patternBase, string[] identifier)
		{
			IMultiCallableObject member = GetCallableObject(patternBase, identifier);
			if (member == null)
				throw new ArgumentException("Invalid pattern path: " + string.Join(".", identifier));
			return member.GetSignatures();
		}

		/// <summary>
		/// Maps control names to layout elements, seeded with a null "Form" entry. When a name
		/// repeats, SDControlFactory.UseFirst decides whether the later element replaces the stored
		/// one. Each tab of a LayoutTab is also registered under its "itemControlName", but only if
		/// that name is not taken yet. Keys compare case-sensitively.
		/// </summary>
		private static Dictionary<string, PatternInstanceElement> GetControlsByName(PatternInstanceElement panelElement)
		{
			Dictionary<string, PatternInstanceElement> dictionary = new Dictionary<string, PatternInstanceElement>();
			dictionary.Add("Form", null);

			foreach(PatternInstanceElement layoutElement in panelElement.SelectElements("layout"))
			{
				foreach (PatternInstanceElement controlElement in layoutElement.SelectElements(string.Format(".//*[@{0}]", "controlName")))
				{
					string controlName = controlElement.Attributes.GetPropertyValue<string>("controlName");

					PatternInstanceElement existingElement;
					if (dictionary.TryGetValue(controlName, out existingElement))
					{
						if (SDControlFactory.UseFirst(controlElement, existingElement))
						{
							dictionary[controlName] = controlElement;
						}
					}
					else
						dictionary.Add(controlName, controlElement);

					if (controlElement.Type == "LayoutTab")
					{
						foreach (PatternInstanceElement tabElement in controlElement.Children)
						{
							controlName = tabElement.Attributes.GetPropertyValue<string>("itemControlName");

							if (!dictionary.ContainsKey(controlName))
								dictionary.Add(controlName, tabElement);
						}
					}
				}
			}

			return dictionary;
		}

		/// <summary>
		/// Adds user controls by "ControlName" and cells by "cellControlName" (cells only when the
		/// name is non-empty). Names already in the map keep their existing element.
		/// </summary>
		public static void AddWebUserControlsByName(Dictionary<string, PatternInstanceElement> controlByName, PatternInstanceElement panelElement)
		{
			foreach (PatternInstanceElement layoutElement in panelElement.SelectElements("layout"))
			{
				foreach (PatternInstanceElement controlElement in layoutElement.SelectElements(string.Format(".//{0}", "ucw")))
                {
					string controlName = controlElement.Attributes.GetPropertyValue<string>("ControlName");
					if(!controlByName.ContainsKey(controlName))
					{
						controlByName.Add(controlName, controlElement);
                    }
                }

				foreach (PatternInstanceElement controlElement in layoutElement.SelectElements(string.Format(".//{0}", "cell")))
				{
					string controlName = controlElement.Attributes.GetPropertyValue<string>("cellControlName");
					if (!string.IsNullOrEmpty(controlName) && !controlByName.ContainsKey(controlName))
					{
						controlByName.Add(controlName, controlElement);
					}
				}
			}
		}

		/// <summary>
		/// Yields the form first when requested, then one web control per named element. Null
		/// entries such as the seeded "Form" are skipped.
		/// </summary>
		public static IEnumerable<IGxControl> GetWebControls(PatternInstanceElement panelElement, bool includeForm)
		{
			Dictionary<string, PatternInstanceElement> controlByName = GetControlsByName(panelElement);
			AddWebUserControlsByName(controlByName, panelElement);

			if (includeForm)
				yield return WebControlFactory.Create(panelElement);

			foreach (PatternInstanceElement controlElement in controlByName.Values)
			{
				if (controlElement != null)
					yield return WebControlFactory.Create(controlElement);
			}
		}

		/// <summary>
		/// Yields the panel control, then the action bar, then each named control, then five event
		/// controls that share the Start event. When layout has no actionBar, one is created under
		/// layout so an action bar control is still produced. This happens each time the sequence
		/// is enumerated.
		/// </summary>
		public static IEnumerable<IGxControl> GetControls(PatternInstanceElement panelElement)
		{
			Dictionary<string, PatternInstanceElement> controlByName = GetControlsByName(panelElement);
			PatternInstanceElement appBarElement = panelElement.SelectSingleElement(string.Format("{0}/{1}", "layout", "actionBar"));
			if (appBarElement == null)
			{
				PatternInstanceElement layoutElement = panelElement.SelectSingleElement("layout");
				if (layoutElement != null)
					appBarElement = layoutElement.Children.CreateChildElement("actionBar");
			}

			yield return SDControlFactory.Create(panelElement);
			if (appBarElement != null)
				yield return SDControlFactory.Create(appBarElement);

			foreach (PatternInstanceElement controlElement in controlByName.Values)
			{
				if (controlElement != null)
					yield return SDControlFactory.Create(controlElement);
			}

			yield return SDControlFactory.CreateEventControl(panelElement, "Slide", s_StartEvent);
			yield return SDControlFactory.CreateEventControl(panelElement, "Split", s_StartEvent);
			yield return SDControlFactory.CreateEventControl(panelElement, "Flip", s_StartEvent);
			yield return SDControlFactory.CreateEventControl(panelElement, "Cascade", s_StartEvent);
			yield return SDControlFactory.CreateEventControl(panelElement, "Tabs", s_StartEvent);
		}

		private static Jalnora.Architecture.Datatypes.IMethodInfo s_StartEvent = new ControlDefinition.EventDefinition("Start");

		/// <summary>
		/// Expects a lowercased name and matches "form" and the five event control names that
		/// GetControls adds.
		/// </summary>
		public static bool IsReservedControlName(string lowerCaseControlName)
		{
			return lowerCaseControlName.Equals("Form".ToLower()) ||
				lowerCaseControlName.Equals("slide") ||
				lowerCaseControlName.Equals("split") ||
				lowerCaseControlName.Equals("flip") ||
				lowerCaseControlName.Equals("cascade") ||
				lowerCaseControlName.Equals("tabs");
		}

		/// <summary>
		/// Null, rather than empty, when the element has no panel. GetParserInfoForElement passes
		/// this on as is.
		/// </summary>
		public static IEnumerable<IGxControl> GetControlsForElement(PatternInstanceElement element)
		{
			PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(element);
			if (panelElement == null)
				return null;
			return GetControls(panelElement);
		}
		#endregion

		/// <summary>
		/// Levels without a name produce no member, so MultiCallableObject leaves them out.
		/// Otherwise the level member contains a List and/or a Detail member, depending on which
		/// elements exist.
		/// </summary>
		private static IMultiCallableObject CreateLevelCallableObject(PatternInstanceElement level)
		{
			string levelName = level.Attributes.GetPropertyValue<string>("name");
			if (string.IsNullOrEmpty(levelName))
				return null;

			CallableMember member = new CallableMember(levelName);

			PatternInstanceElement list = level.SelectSingleElement("list");
			if (list != null)
				member.AddMember(GetListCallableObject(list));

			PatternInstanceElement detail = level.SelectSingleElement("detail");
			if (detail != null)
				member.AddMember(GetDetailCallableObject(detail));

			return member;
		}

		private static IMultiCallableObject GetListCallableObject(PatternInstanceElement list)
		{
			CallableMember member = new CallableMember("List", true);
			AddParmRuleSignature(list, member);
			return member;
		}

		/// <summary>
		/// Detail gets its rule signatures. If no business component level matches the detail's
		/// level, it gets an Edit member with the same signatures. Otherwise it gets Insert, Update
		/// and Delete members.
		/// </summary>
		private static IMultiCallableObject GetDetailCallableObject(PatternInstanceElement detail)
		{
			CallableMember member = new CallableMember("Detail", true);
			AddParmRuleSignature(detail, member);

			TransactionLevel bcLevel = SmartDevicesHelper.GetMatchingBCLevel(detail.Parent);
			if (bcLevel == null)
			{
				CallableMember edit = new CallableMember("Edit");
				AddParmRuleSignature(detail, edit);
				member.AddMember(edit);
			}
			else
			{
				member.AddMember(GetBCMethod(detail.Instance, bcLevel, "Insert"));
				member.AddMember(GetBCMethod(detail.Instance, bcLevel, "Update"));
				member.AddMember(GetBCMethod(detail.Instance, bcLevel, "Delete"));
			}

			return member;
		}

		/// <summary>
		/// Update and Delete take the level's full key as inout parameters. Insert uses the parent
		/// level's key instead and adds a second signature that appends an InitialValues parameter.
		/// For a top level, the parent is null, so Insert has a parameterless signature and one
		/// with only InitialValues.
		/// </summary>
		private static IMultiCallableObject GetBCMethod(PatternBase instance, TransactionLevel bcLevel, string name)
		{
			CallableMember member = new CallableMember(name, false);

			RuleDefinition.ParameterDefinition newParmDefinition = null;
			if (name == "Insert")
			{
				newParmDefinition = GetBCParameterDefinition(bcLevel);
				bcLevel = bcLevel.Parent;
			}

			RuleDefinition ruleDef;

			ruleDef = GetRuleDefinition(bcLevel, member);
			member.AddSignature(new Signature(instance, ruleDef));

			if (newParmDefinition != null)
			{
				ruleDef = GetRuleDefinition(bcLevel, member);
				ruleDef.AddParameter(newParmDefinition);
				member.AddSignature(new Signature(instance, ruleDef));
			}
			return member;
		}

		/// <summary>
		/// A top level's InitialValues is typed from the whole transaction. A nested level's is an
		/// external-object type that refers to the transaction structure at that level's primary
		/// key.
		/// </summary>
		private static RuleDefinition.ParameterDefinition GetBCParameterDefinition(TransactionLevel bcLevel)
		{
			AttCustomType atype;
			if (bcLevel.Parent == null)
			{
				atype = AttCustomType.CreateFromObject(bcLevel.Transaction, eDBType.UDT);
			}
			else
			{
				CaldaTro.Common.Types.StructureTypeReference structRef = new CaldaTro.Common.Types.StructureTypeReference(
					ObjClass.Transaction,
					bcLevel.Transaction.Id,
					CaldaTro.Common.Types.StructureInfoProvider.GetLevelPrimaryKey(bcLevel));
				atype = new AttCustomType(
					CaldaTro.Common.Types.StructureTypeReference.SerializeToString(structRef),
					(int)eDBType.EXTERNAL_OBJECT);
			}

			RuleDefinition.ParameterAccess access = RuleDefinition.ParameterAccess.In;
			RuleDefinition.ParameterDefinition parm = new RuleDefinition.ParameterDefinition(atype, 0, 0, false, access, true, "InitialValues", false, 0, 0);
			return parm;
		}

		/// <summary>
		/// One inout parameter per attribute of the level's full key, in key order. A null level
		/// gives a parameterless rule.
		/// </summary>
		private static RuleDefinition GetRuleDefinition(TransactionLevel bcLevel, CallableMember member)
		{
			RuleDefinition rule = new RuleDefinition(member.MemberName);

			if (bcLevel != null)
			{
				foreach (TransactionAttribute att in bcLevel.FullLevelKey)
				{
					rule.AddParameter(att.Attribute, RuleDefinition.ParameterAccess.Inout, false);
				}
			}

			return rule;
		}

		/// <summary>
		/// Uses the rule definitions parsed from the element's "rules" text. When none load, one
		/// parameterless signature named after the member is added, so the member is always
		/// callable.
		/// </summary>
		private static void AddParmRuleSignature(PatternInstanceElement element, CallableMember member)
		{
			ParserInfo info = GetParserInfoForElement(element, ParserType.Rule);
			string rules = element.Attributes.GetPropertyValueString("rules");
			IList<RuleDefinition> ruleDefinitions = new List<RuleDefinition>(); ;

			CaldaTro.Common.Parts.SourceHelper.LoadSignature(info, rules, false, ruleDefinitions);

			if (ruleDefinitions.Count > 0)
			{
				foreach (RuleDefinition ruleDef in ruleDefinitions)
					member.AddSignature(new Signature(element.Instance, ruleDef));
			}
			else
			{
				RuleDefinition normalSignature = new RuleDefinition(member.MemberName);
				member.AddSignature(new Signature(element.Instance, normalSignature));
			}
		}

		public override MultiSignaturesHelper GetMultiSignatures(PatternInstance instance)
		{
			return new MultiCallableObject(instance);
		}

		public override IEnumerable<IGxControl> GetPanelControls(PatternInstanceElement element)
		{
			return GetControlsForElement(element);
		}

		/// <summary>
		/// Builds the pattern's callable member tree for the signature helper. The base is given
		/// the PatternInstancePart type GUID.
		/// </summary>
		private class MultiCallableObject : MultiSignaturesHelper
		{
			public MultiCallableObject(PatternInstance instance)
				: base(instance, new Guid[] { typeof(PatternInstancePart).GUID })
			{
			}

			/// <summary>
			/// Members are built from each named Level child. Dependencies from those members are
			/// gathered, plus the instance's own key when it has one, and passed along with the
			/// members.
			/// </summary>
			protected override IRedundantCollection<IMultiCallableObject> GetActualCollection()
			{
				PatternInstance patternInstance = _kbObject as PatternInstance;
				if (patternInstance == null)
					return null;

				IList<IMultiCallableObject> members = new List<IMultiCallableObject>();

				PatternInstanceElement treeRoot = patternInstance.PatternPart.RootElement;
				foreach (PatternInstanceElement level in treeRoot.Children)
				{
					if (level.Type == "Level")
					{
						IMultiCallableObject childObj = CreateLevelCallableObject(level);

						if (childObj != null)
							members.Add(childObj);
					}
				}

				List<EntityKey> dependencies = new List<EntityKey>();
				AddDependencies(members, dependencies);
				if (patternInstance.KBObjectKey != null)
					dependencies.Add(patternInstance.KBObjectKey);

				return new RedundantCollection<IMultiCallableObject>(members, dependencies);
			}
		}
	}
}
