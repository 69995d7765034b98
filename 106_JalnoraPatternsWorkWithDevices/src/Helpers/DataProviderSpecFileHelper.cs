/*
 * Reads the SDT spec XML files that sit under the knowledge base user directory in MDL<model
 * id>\SDTs, and turns a data provider's spec into XML metadata: a data element that lists its
 * columns, a list of extra variables, and prompt rules. LoadDefinitionFromFile parses a spec
 * document into a TableDefinition, which GenerateMetadataXml and AppendVariablesXml then
 * serialize. Both take a caller-owned usedVariables set. GenerateMetadataXml adds every variable
 * column it writes to that set, and AppendVariablesXml skips names already in it, so the data
 * element should be generated first to avoid writing a variable twice. The prompt methods read the
 * same spec document and record variable use through the same set.
 */
using Messages = Jalnora.Patterns.WorkWithDevices.Resources.Messages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Data;
using Jalnora.Architecture.UI.Framework.Attributes;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Patterns.Diagram.Objects;
using Jalnora.Architecture.UI.Framework.Packaging;
using Jalnora.Architecture.UI.Framework.Packaging.Document;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Events;
using Jalnora.Common.Collections;
using Jalnora.Common.Services;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Architecture.Common.Reorganization;
using Jalnora.Common.Resources;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Common.Helpers;
using Jalnora.Common;
using System.Text.RegularExpressions;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Types;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	/// <summary>
	/// WriteTypedObject and AddExtraVariableProperties are called unqualified and are not declared
	/// here, so they come from the base helper chain.
	/// </summary>
	internal class DataProviderSpecFileHelper : DataSerializationHelper
	{
		/// <summary>
		/// In-memory form of one spec. Columns come from the members of the root level's structure,
		/// and Variables come from SdtSpec/Variables.
		/// </summary>
		private class TableDefinition
		{
			public string Name;
			public string TransactionName;
			public string LevelName;
			public bool IsCollection;
			public bool OnlyDefinition;
			public List<ColumnDefinition> Columns = new List<ColumnDefinition>();
			public List<ColumnDefinition> Variables = new List<ColumnDefinition>();
		}

		/// <summary>
		/// Chooses which lists LoadDefinitionFromFile fills; All fills both Columns and Variables.
		/// </summary>
		private enum TableDefinitionSection
		{
			Columns,
			Variables,
			All
		}

		/// <summary>
		/// Attribute names written on the generated data element by GenerateMetadataXml.
		/// </summary>
		public const string DATA_PROVIDER_ATTRIBUTE = "DataProvider";
		public const string DATA_BC_ATTRIBUTE = "bc";
		public const string DATA_LEVEL_ATTRIBUTE = "level";

		#region Cached/not cached validation

		/// <summary>
		/// For example, model id 7 and a qualified path name A gives
		/// &lt;UserDirectory&gt;\MDL007\SDTs\A.xml, because the id is padded to three digits.
		/// </summary>
		private static string GetSpecListFileName(KBModel model, KBObject kbObj)
		{
			string dirName = Path.Combine(kbObj.KB.UserDirectory, string.Format("MDL{0:000}\\SDTs", model.Id));
			return Path.Combine(dirName, KBObjectHelper.QualifiedNameForPath(kbObj) + ".xml");
		}

		/// <summary>
		/// Returns null when the spec file does not exist, so callers can tell an absent list from
		/// an empty one. Names come from regex matches on raw text rather than an XML parse;
		/// because .* does not match newlines, each tag pair must sit on one line.
		/// </summary>
		public static HashSet<string> GetValidList(KBModel model, KBObject kbObj)
		{
			string specFile = GetSpecListFileName(model, kbObj);

			if (!File.Exists(specFile))
				return null;

			HashSet<string> validList = new HashSet<string>();
			string content = File.ReadAllText(specFile);
			Regex dpRegex = new Regex(@"<DataProvider>(.*)</DataProvider>");

			foreach (Match m in dpRegex.Matches(content))
			{
				string name = KBObjectHelper.GetQualifiedNameFromProlog(m.Groups[1].Value).ToString();
				if (!validList.Contains(name))
					validList.Add(name);
			}

			return validList;
		}

		/// <summary>
		/// Uses the same directory layout as GetSpecListFileName but builds the file name from a
		/// provider name string. Returns null if the file is absent; otherwise it loads the file as
		/// UTF-8 XML.
		/// </summary>
		public static XmlDocument GetDataXml(KBModel model, string dataProviderName)
		{
			// Get the location of the DataProvider descriptor file.
			string dirName = Path.Combine(model.KB.UserDirectory, string.Format("MDL{0:000}\\SDTs", model.Id));
			string specFile = Path.Combine(dirName, KBObjectHelper.QualifiedNameForPath(dataProviderName) + ".xml");

			if (!File.Exists(specFile))
			{
				return null;
			}

			using (StreamReader sr = new StreamReader(specFile, Encoding.UTF8))
			{
				XmlDocument structDoc = new XmlDocument();
				structDoc.Load(sr);
				return structDoc;
			}
		}
		#endregion

		/// <summary>
		/// When the root Level has a datatype, its members live on the Level whose id equals that
		/// datatype text. A missing target level counts as empty here, whereas
		/// LoadDefinitionFromFile throws in the same case.
		/// </summary>
		private static bool IsEmptyStructure(XmlDocument doc)
		{
			XmlNode currentLevel = doc.SelectSingleNode("SdtSpec/Level");
			XmlNode levelWithMembers = currentLevel;
			if (currentLevel.SelectSingleNode("datatype") != null)
			{
				string structureName = currentLevel.SelectSingleNode("datatype").InnerText;
				levelWithMembers = doc.SelectSingleNode(string.Format("SdtSpec/Level[id='{0}']", structureName));
				if (levelWithMembers == null)
				{
					// structure seems to be empty...
					return true;
				}
			}

			return levelWithMembers.SelectNodes("members/member").Count <= 0;
		}

		/// <summary>
		/// The Variables section alone skips the structure analysis entirely, so the key is not
		/// parsed and TransactionName, LevelName and the flags keep their defaults.
		/// </summary>
		private static TableDefinition LoadDefinitionFromFile(VariablesPart varPart, string dpName, XmlDocument doc, TableDefinitionSection sectionToLoad)
		{
			TableDefinition table = new TableDefinition();
			table.Name = dpName;

			if (sectionToLoad != TableDefinitionSection.Variables)
			{
				// Analyze structure
				XmlNode currentLevel = doc.SelectSingleNode("SdtSpec/Level");
				XmlNode key = currentLevel.SelectSingleNode("key");
				XmlNode levelWithMembers = currentLevel;
				if (currentLevel.SelectSingleNode("datatype") != null)
				{
					string structureName = currentLevel.SelectSingleNode("datatype").InnerText;
					levelWithMembers = doc.SelectSingleNode(string.Format("SdtSpec/Level[id='{0}']", structureName));
					if (levelWithMembers == null)
					{
						throw new ArgumentException(Messages.FormatDPSpecUnknownDatatype(dpName, structureName));
					}
				}

				string bestTrnName;
				string bestTrnLvlName;
				// Key ids mark which attribute members are keys; the out values name the
				// transaction and level that best match the structure.
				List<int> idList = ParseKey(varPart.Model, key, out bestTrnName, out bestTrnLvlName);
				table.TransactionName = bestTrnName;
				table.LevelName = bestTrnLvlName;

				XmlNode collection = currentLevel.SelectSingleNode("collection");
				// Any text other than exactly False sets the flag, and a missing element leaves it
				// false. The onlydefinition check below works the same way.
				if (collection != null && collection.InnerText != "False")
					table.IsCollection = true;

				XmlNode dataProviderOnlyDef = doc.SelectSingleNode("SdtSpec/onlydefinition");
				if (dataProviderOnlyDef != null && dataProviderOnlyDef.InnerText != "False")
                    table.OnlyDefinition = true;

				foreach (XmlNode member in levelWithMembers.SelectNodes("members/member"))
				{
					ColumnDefinition column = new ColumnDefinition();
					column.Name = ElementValue(member, "camelname");
					ParseMemberType(varPart.Model, ElementValue(member, "type"), column);
					// Passing false makes a missing or empty attributeid return an empty string,
					// which marks the member as a variable instead of throwing.
					string attrId = ElementValue(member, "attributeid", false);
					if (string.IsNullOrEmpty(attrId))
					{
						Variable v = varPart.GetVariable(column.Name);
						if (v != null)
						{
							if (v.DomainBasedOn != null)
								column.TypeBasedOn = v.DomainBasedOn;
							// This is checked after the domain, so a variable based on both an
							// attribute and a domain ends up typed by the attribute.
							if (v.AttributeBasedOn != null)
								column.TypeBasedOn = v.AttributeBasedOn;
						}
					}
					else
					{
						column.IsAttribute = true;
						// int.Parse throws on a non-numeric attribute id, and that aborts loading
						// the whole definition.
						column.IsKey = idList.Contains(int.Parse(attrId));
					}
					table.Columns.Add(column);
				}
			}

			if (sectionToLoad != TableDefinitionSection.Columns)
			{
				// Gets Variables
				foreach (XmlNode member in doc.SelectNodes("SdtSpec/Variables/Variable"))
				{
					ColumnDefinition column = new ColumnDefinition();
					column.Name = ElementValue(member, "name");
					ParseMemberType(varPart.Model, ElementValue(member, "type"), column);
					table.Variables.Add(column);
				}
			}

			return table;
		}

		private static string ElementValue(XmlNode node, string member)
		{
			return ElementValue(node, member, true);
		}

		/// <summary>
		/// Empty inner text is treated the same as a missing element. When errorIfMissing is set,
		/// the exception message includes the parent node's XML.
		/// </summary>
		private static string ElementValue(XmlNode node, string member, bool errorIfMissing)
		{
			if (node == null)
				throw new ArgumentNullException("node");

			XmlNode memberNode = node.SelectSingleNode(member);
			if (memberNode != null && !string.IsNullOrEmpty(memberNode.InnerText))
				return memberNode.InnerText;
			if (errorIfMissing)
				throw new ArgumentException(Messages.FormatDPSpecMemberNotFound(member, node.OuterXml));
			return string.Empty;
		}

		/// <summary>
		/// The key is parsed only when its trimmed text is wrapped in brackets. The leading item is
		/// dropped, the first bracketed group that follows supplies the id list, and the bracketed
		/// group after that holds a transaction id, a level id and a name.
		/// </summary>
		private static List<int> ParseKey(KBModel model, XmlNode keyNode, out string bestTrnName, out string bestTrnLvlName)
		{
			bestTrnName = "";
			bestTrnLvlName = "";
			List<int> idList = new List<int>();
			if (keyNode == null || string.IsNullOrEmpty(keyNode.InnerText))
				return idList;

			string keyStr = keyNode.InnerText;
			try
			{
				keyStr = keyStr.Trim();
				if (keyStr.StartsWith("[") && keyStr.EndsWith("]"))
				{
					keyStr = keyStr.Substring(1, keyStr.Length - 2).Trim();
					keyStr = keyStr.Substring(keyStr.IndexOf(',') + 1);
					int idsEnd = keyStr.IndexOf(']');
					// The id text is cut by offsets relative to the first closing bracket, so the
					// result depends on the exact spacing of the key text.
					string idsText = keyStr.Substring(1, idsEnd - 2);
					string bestStrcInfo = keyStr.Substring(idsEnd + 2).Trim().TrimStart('[');
					string bestStrcInfoBody = bestStrcInfo.TrimEnd(']');
					// Analyze list of numbers
					if (!string.IsNullOrEmpty(idsText))
					{
						string[] strList = idsText.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
						IEnumerable<int> idListText = strList.Select((string s) => { return s.Trim(); }).Select((string s) => { return int.Parse(s); });
						idList.AddRange(idListText);
					}

					// Analyze structure id and name for description
					if (!string.IsNullOrEmpty(bestStrcInfoBody))
					{
						string[] tokens = bestStrcInfoBody.Split(new char[] { ',' });
						int trnId = int.Parse(tokens[0]);
						int lvlId = int.Parse(tokens[1]);
						bestTrnName = tokens[2].Trim();

						// Strips surrounding single quotes, so 'Customer' becomes Customer.
						if (bestTrnName.StartsWith("'"))
							bestTrnName = bestTrnName.Substring(1, bestTrnName.Length - 2);
						// The level name is set only if the transaction exists and one of its
						// levels has the given level id; otherwise it stays empty.
						Transaction trn = Transaction.Get(model, trnId);
						if (trn != null)
						{
							foreach (TransactionLevel lvl in trn.Structure.GetLevels())
							{
								if (lvl.Id == lvlId)
								{
									bestTrnLvlName = lvl.Name;
									break;
								}
							}
						}
					}
				}

				// Distinct drops repeated ids.
				return idList.Distinct().ToList();
			}
			catch (Exception)
			{
				return new List<int>();
			}
		}

		/// <summary>
		/// Two spec type forms are accepted. For example, [3, 10, 2] sets Type to (eDBType)3,
		/// Length to 10 and Decimals to 2. A form such as [[...], 0, 0] resolves the inner
		/// bracketed text as a structure type. Text matching neither form leaves the column
		/// untouched.
		/// </summary>
		private static void ParseMemberType(KBModel model, string specType, ColumnDefinition column)
		{
			Match typeMatch = Regex.Match(specType, @"^\[\s*(?<type>(\d+)),\s*(?<length>(\d+))\s*,\s*(?<decimals>(\d+))\s*\]$");
			int type;
			if (typeMatch.Success && typeMatch.Groups["type"].Success && int.TryParse(typeMatch.Groups["type"].Value, out type))
			{
				column.Type = (eDBType)type;
				if (typeMatch.Groups["length"].Success)
					int.TryParse(typeMatch.Groups["length"].Value, out column.Length);
				if (typeMatch.Groups["decimals"].Success)
					int.TryParse(typeMatch.Groups["decimals"].Value, out column.Decimals);
				column.CalculateInternalType();
			}
			else
			{
				typeMatch = Regex.Match(specType, @"^\[\s*(?<type>(\[.*\])),\s*0\s*,\s*0\s*\]$");
				if (typeMatch.Success && typeMatch.Groups["type"].Success)
				{
					column.TypeDefinition = StructureInfoProvider.GetTypeFromProlog(model, typeMatch.Groups["type"].Value);
					// If the structure type cannot be resolved, Type and the internal type are not
					// set.
					if (column.TypeDefinition != null)
					{
						column.Type = column.TypeDefinition.DataType;
						column.CalculateInternalType();
					}
				}
			}
		}

		/// <summary>
		/// The caller owns usedVariables and usedAttributes, which must be non-null; every column
		/// name written here is added to one of them.
		/// </summary>
		public static XmlElement GenerateMetadataXml(VariablesPart varPart, XmlDocument dpDocument, XmlDocument xmlDocument, string dataProviderName, bool includeBC,
			HashSet<string> usedVariables, HashSet<string> usedAttributes)
		{
			TableDefinition table = LoadDefinitionFromFile(varPart, dataProviderName, dpDocument, TableDefinitionSection.Columns);
			XmlElement dataElement = xmlDocument.CreateElement("data");
			// The hash summarizes the column layout; see TableHash.
			dataElement.SetAttribute("hash", TableHash(table).ToString());
			dataElement.SetAttribute(DATA_PROVIDER_ATTRIBUTE, dataProviderName);
			if (includeBC)
			{
				if (!string.IsNullOrEmpty(table.TransactionName))
					dataElement.SetAttribute(DATA_BC_ATTRIBUTE, table.TransactionName.Replace('\\', '.'));
				if (!string.IsNullOrEmpty(table.LevelName))
					dataElement.SetAttribute(DATA_LEVEL_ATTRIBUTE, table.LevelName);
			}

			dataElement.SetAttribute("isCollection", table.IsCollection.ToString());

			if (table.OnlyDefinition)
				dataElement.SetAttribute("onlyDefinition", table.OnlyDefinition.ToString());

			foreach (ColumnDefinition column in table.Columns)
			{
				// Attribute members become attribute elements that reference the attribute by
				// name; other members become variable elements carrying their full type.
				XmlElement columnElement = xmlDocument.CreateElement(column.IsAttribute ? "attribute" : "variable");
				dataElement.AppendChild(columnElement);

				if (column.IsAttribute)
				{
					columnElement.SetAttribute("attribute", ObjClass.Attribute + "-" + column.Name);
					columnElement.SetAttribute("isKey", column.IsKey.ToString());
					if (!usedAttributes.Contains(column.Name)) usedAttributes.Add(column.Name);
				}
				else
				{
					WriteTypedObject(varPart.Model, columnElement, column);
					Variable v = varPart.GetVariable(column.Name);
					if (v != null)
						AddExtraVariableProperties(columnElement, v);
					if (!usedVariables.Contains(column.Name)) usedVariables.Add(column.Name);
				}
				// The internal type is written only when CalculateInternalType resolved it.
				if (column.InternalType != SQLiteType.Unknown)
					columnElement.SetAttribute("internalType", ((int)column.InternalType).ToString());
			}
			return dataElement;
		}

		/// <summary>
		/// Starts from the hash of the table name and XORs in a string hash per column. For column
		/// 0 named Id, the string is "0Id" followed by the internal type and key flag. Including
		/// the index means swapping two columns changes the result, even though XOR itself ignores
		/// order.
		/// </summary>
		private static int TableHash(TableDefinition table)
		{
			int hash = table.Name.GetHashCode();
			for (int i = 0; i < table.Columns.Count; i++)
			{
				ColumnDefinition col = table.Columns[i];
				hash = hash ^ (i + col.Name + col.InternalType + col.IsKey).GetHashCode();
			}
			return hash;
		}

		/// <summary>
		/// Variables are read from SdtSpec/Variables and written only if they are neither in
		/// definedVariables nor in usedVariables.
		/// </summary>
		public static void AppendVariablesXml(VariablesPart varPart, XmlDocument dpDocument, XmlDocument xmlDocument, string dataProviderName,
			HashSet<string> usedVariables, HashSet<string> definedVariables, ref XmlElement varListXml)
		{
			// Write variables defined in the specification
			TableDefinition table = LoadDefinitionFromFile(varPart, dataProviderName, dpDocument, TableDefinitionSection.Variables);
			foreach (ColumnDefinition column in table.Variables)
			{
				if (definedVariables != null && definedVariables.Contains(column.Name))
					continue;

				if (usedVariables != null && usedVariables.Contains(column.Name))
					continue;

				// The variables element is created on first need and handed back through ref, so
				// it stays null when nothing is written and the caller decides where to attach it.
				if (varListXml == null)
					varListXml = xmlDocument.CreateElement("variables");
				XmlElement columnElement = xmlDocument.CreateElement("variable");
				varListXml.AppendChild(columnElement);

				WriteTypedObject(varPart.Model, columnElement, column);
				// Recording the name makes later calls with the same set skip it, so each variable
				// is written at most once.
				if (definedVariables != null)
					definedVariables.Add(column.Name);
			}
		}

		/// <summary>
		/// Only Prompt and FilterPrompt children are handled, and each pairs a tag name with the
		/// service node that follows it: AfterPrompt or AfterFilter. Other children are skipped
		/// before any element is created.
		/// </summary>
		public static void AppendRulesXml(XmlElement rules, XmlDocument doc, PatternInstanceElement panelElement, HashSet<string> usedVariables)
		{
			string tagName = "";
			string afterPromptNodeName = "";
			foreach (XmlNode node in doc.SelectNodes("SdtSpec/Prompts/*"))
			{
				if (node.Name == "Prompt")
				{
					tagName = "prompt";
					afterPromptNodeName = "AfterPrompt";
				}
				else if (node.Name == "FilterPrompt")
				{
					tagName = "filterPrompt";
					afterPromptNodeName = "AfterFilter";
				}
				else
					continue;

				XmlElement prompt = rules.OwnerDocument.CreateElement(tagName);
				rules.AppendChild(prompt);

				string promptName = ElementValue(node, "PromptName");
				KBObject kbObj = panelElement.Instance.Model.Objects.GetByName("Objects", null, promptName).FirstOrDefault();
				// When no object has the prompt name, the call is written as the bare name;
				// otherwise it is written as type-name.
				prompt.SetAttribute("call", kbObj == null ? promptName : kbObj.Type + "-" + kbObj.Name);

				// Parameters whose Type is Extra are left out of the prompt's parameter list.
				AddParameterList(prompt, node.SelectNodes("Parameter[Type != 'Extra']/Attribute"), "parameters", panelElement.Instance.Model, usedVariables);

				AddAfterPromptService(doc, afterPromptNodeName, prompt, promptName, panelElement, usedVariables);
			}
		}

		/// <summary>
		/// Reads the parameters already appended to the prompt, so it must run after the prompt's
		/// parameter list is built.
		/// </summary>
		public static void AddAfterPromptService(XmlDocument doc, string afterPromptNodeName, XmlElement prompt, string promptName, PatternInstanceElement panelElement, HashSet<string> usedVariables)
		{
			HashSet<string> promptParameterList = new HashSet<string>();
			foreach (XmlElement parameter in prompt.SelectNodes(string.Format("{0}/{1}", "parameters", "parameter")))
			{
				string attrName = parameter.GetAttribute("value");
				// Names are lower-cased so the later comparison ignores case.
				if (!promptParameterList.Contains(attrName.ToLower()))
					promptParameterList.Add(attrName.ToLower());
			}

			// Picks the first matching after-prompt service whose inputs are all among the
			// prompt's parameters. A service with no inputs qualifies at once.
			foreach (XmlNode afterPrompt in doc.SelectNodes(string.Format("SdtSpec/Services/{0}[PromptName = '{1}']", afterPromptNodeName, promptName)))
			{
				bool dependsOnlyOnPromptAtt = true;
				foreach (XmlNode inputAtt in afterPrompt.SelectNodes("Inputs/Attribute"))
				{
					string attrName = ElementValue(inputAtt, "AttriName");
					if (!promptParameterList.Contains(attrName.ToLower()))
					{
						dependsOnlyOnPromptAtt = false;
						break;
					}
				}

				if (dependsOnlyOnPromptAtt)
				{
					XmlElement afterService = prompt.OwnerDocument.CreateElement("afterService");
					prompt.AppendChild(afterService);
					string afterPromptName = ElementValue(afterPrompt, "AfterPromptName");
					afterService.SetAttribute("service", ObjectNames.ControlServices(panelElement, afterPromptName));

					AddParameterList(afterService, afterPrompt.SelectNodes("Inputs/Attribute"), "inputs", panelElement.Instance.Model, usedVariables);

					AddParameterList(afterService, afterPrompt.SelectNodes("Outputs/Attribute"), "outputs", panelElement.Instance.Model, usedVariables);
					// Stops after the first qualifying service, so a prompt gets at most one
					// afterService element.
					break;
				}
			}
		}

		/// <summary>
		/// The container element is created only when the first attribute node arrives, so an empty
		/// node list adds nothing to the parent.
		/// </summary>
		private static void AddParameterList(XmlElement parentNode, XmlNodeList attributesNodes, string parametersNodeName, KBModel model, HashSet<string> usedVariables)
		{
			XmlElement parameters = null;
			foreach (XmlNode attribute in attributesNodes)
			{
				if (parameters == null)
				{
					parameters = parentNode.OwnerDocument.CreateElement(parametersNodeName);
					parentNode.AppendChild(parameters);
				}

				string attrName = ElementValue(attribute, "AttriName");

				XmlElement parameter = parentNode.OwnerDocument.CreateElement("parameter");
				parameters.AppendChild(parameter);
				// Each name is normalized through ActionSerializationHelper with the model and
				// usedVariables before being written as the parameter value.
				parameter.SetAttribute("value", ActionSerializationHelper.NormalizeParameterName(attrName, model, usedVariables));
			}
		}
	}
}
