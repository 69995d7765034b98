using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Language.Parser;

using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using System;
using CaldaTro.Common.CustomTypes;
#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
using Jalnora.Patterns.WorkWithDevices.Objects;
#endif
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using System.Text.RegularExpressions;
#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
using Jalnora.Patterns.WorkWithDevices.Helpers;
#endif
using Jalnora.Common.Helpers.Guids;

namespace Jalnora.Aldanix.Common.Helpers
{
	public static class KBObjectHelper
	{
		/// <summary>
		/// Splits "Object.Level.Panel": the greedy first group takes every leading dotted segment,
		/// so the last two segments form the panel name. For "A.B.Level1.Detail", ObjName is "A.B"
		/// and subcomp is "Level1.Detail".
		/// </summary>
		private static readonly Regex s_WWDeviceRegex = new Regex(@"(?<ObjName>([\.\w]+))\.(?<subcomp>([^\.]+\.[^\.]+))", RegexOptions.IgnoreCase);

		public static bool IsWorkflowMapeableType(eDBType type)
		{
			return type == eDBType.BOOLEAN
				|| type == eDBType.CHARACTER
				|| type == eDBType.DATE
				|| type == eDBType.DATETIME
				|| type == eDBType.NUMERIC
				|| type == eDBType.VARCHAR;				
		}

		public static bool IsWorkflowMapeableParameter(Parameter parameter)
		{
			ITypedObject typedObject = parameter.Object;
			if (typedObject == null)
				return false;
			return IsWorkflowMapeableType(typedObject.Type);
		}

		public static IEnumerable<Parameter> GetWorkflowParameters(ICallableObject callable)
		{
#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
			if (callable is SDPanel)	// WW Devices
			{
				foreach (Parameter param in GetWWDevicesWorkflowMapeableParameters(((SDPanel)callable).PatternPart.PanelElement))
					yield return param;
			}	
			else															// Procedure/BP/Trn
#endif
			{
				// A Callable or Procedure signature wins over the transaction key fallback, so a
				// transaction that declares one is mapped through its parameters instead of its
				// primary key.
				Signature signature = GetWorflowSignature(callable);
				if (signature != null)
				{
					foreach (Parameter parameter in signature.Parameters)
						if (IsWorkflowMapeableParameter(parameter))
							yield return parameter;
				}
				else if (callable is Transaction)
				{
					Transaction transaction = (Transaction)callable;
					// Without a signature, every primary key attribute of the root level becomes
					// an input parameter, regardless of its type.
					foreach (TransactionAttribute key in transaction.Structure.Root.PrimaryKey)
						yield return new Parameter(key.Attribute, true, RuleDefinition.ParameterAccess.Input);
				}
			}
		}

		public static IEnumerable<Parameter> GetWorkflowParameters(BusinessProcessDiagramObject diagram)
		{
			foreach (RelevantData relData in diagram.RelevantDataPart.GetParameters())
			{
				RuleDefinition.ParameterAccess access = RuleDefinition.ParameterAccess.Unknown;
				// Any access value other than "in" or "out", including null, leaves the access
				// Unknown.
				if (relData.GetPropertyValue<string>("PWFAttParamAccess") == "in")
					access = RuleDefinition.ParameterAccess.Input;
				else if (relData.GetPropertyValue<string>("PWFAttParamAccess") == "out")
                    access = RuleDefinition.ParameterAccess.Output;
				
				yield return new Parameter(relData, false, access);
			}
		}		

#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
		public static IEnumerable<Parameter> GetWWDevicesWorkflowMapeableParameters(this PatternInstanceElement panel)
		{
			VariablesPart variablesPart = WorkWithDevicesSources.GetVariablesPartForPanel(panel);
			string rules = panel.Attributes.GetPropertyValue<string>("rules");
			if (!string.IsNullOrEmpty(rules))
			{
				ParserInfo parserInfo = WorkWithDevicesSources.GetParserInfoForElement(panel, ParserType.GeneXus);
				List<RuleDefinition> rulesList = new List<RuleDefinition>();
				if (SourceHelper.LoadSignature(parserInfo, rules, false, rulesList))
				{
					foreach (RuleDefinition def in rulesList)
					{
						foreach (RuleDefinition.ParameterDefinition defParam in def.GetParameters())
						{
							// Non-mappable types are skipped before any object is resolved.
							if (!IsWorkflowMapeableType((eDBType)defParam.Type.DataType))
								continue;

							ITypedObject obj = null;						
							if(defParam.IsVar)
							{
								obj = variablesPart.GetVariable(defParam.Name);
								// A rule parameter naming an undeclared variable still gets a
								// Variable built from the rule's type, length and sign.
								if (obj == null)
									obj = new Variable(defParam.Name, variablesPart) { Type = (eDBType)defParam.Type.DataType, Length = defParam.Length, Signed = defParam.Signed };
							}
                            else if (defParam.ObjectKey != null)
							{
                                obj = panel.Instance.Model.Objects.Get(defParam.ObjectKey) as ITypedObject;
							}
							else if (defParam.BasedOnDomain != 0)
							{
								obj = Domain.Get(panel.Instance.Model, defParam.BasedOnDomain);
							}
							
							// Parameters that resolve to no object are still yielded with a null
							// object; only those that resolve to an attribute are flagged as such.
							yield return new Parameter(obj, (obj != null && obj is CaldaTro.Common.Objects.Attribute), defParam.AccessType);
						}
					}
				}
			}
		}

		public static IEnumerable<Parameter> GetWWDevicesWorkflowMapeableParameters(PatternInstance instance, string panelName)
		{
			PatternInstanceElement panel = instance.GetWWDevicesPanel(panelName);
			if (panel != null)
			{
				foreach (Parameter param in KBObjectHelper.GetWWDevicesWorkflowMapeableParameters(panel))
					yield return param;
			}		
		}
#endif

