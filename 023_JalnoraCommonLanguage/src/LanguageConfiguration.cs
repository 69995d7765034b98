/*
 * Builds an in-memory table of rule and function definitions that are read from psx XML files in
 * the definitions folder, and answers lookups against it. Each table entry is keyed by object
 * class, part and a content-type Guid that separates rules from functions. Each entry maps a
 * lowercased name to an OverloadMethodInfo that gathers every definition of that name found in one
 * file. The constructor fills the table once, rules first and then functions, logging failures
 * instead of throwing. Lookups by name fall back to a class-less and part-less key when the
 * specific key is absent. The class also maps parts to syntax-colouring files and offers static
 * helpers that build the paths of the type-definition files.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Datatypes;
using System.Collections.Generic;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.Datatypes;
using System.Diagnostics;
using Jalnora.Common.Language.Datatypes.Serialization;
using Jalnora.Common.Helpers.Cache;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Datatypes.External;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;



namespace Jalnora.Common.Language
{
	internal class LanguageConfiguration : ILanguageConfiguration
	{ 
		/// <summary>
		/// Used only as the third component of DefinitionKey, so rules and functions with the same
		/// class and part occupy separate entries of one table.
		/// </summary>
		private static readonly Guid RuleType = new Guid("{C44EDB31-8BC5-41fc-B1F1-42E648C4C4A7}");
		private static readonly Guid FunctionType = new Guid("{82A6C8A7-E546-43a0-9557-BC067B9F7535}");
		private const string GeneXusTypes = "gxtypes.xml";
		private const string VallevanTypes = "DK.Types.xml";
		public const string ControlsTypes = "ControlsPEMs.xml";

		private readonly KBModel m_Model;
		/// <summary>
		/// The same inner dictionary instance is often registered under several keys, so a change
		/// made through one key is seen through all of them.
		/// </summary>
		private readonly Dictionary<DefinitionKey, Dictionary<string, OverloadMethodInfo>> m_Rules = new Dictionary<DefinitionKey, Dictionary<string, OverloadMethodInfo>>();
				
		public LanguageConfiguration(KBModel model) 
		{
			m_Model = model;
			// The table is complete before the constructor returns, so every lookup method can
			// read it without further setup.
			this.Initialize();
		}

		private Dictionary<DefinitionKey, Dictionary<string, OverloadMethodInfo>> Rules
		{
			get { return m_Rules; }
		}

		public string GetSyntaxColorFile(Guid objectClass, Guid partGuid)
		{
			// The checks run in order and the first match wins; for example, a Rules part on an SD
			// object class skips this branch and reaches rulesSD.xml further down.
			if (partGuid == PartType.Rules && !KBObjectHelper.IsSDObject(objectClass))
			{
				return @"Definitions\rules.xml";
			}

			if (partGuid == PartType.Events && !KBObjectHelper.IsSDObject(objectClass))
			{
				return @"Definitions\events.xml";
			}

			if (partGuid == PartType.Conditions && !KBObjectHelper.IsSDObject(objectClass))
			{
				return @"Definitions\conditions.xml";
			}

			// Procedure and DataProviderSource parts map to their files whatever the object class
			// is.
			if (partGuid == PartType.Procedure)
			{
				return @"Definitions\procedures.xml";
			}

			if (partGuid == PartType.DataProviderSource)
			{
				return @"Definitions\dataprovider.xml";
			}

			// The literal part Guid here, like the one further down, selects the SD file
			// regardless of object class.
			if (partGuid == new Guid("1B0A32A3-DE6D-4be1-A4DD-1B85D3741534") || (partGuid == PartType.Rules && KBObjectHelper.IsSDObject(objectClass)))
			{
				return @"Definitions\rulesSD.xml";
			}

			if (partGuid == PartType.Events && KBObjectHelper.IsSDObject(objectClass))
			{
				return @"Definitions\eventsSD.xml";
			}

			if (partGuid == new Guid("163F0D8B-D8AC-4db4-8DD4-DE8979F2B5B9") || (partGuid == PartType.Conditions && KBObjectHelper.IsSDObject(objectClass)))
			{
				return @"Definitions\conditionsSD.xml";
			}

			return null;
		}

		public IOverloadMethodInfo GetRule(Guid objectClass, string ruleName)
		{
			// Rules are always looked up under the Rules part; only functions take the part from
			// the caller.
			return this.GetRuleDefinition(objectClass, PartType.Rules, ruleName, RuleType);
		}

		public IEnumerable<IOverloadMethodInfo> GetRules(Guid objectClass)
		{
			DefinitionKey key = new DefinitionKey(objectClass, PartType.Rules, RuleType);
			return this.GetRules(key);
		}

		public IOverloadMethodInfo GetFunction(Guid objectClass, Guid part, string functionName)
		{
			return this.GetRuleDefinition(objectClass, part, functionName, FunctionType);
		}

		public IEnumerable<IOverloadMethodInfo> GetFunctions(Guid objectClass, Guid objectPart)
		{
			DefinitionKey key = new DefinitionKey(objectClass, objectPart, FunctionType);
			return this.GetRules(key);
		}

		/// <summary>
		/// Unlike GetRuleDefinition, this has no fallback key: an unregistered key yields an empty
		/// sequence, and results come in dictionary enumeration order.
		/// </summary>
		public IEnumerable<IOverloadMethodInfo> GetRules(DefinitionKey key)
		{
			if (this.Rules.ContainsKey(key))
			{
				foreach (IOverloadMethodInfo method in this.Rules[key].Values)
				{
					yield return method;
				}
			}
		}

		public static string GetTypesFilename()
		{
			// The folder comes from PathHelper.DefinitionsPath, and LanguageManager.IsVallevan
			// chooses which of the two type files is named.
			if (LanguageManager.IsVallevan)
			{
				return System.IO.Path.Combine(PathHelper.DefinitionsPath, VallevanTypes);
			}
			else
			{
				return System.IO.Path.Combine(PathHelper.DefinitionsPath, GeneXusTypes);
			}
		}

		public static string GetControlsTypesFilename()
		{
			return System.IO.Path.Combine(PathHelper.DefinitionsPath, ControlsTypes);
		}

		private void Initialize()
		{
			// Dictionary.Add throws on an existing key, so the table has to be empty before the
			// loaders register their entries.
			if (this.Rules != null)
			{
				this.Rules.Clear();
			}

			//Rules	
			try
			{
				// An exception that escapes either loader, such as a malformed file or a repeated
				// key, stops all remaining loading, so the table keeps only the entries added
				// before it.
				LoadRules();
				LoadFunctions();
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(Messages.FormatSRC0003_ExceptionLoadingRulesDefinitions(e.Message), e);
			}
		}

		private void LoadFunctions()
		{
			// One variable is reused for every file; each load without the preserve flag first
			// resets it to null, so a missing file leaves it null and that file's keys are simply
			// not registered.
			Dictionary<string, OverloadMethodInfo> rulesDefinitions = null;

			//Transaction
			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Trn.Source.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				// Transaction and TransactionStyle share a single dictionary for their event
				// functions.
				this.Rules.Add(new DefinitionKey(ObjClass.Transaction, PartType.Events, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.TransactionStyle, PartType.Events, FunctionType), rulesDefinitions);
			}

			//Work Panel
			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Wrk.Source.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WorkPanel, PartType.Events, FunctionType), rulesDefinitions);
			}

			//Web Panel
			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Wbp.Source.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WebPanel, PartType.Events, FunctionType), rulesDefinitions);
			}

			// LanguageManager.IsVallevan chooses between two alternative files for transaction
			// rule functions, and the result is registered under the same keys either way.
			if (LanguageManager.IsVallevan)
				LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "DK.Trn.Rules.Functions.psx"), ref rulesDefinitions);
			else
				LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Trn.Rules.Functions.psx"), ref rulesDefinitions);

			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.Transaction, PartType.Rules, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.TransactionStyle, PartType.Rules, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Prc.Rules.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.Procedure, PartType.Rules, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.OfflineDatabase, PartType.Rules, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Wrk.Rules.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WorkPanel, PartType.Rules, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Wbp.Rules.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WebPanel, PartType.Rules, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Wrk.Conditions.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WorkPanel, PartType.Conditions, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Wbp.Conditions.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WebPanel, PartType.Conditions, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "SD.Conditions.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WorkWithDevices, PartType.Conditions, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.SDPanel, PartType.Conditions, FunctionType), rulesDefinitions);
			}
			
			if (LanguageManager.IsVallevan)
				LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "DK.Frm.Functions.psx"), ref rulesDefinitions);
			else
				LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Frm.Functions.psx"), ref rulesDefinitions);

			if (rulesDefinitions != null)
			{
				// Formula functions are registered with an empty object class, so only lookups
				// that pass Guid.Empty with the ExpressionFormula part find them.
				this.Rules.Add(new DefinitionKey(Guid.Empty, FormulaTypes.ExpressionFormula, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Prc.Source.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				// A single file's functions serve four keys across the Procedure and
				// OfflineDatabase classes.
				this.Rules.Add(new DefinitionKey(ObjClass.Procedure, PartType.Conditions, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.Procedure, PartType.Procedure, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.OfflineDatabase, PartType.Events, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.OfflineDatabase, PartType.Conditions, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "DPrv.Source.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.DataProvider, PartType.DataProviderSource, FunctionType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "SD.Source.Functions.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.Dashboard, PartType.Events, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.SDPanel, PartType.Events, FunctionType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.WorkWithDevices, PartType.Events, FunctionType), rulesDefinitions);
			}
			
			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Functions.PSX"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				// This entry is the target of the fallback in GetRuleDefinition; no matching entry
				// exists for RuleType, so rule lookups have no fallback set.
				this.Rules.Add(new DefinitionKey(Guid.Empty, Guid.Empty, FunctionType), rulesDefinitions);
			}
		}

		private void LoadRules()
		{
			Dictionary<string, OverloadMethodInfo> rulesDefinitions = null;

			if (LanguageManager.IsVallevan)
				LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "DK.Trn.Rules.psx"), ref rulesDefinitions);
			else
				LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Trn.Rules.psx"), ref rulesDefinitions);

			if (rulesDefinitions != null)
			{
				// TransactionStyle shares the transaction rule dictionary, in the same way as for
				// functions.
				this.Rules.Add(new DefinitionKey(ObjClass.Transaction, PartType.Rules, RuleType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.TransactionStyle, PartType.Rules, RuleType), rulesDefinitions);
			}

			// With preserve set, definitions from the same file are merged into the dictionary
			// already built, adding further overloads to names already present. This runs only
			// when nothing was loaded above; the new dictionary is then registered only for
			// Transaction, not TransactionStyle.
			if (LanguageManager.IsVallevan && rulesDefinitions == null)
			{
				bool preserveDefinitions = rulesDefinitions == null;
				LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "DK.Trn.Rules.psx"), ref rulesDefinitions, true);
				// When the file is missing, rulesDefinitions is still null here and nothing is
				// added.
				if(preserveDefinitions && rulesDefinitions != null)
					this.Rules.Add(new DefinitionKey(ObjClass.Transaction, PartType.Rules, RuleType), rulesDefinitions);
			}
 
			// The reset inside LoadRulesFromFile means the dictionary of the previous block is
			// never reused here.
			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Prc.Rules.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.Procedure, PartType.Rules, RuleType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "DPrv.Rules.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.DataProvider, PartType.Rules, RuleType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Wrk.Rules.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WorkPanel, PartType.Rules, RuleType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Wbp.Rules.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.WebPanel, PartType.Rules, RuleType), rulesDefinitions);
			}
			

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "SD.Rules.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				// SD panels and WorkWithDevices share one set of rules.
				this.Rules.Add(new DefinitionKey(ObjClass.SDPanel, PartType.Rules, RuleType), rulesDefinitions);
				this.Rules.Add(new DefinitionKey(ObjClass.WorkWithDevices, PartType.Rules, RuleType), rulesDefinitions);
			}

			LoadRulesFromFile(System.IO.Path.Combine(PathHelper.DefinitionsPath, "Sync.Rules.psx"), ref rulesDefinitions);
			if (rulesDefinitions != null)
			{
				this.Rules.Add(new DefinitionKey(ObjClass.OfflineDatabase, PartType.Rules, RuleType), rulesDefinitions);
			}
		}

		/// <summary>
		/// Names are matched case-insensitively by lowercasing them, which matches how
		/// LoadRulesFromFile stores them; a null name throws only when the key exists.
		/// </summary>
		private IOverloadMethodInfo GetRuleDefinition(Guid objectClass, Guid part, string ruleName, Guid contentType)
		{
			DefinitionKey key = new DefinitionKey(objectClass, part, contentType);

			if (Rules.ContainsKey(key))
			{
				// When the key is registered but the name is not, null is returned with no
				// fallback; for example, an unknown function name on WebPanel Events gives null,
				// not a general definition.
				if (Rules[key].ContainsKey(ruleName.ToLower()))
				{
					return Rules[key][ruleName.ToLower()];
				}
			}
			else if (objectClass != Guid.Empty || part != Guid.Empty)
			{
				// This recursion makes one more call at most, because with both Guids empty the
				// else-if condition is false.
				return GetRuleDefinition(Guid.Empty, Guid.Empty, ruleName, contentType);
			}
			return null;
		}

		
		/// <summary>
		/// This overload always discards any dictionary passed in, so each file produces a fresh
		/// one.
		/// </summary>
		private void LoadRulesFromFile(string fileName, ref Dictionary<string, OverloadMethodInfo> rulesDefinitions)
		{
			LoadRulesFromFile(fileName, ref rulesDefinitions, false);
		}

		private void LoadRulesFromFile(string fileName, ref Dictionary<string, OverloadMethodInfo> rulesDefinitions, bool preserveDefinitions)
		{
			if (!preserveDefinitions)
				rulesDefinitions = null;

			XmlDocument document = new XmlDocument();

			// A missing file is only traced; when not preserving, the caller then sees null and
			// registers nothing.
			if (!File.Exists(fileName))
			{
				Trace.WriteLine("Rules Definitions does not exist:" + fileName);
				return;
			}

			// Exceptions from loading or parsing the XML are not caught here and propagate to
			// Initialize.
			document.Load(fileName);

			foreach (MethodData elem in DeserializeRule(document))
			{
				try 
				{
					string key = elem.Name.ToLower();
					// Repeated names, whether within one file or merged into a preserved
					// dictionary, become extra overloads of the existing entry instead of
					// replacing it.
					if (rulesDefinitions != null && rulesDefinitions.ContainsKey(key))
					{
						OverloadMethodInfo method = rulesDefinitions[key];
						method.AddDefinition(elem);
					}
					else 
					{
						// The dictionary is created only when the first definition arrives, so a
						// file with no readable Rule elements leaves it null.
						if (rulesDefinitions == null)
							rulesDefinitions = new Dictionary<string, OverloadMethodInfo>();

						rulesDefinitions.Add(StringCache.Get(key), new OverloadMethodInfo(m_Model, elem));
					}
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);	
				}
			}
		}

		/// <summary>
		/// As an iterator, this parses each Rule element under the root Rules element lazily while
		/// LoadRulesFromFile enumerates it; elements that fail to deserialize or produce no
		/// MethodData are logged or dropped and never reach the caller.
		/// </summary>
		internal static IEnumerable<MethodData> DeserializeRule(XmlDocument document)
		{
			// One serializer is reused for every element of the document.
			XmlSerializer xs = new MethodDataSerializer();
			XmlNodeList rules = document.SelectNodes("Rules/Rule");

			foreach (XmlNode rule in rules)
			{
				MethodData data = null;
				try
				{
					XmlNodeReader reader = new XmlNodeReader(rule);

					data = xs.Deserialize(reader) as MethodData;
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);
				}

				if (data != null)
					yield return data;
			}
		}

	}
}
