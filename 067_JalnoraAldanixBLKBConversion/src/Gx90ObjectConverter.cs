using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.BL.KBConversion.Resources;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Aldanix.BL.KBConversion
{
	/// <summary>
	/// Converts one object in place: renames, rewrites its rules and events, retypes variables,
	/// then saves it.
	/// </summary>
	public static class Gx90ObjectConverter
	{
		public static bool Convert(Gx90WorkflowRuntimeObjectsSet wfObjectsSet, Gx90WapiInfo wapiInfo, KBObject app)
		{
			DateTime time = DateTime.Now;

			bool result = true;

			VariablesPart varsPart;
			RulesPart rulesPart;
			ISource srcPart;
			GetGxObjectParts(app, out varsPart, out rulesPart, out srcPart);

			// Objects without any variable of a workflow data type are left untouched and count as
			// success.
			if (HasWorkflow90Variables(wapiInfo, varsPart))
			{
				string description = app.GetType().Name;
				
				if (app.TypeDescriptor != null)
					description = app.TypeDescriptor.Description;
				
				CommonServices.Output.AddText(String.Format(Messages.ConvertingWorkflowObject, description, app.Name));

				try
				{
					VariablesHelper varsHelper = new VariablesHelper(varsPart);
					SourceCodeHelper rulesHelper = new SourceCodeHelper(rulesPart.Source);
					SourceCodeHelper srcHelper = new SourceCodeHelper(srcPart.Source);

					// Only the first signature is read; the cast fails for objects that are not
					// callable.
					IList<Parameter> parameters = GetParameters((ICallableObject)app);
					// Runs before the start-event code is added, so the new WorkflowContext
					// variable never collides with a user variable of that name.
					RenameStandardVariables(varsHelper, parameters, rulesHelper, srcHelper);

					if ((app is WebPanel) || (app is CaldaTro.Common.Objects.Transaction))
					{
						if (HasWorkflowSignature(parameters))
						{
							InitializeWorkflowVariablesAtStartEvent(varsHelper, parameters, srcHelper);

							// In order for the source code to be in the initial state, before the process variables are processed
							// and the procedures of web panels added, the process variables that are used in rules should not be
							// renamed to custom process variables
							ParmRuleReplacer parmRuleReplacer = new ParmRuleReplacer();
							parmRuleReplacer.SourceCodeHelper = rulesHelper;
							parmRuleReplacer.Replace();
						}
					}

					// The replacers all edit srcHelper in turn, so each one sees the text left by
					// the ones before it; reordering changes what the later regexes match.
					AppDataValueReplacer appDataReplacer = new AppDataValueReplacer();
					appDataReplacer.WapiInfo = wapiInfo;
					appDataReplacer.VarsHelper = varsHelper;
					appDataReplacer.SourceCodeHelper = srcHelper;
					appDataReplacer.Replace();

					MethodsReplacer methodsReplacer = new MethodsReplacer();
					methodsReplacer.WapiInfo = wapiInfo;
					methodsReplacer.VarsHelper = varsHelper;
					methodsReplacer.SourceCodeHelper = srcHelper;
					methodsReplacer.Replace();

					CollectionsAssignmentReplacer collectionAssinReplacer = new CollectionsAssignmentReplacer();
					collectionAssinReplacer.WapiInfo = wapiInfo;
					collectionAssinReplacer.VarsHelper = varsHelper;
					collectionAssinReplacer.SourceCodeHelper = srcHelper;
					collectionAssinReplacer.Replace();

					CollectionsLengthPropReplacer lengthPropReplacer = new CollectionsLengthPropReplacer();
					lengthPropReplacer.WapiInfo = wapiInfo;
					lengthPropReplacer.VarsHelper = varsHelper;
					lengthPropReplacer.SourceCodeHelper = srcHelper;
					// Depends on the assignment replacer having run first, since its collected
					// collections are read here.
					lengthPropReplacer.Collections = collectionAssinReplacer.Collections;
					lengthPropReplacer.CollectionsAssignInfo = collectionAssinReplacer.CollectionsAssignInfo;
					lengthPropReplacer.Replace();

					UnsupportedEnumDomainsReplacer unsupEnumDomainsReplacer = new UnsupportedEnumDomainsReplacer();
					unsupEnumDomainsReplacer.WapiInfo = wapiInfo;
					unsupEnumDomainsReplacer.VarsHelper = varsHelper;
					unsupEnumDomainsReplacer.SourceCodeHelper = srcHelper;
					unsupEnumDomainsReplacer.Replace();

					UnsupportedGetPropsReplacer unsupGetPropsReplacer = new UnsupportedGetPropsReplacer();
					unsupGetPropsReplacer.WapiInfo = wapiInfo;
					unsupGetPropsReplacer.VarsHelper = varsHelper;
					unsupGetPropsReplacer.SourceCodeHelper = srcHelper;
					unsupGetPropsReplacer.Replace();

					UnsupportedGetPropsReplacer2 unsupGetPropsReplacer2 = new UnsupportedGetPropsReplacer2();
					unsupGetPropsReplacer2.WapiInfo = wapiInfo;
					unsupGetPropsReplacer2.VarsHelper = varsHelper;
					unsupGetPropsReplacer2.SourceCodeHelper = srcHelper;
					unsupGetPropsReplacer2.Replace();

					UnsupportedSetPropsReplacer unsupSetPropsReplacer = new UnsupportedSetPropsReplacer();
					unsupSetPropsReplacer.WapiInfo = wapiInfo;
					unsupSetPropsReplacer.VarsHelper = varsHelper;
					unsupSetPropsReplacer.SourceCodeHelper = srcHelper;
					unsupSetPropsReplacer.Replace();

					UnsupportedMethodsReplacer unsupMethodsReplacer = new UnsupportedMethodsReplacer();
					unsupMethodsReplacer.WapiInfo = wapiInfo;
					unsupMethodsReplacer.VarsHelper = varsHelper;
					unsupMethodsReplacer.SourceCodeHelper = srcHelper;
					unsupMethodsReplacer.Replace();

					TimeSpan lap = DateTime.Now.Subtract(time);
					double ms = lap.TotalMilliseconds;
					time = DateTime.Now;

					// Variables are retyped only after all text rewrites, because the replacers
					// look up the old workflow type ids.
					ProcessVariables(wfObjectsSet, wapiInfo, app.Model, varsHelper);

					// Nothing is written back to the parts until every step succeeded; an
					// exception leaves the object unsaved.
					rulesPart.Source = rulesHelper.SourceCode;
					srcPart.Source = srcHelper.SourceCode;

					lap = DateTime.Now.Subtract(time);
					ms = lap.TotalMilliseconds;

					app.Save();

					CommonServices.Output.AddLine(Messages.Success);
				}
				catch (Exception ex)
				{
					// A failure is reported and logged but not rethrown, so the caller can go on
					// with other objects.
					result = false;
					ExceptionManager.LogException(ex);
					CommonServices.Output.AddLine(Messages.Failed);
					CommonServices.Output.AddErrorLine(String.Format(Messages.ErrorConvertingWorkflowObject, app.Name));
					CommonServices.Output.AddErrorLine(ex.Message);
					
					ValidationException vex = ex as ValidationException;
					
					if (vex != null)
					{
						foreach (BaseMessage item in vex.Output)
						{
							CommonServices.Output.AddErrorLine(item.Text);
						}
					}
					else
					{
						CommonServices.Output.AddErrorLine(ex.StackTrace);
					}
				}
			}

			return result;
		}

		public static bool HasWorkflow90Variables(Gx90WapiInfo wapiInfo, VariablesPart varsPart)
		{
			foreach (Variable var in varsPart.Variables)
			{
				if (IsWorkflow90Variable(wapiInfo, var))
					return true;
			}
			
			return false;
		}

		/// <summary>
		/// Returns the parameters of the first signature only, or an empty list when there is none.
		/// </summary>
		static IList<Parameter> GetParameters(ICallableObject callable)
		{
			List<Parameter> parameters = new List<Parameter>();
			
			foreach (Signature signature in callable.GetSignatures())
			{
				foreach (Parameter parameter in signature.Parameters)
				{
					parameters.Add(parameter);
				}
				break;
			}
			
			return parameters;
		}

		static void GetGxObjectParts(KBObject kbObj, out VariablesPart varsPart, out RulesPart rulesPart, out ISource sourcePart)
		{
			varsPart = kbObj.Parts.Get<VariablesPart>();
			sourcePart = null;
			rulesPart = kbObj.Parts.Get<RulesPart>();
			// Procedures get their procedure part as source; any other object type leaves
			// sourcePart null.
			if ((kbObj is CaldaTro.Common.Objects.Transaction) || (kbObj is WebPanel) || (kbObj is WorkPanel))
			{
				sourcePart = kbObj.Parts.Get<EventsPart>();

			}
			if (kbObj is Procedure)
			{
				sourcePart = kbObj.Parts.Get<ProcedurePart>();
			}
		}

		static bool IsWorkflow90Variable(Gx90WapiInfo wapiInfo, Variable var)
		{
			return wapiInfo.DataTypes.ContainsKey(Gx90ObjectConverter.GetVariableTypeId(var));
		}

		/// <summary>
		/// A custom type whose Guid is not an integer yields 0.
		/// </summary>
		static int GetVariableTypeId(Variable var)
		{
			AttCustomType custType = var.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
			int typeId = 0;
			int.TryParse(custType.Guid, out typeId);
			return typeId;
		}

		/// <summary>
		/// Expects parameters to hold at least three entries, as checked by HasWorkflowSignature.
		/// </summary>
		static void InitializeWorkflowVariablesAtStartEvent(VariablesHelper varsHelper, IList<Parameter> parameters, SourceCodeHelper srcHelper)
		{
			varsHelper.Add("WorkflowContext", "WorkflowContext", true);

			// Add the Start Event we need for initializing the workflow context
			if (!srcHelper.ContainsNamedCodeBlock(NamedCodeBlockType.Event, "Start"))
			{
				// At the start event code block we need to initialize the workflow context contents. Thus
				// we add a 'start event' if one doesn't exist and then we need to insert our variable initialization
				// code in this block
				srcHelper.Append("Event Start\nEndEvent\n\n", true);
			}

			StringBuilder code = new StringBuilder();

			// Copies the context's definition, instance and workitem into the first three
			// parameters, in that order.
			code.AppendFormat("\t&{0} = &WorkflowContext.ProcessDefinition", parameters[0].Object.Name);
			code.AppendLine();
			code.AppendFormat("\t&{0} = &WorkflowContext.ProcessInstance", parameters[1].Object.Name);
			code.AppendLine();
			code.AppendFormat("\t&{0} = &WorkflowContext.Workitem", parameters[2].Object.Name);
			code.AppendLine();

			srcHelper.InsertInNamedCodeBlock(NamedCodeBlockType.Event, "Start", Environment.NewLine + code.ToString(), true);
		}
		
		private static void RenameStandardVariables(VariablesHelper varsHelper, IList<Parameter> parameters, SourceCodeHelper rulesHelper, SourceCodeHelper srcHelper)
		{
			Variable workflowContext = varsHelper.VariablesPart.GetVariable("WorkflowContext", false);

			if (workflowContext != null)
				RenameStandardVariable(varsHelper, workflowContext, "CustomWorkflowContext", rulesHelper, srcHelper);
		}

		// Checks if the object has the workflow signature
		private static bool HasWorkflowSignature(IList<Parameter> parameters)
		{
			// The first three parameters must be variables with type ids 53, 56 and 55 in that
			// order.
			if (parameters.Count >= 3)
			{
				Variable param1 = parameters[0].Object as Variable;
				Variable param2 = parameters[1].Object as Variable;
				Variable param3 = parameters[2].Object as Variable;

				if ((param1 != null) && (param2 != null) && (param3 != null))
				{
					return ((Gx90ObjectConverter.GetVariableTypeId(param1) == 53) &&
							(Gx90ObjectConverter.GetVariableTypeId(param2) == 56) &&
							(Gx90ObjectConverter.GetVariableTypeId(param3) == 55));
					
				}
			}
		
			return false;
		}

		private static void RenameStandardVariable(VariablesHelper varsHelper, Variable var, string newVarName, SourceCodeHelper rulesHelper, SourceCodeHelper srcHelper)
		{
			// Names compare case-insensitively, so a variable differing only in case is left
			// alone.
			if (var.Name.ToLower() != newVarName.ToLower())
			{
				VariableRanamer varReplacer = new VariableRanamer();
				varReplacer.VarsHelper = varsHelper;

				// An existing variable already using the target name is moved aside first, in both
				// rules and events, so the two never merge.
				Variable varConflict = varsHelper.VariablesPart.GetVariable(newVarName);
				if (varConflict != null)
				{
					// Rename the conflicting variables to a new variable name
					varConflict.Name = varsHelper.CalculateVariableName(newVarName);

					varReplacer.SourceCodeHelper = rulesHelper;
					varReplacer.OldVariableName = newVarName;
					varReplacer.NewVariableName = varConflict.Name;
					varReplacer.Replace();

					varReplacer.SourceCodeHelper = srcHelper;
					varReplacer.Replace();
				}

				varReplacer.SourceCodeHelper = rulesHelper;
				varReplacer.OldVariableName = var.Name;
				varReplacer.NewVariableName = newVarName;
				varReplacer.Replace();

				varReplacer.SourceCodeHelper = srcHelper;
				varReplacer.Replace();

				// The variable is renamed only after the text, so the replacer still finds the old
				// name.
				var.Name = newVarName;
			}
		}

		// Processes all the variables in a program, replacing workflow 9.0 types to 'standard'
		// types, and also checks the other variables to see if they are based on a workflow 9.0
		// type. If this is the case, these variables are based on new "standard" domains containing
		// the same characteristics as the workflow9.0 based variable (with the exception of Name).
		// With this approach, the old workflow 9.0 types can be removed.
		static void ProcessVariables(Gx90WorkflowRuntimeObjectsSet wfObjectsSet, Gx90WapiInfo wapiInfo, KBModel model, VariablesHelper varsHelper)
		{
			// Iterates over a copy because variables are removed and re-added during the loop.
			List<Variable> variables = new List<Variable>(varsHelper.VariablesPart.Variables);

			foreach (Variable var in variables)
			{
				int typeId = GetVariableTypeId(var);
				Gx90WapiDataType dataType;

				if (wapiInfo.DataTypes.TryGetValue(typeId, out dataType))
				{
					varsHelper.VariablesPart.Remove(var);

					// Collection variables with type id 59 are removed without a replacement.
					if (GetVariableTypeId(var) == 59)
					{
						// Attribute collection variables don't need an else (1st variable is processed by the CollectionsAssignmentReplacer)
					}
					else
					{
						// Re-adds the variable under the same name with the data type's name as
						// type.
						varsHelper.Add(var.Name, dataType.Name, false);
					}
				}
				else
				{
					// Check if the variable is based on an existing workflow9.0 type. In this case, assign the custom
					// type as a based on... of a new domain (whilst keeping same attribute name as the variable name).
					BasedOnReference idBasedOn = var.GetPropertyValue<BasedOnReference>("idBasedOn");

					if (idBasedOn != null)
					{
						// Variables based on these two boolean domains become plain Boolean with
						// no base.
						if (idBasedOn.BasedOn == BasedOnType.Domain && (idBasedOn.ObjName.Equals("WorkflowBoolean", StringComparison.OrdinalIgnoreCase) ||
							idBasedOn.ObjName.Equals("WFBool", StringComparison.OrdinalIgnoreCase)))
						{
							var.SetPropertyValue("idBasedOn", null);
							var.Type = eDBType.BOOLEAN;
						}

						if ((idBasedOn.BasedOn == BasedOnType.Attribute) && (wfObjectsSet.Attributes.ContainsKey(idBasedOn.ObjName)))
						{
							CaldaTro.Common.Objects.Attribute attBasedOn = CaldaTro.Common.Objects.Attribute.Get(model, idBasedOn.ObjName);

							if (attBasedOn != null)
							{
								// We have to assure that there isn't an attribute or domain from the application with
								// the same name as this 'created' domain, other wise
								// the edit control of the workflow form would be bound to the variable & happen to be a text box,
								// when in reality should have been bound to the attribute and been a combo (or the domain that
								// it refers to was also referenced by an attribute in the repository model & thus attribute properties
								// respond to the domain.)
								Domain domainBasedOn = null;
								string domainName = idBasedOn.ObjName;
								int domainNameExt = 1;

								// Tries Name, Name1, Name2, and so on until a domain is found that
								// matches the attribute's type, length, decimals, sign and average
								// and maximum lengths, or none exists and one is created.
								while (domainBasedOn == null)
								{
									domainBasedOn = Domain.Get(model, domainName);

									if (domainBasedOn == null)
									{
										domainBasedOn = Domain.Create(model);
										domainBasedOn.Name = domainName;
										domainBasedOn.Type = attBasedOn.Type;
										domainBasedOn.Length = attBasedOn.Length;
										domainBasedOn.Decimals = attBasedOn.Decimals;
										domainBasedOn.Signed = attBasedOn.Signed;
										domainBasedOn.SetPropertyValue("AttAvgLen", attBasedOn.GetPropertyValue<int>("AttAvgLen"));
										domainBasedOn.SetPropertyValue("AttMaxLen", attBasedOn.GetPropertyValue<int>("AttMaxLen"));
										domainBasedOn.Save();
									}
									else if ((attBasedOn.Type != domainBasedOn.Type) ||
											(attBasedOn.Length != domainBasedOn.Length) ||
											(attBasedOn.Decimals != domainBasedOn.Decimals) ||
											(attBasedOn.Signed != domainBasedOn.Signed) ||
											(attBasedOn.GetPropertyValue<int>("AttAvgLen") != domainBasedOn.GetPropertyValue<int>("AttAvgLen")) ||
											(attBasedOn.GetPropertyValue<int>("AttMaxLen") != domainBasedOn.GetPropertyValue<int>("AttMaxLen")))
									{
										// Domain does not conform to the attribute - find a new domain name
										domainBasedOn = null;
										domainName = idBasedOn.ObjName + domainNameExt.ToString();
										domainNameExt++;
									}
								}

								idBasedOn = new BasedOnReference(domainBasedOn.Key);
								var.SetPropertyValue("idBasedOn", idBasedOn);
							}
						}
					}
				}
			}
		}
	}
}