		public static IEnumerable<string> GetWWDevicesLevelsNames(this PatternInstance instance)
		{
			foreach (PatternInstanceElement level in instance.GetWWDevicesLevels())
				yield return level.Attributes.GetPropertyValue<string>("name");
		}

		public static IEnumerable<PatternInstanceElement> GetWWDevicesLevels(this PatternInstance instance)
		{
			// Null or non WorkWithDevices instances yield an empty sequence instead of failing.
			if (instance == null || instance.Type != ObjClass.WorkWithDevices)
				yield break;

			PatternInstancePart patternPart = instance.PatternPart;
			PatternInstanceElement root = patternPart.RootElement;
			if(root == null)
				yield break;

			foreach (PatternInstanceElement level in root.Children.Where(level => level.Type == "Level"))
				yield return level;

		}

		public static PatternInstanceElement GetWWDevicesLevel(this PatternInstance instance, string name)
		{
			// A level without a "name" attribute makes this comparison throw.
			return instance.GetWWDevicesLevels().FirstOrDefault(l => l.Attributes.GetPropertyValue<string>("name").Equals(name, StringComparison.InvariantCultureIgnoreCase));
		}

		public static IEnumerable<PatternInstanceElement> GetWWDevicesLevelPanels(this PatternInstanceElement level)
		{
			foreach (PatternInstanceElement panel in level.Children)
			{
				// Only List and Detail children count as panels; other child types are ignored.
				if (panel.Type == "List" || panel.Type == "Detail")
					yield return panel;
			}
		}

		public static PatternInstanceElement GetWWDevicesPanelOrDefault(KBModel model, string fullName)
		{
			Match match = s_WWDeviceRegex.Match(fullName);
			if (match.Success)
			{
				// Name resolution failures are swallowed so that an unresolvable name yields null
				// rather than an exception.
				try
				{
					PatternInstance wwDevices = KBObject.ResolveName(model.RootModule, ObjClass.WorkWithDevices, match.Groups[1].Value) as PatternInstance;
					if (wwDevices != null)
						return wwDevices.GetWWDevicesPanelOrDefault(match.Groups[2].Value);
				}
				catch { }
			}
			else
			{
				try
				{
					PatternInstance wwDevices = KBObject.ResolveName(model.RootModule, ObjClass.WorkWithDevices, fullName) as PatternInstance;
					if (wwDevices != null)
						return wwDevices.GetDefaultWWDevicesPanel();
				}
				catch { }
			}

			return null;
		}

		public static string GetWWDevicesPanelName(this PatternInstanceElement panel)
		{
			// Inverse of the lookup in GetWWDevicesPanel: produces "LevelName.PanelType", so the
			// parent must be a level carrying a "name" attribute.
			return panel.Parent.Attributes.GetPropertyValue<string>("name") + "." + panel.Type;
		}

		public static PatternInstanceElement GetWWDevicesPanel(this PatternInstance instance, string name)
		{
			if (instance == null || instance.Type != ObjClass.WorkWithDevices)
				return null;

			PatternInstancePart patternPart = instance.PatternPart;
			PatternInstanceElement root = patternPart.RootElement;
			if (root != null)
			{
				// Only the first two segments are used; a name with no dot matches nothing and
				// returns null.
				string[] split = name.Split(new char[] { '.' });
				if (split.Length > 1)
				{
					foreach (PatternInstanceElement level in root.Children)
						if (level.Type == "Level" && level.Attributes.GetPropertyValue<string>("name").Equals(split[0], StringComparison.InvariantCultureIgnoreCase))
							foreach (PatternInstanceElement panel in level.Children)
								if (panel.Type.Equals(split[1], StringComparison.InvariantCultureIgnoreCase))
									return panel;
				}
			}

			return null;
		}

		public static System.Guid GetWWDevicesPanelGuid(this PatternInstanceElement panel)
		{
			// The panel guid is derived from the level id and the panel type, so it stays stable
			// as long as neither changes; an "id" that is not a guid string throws here.
			System.Guid parentId = new System.Guid(panel.Parent.Attributes.GetPropertyValue<string>("id"));
			return GuidHelper.Create(parentId, panel.Type, false);
		}

		public static PatternInstanceElement GetWWDevicesPanelOrDefault(this PatternInstance instance, string name)
		{
			PatternInstanceElement panel = instance.GetWWDevicesPanel(name);
			if (panel != null)
				return panel;

			return instance.GetDefaultWWDevicesPanel();
		}

		public static PatternInstanceElement GetDefaultWWDevicesPanel(this PatternInstance instance)
		{
			PatternInstanceElement panel = null;
			foreach (PatternInstanceElement level in instance.GetWWDevicesLevels())
			{
				// Takes the first panel of the first level that has one, but prefers that level's
				// Detail: a List is kept only until a Detail is found. With children List, Detail
				// the result is Detail; with only List it is List.
				foreach (PatternInstanceElement p in level.Children.Where(c => c.Type == "List" || c.Type == "Detail"))
				{
					panel = p;
					if (panel.Type == "Detail")
						break;
				}
				// Stops at the first level that yielded any panel; later levels are never
				// examined.
				if (panel != null)
					break;
			}
			return panel;			
		}

		private static Signature GetWorflowSignature(ICallableObject callable)
		{
			return callable.GetSignatures().FirstOrDefault(s => (s.Data.Environment == ParserEnvironments.Callable) || (s.Data.Environment == ParserEnvironments.Procedure));
		}
	}
}
