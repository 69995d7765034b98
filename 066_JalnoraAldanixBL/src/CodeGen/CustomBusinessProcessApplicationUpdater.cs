/*
 * Adds a public WFExecute stub to a callable object that has a workflow signature, appending
 * generated text to the object's events or procedure source. Update stops early if the object is
 * not callable, already has a WFExecute method (compared ignoring case), has no workflow
 * signature, or has no source part. DefineVariables registers an id variable for each
 * workflow-typed external object parameter. UpdateSource then reads those with GetAdded, so the
 * two run in that order. In the stub, such parameters are replaced by their id variables and
 * rebuilt from them inside the body.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Parser.Data;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Parser;
using Jalnora.Architecture.Common.Objects.Properties;
using CaldaTro.Common.CustomTypes.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Aldanix.Common.Helpers;
using System.Linq;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using ParameterAccess = CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess;

namespace Jalnora.Aldanix.BL.CodeGen
{
    internal static class CustomBusinessProcessApplicationUpdater
    {
        /// <summary>
        /// Pass a null logDir to skip writing the log.
        /// </summary>
        public static void Update(KBObject customApp, string logDir)
        {
            ICallableObject customAppCallableObj = customApp as ICallableObject;

            if (customAppCallableObj == null)
                return;

            //checkear si tiene un metodo wf public. Si el metodo existe, no se hace nada.
            if (customAppCallableObj.GetPublicMethods().Any(publicSignature => string.Compare(publicSignature.Data.Name, Consts.WF_STUB_NAME, true) == 0))
            {
                return;
            }

            // Without a workflow signature there is nothing to build a stub from, so the object is
            // left unchanged.
            Signature wfSignature = CodeGenHelper.GetWorkflowSignature(customAppCallableObj);

            if (wfSignature == null)
                return;

            VariablesPart variablesPart = customApp.Parts.Get<VariablesPart>();
            VariablesHelper vars = new VariablesHelper(variablesPart);

            // This is null for object kinds other than web panels, transactions and procedures,
            // which have no source to append to, and the object is then left as is.
            ISource source = GetSourcePart(customApp);

            if (source == null)
                return;

            // Copied to a List because UpdateSource indexes parameters and uses Count to place
            // commas.
            List<Parameter> parameters = new List<Parameter>(wfSignature.Parameters);

            DefineVariables(vars, parameters);
            UpdateSource(source, vars, parameters);
            if (logDir != null)
                CodeGenHelper.CreateLog(vars, customApp, logDir) ;
        }

        /// <summary>
        /// Registers one id variable per recognized workflow type. Process definition ids are
        /// registered with length 6; instance, workitem and event handler ids with length 10. Other
        /// parameters add nothing.
        /// </summary>
        private static void DefineVariables(VariablesHelper vars, IEnumerable<Parameter> parameters)
        {


            foreach (Parameter parameter in parameters)
            {
                Variable variable = parameter.Object as Variable;

                if (variable != null)
                {
                    if (variable.Type == eDBType.GX_EXTERNAL_OBJECT)
                    {
                        ExternalObject externalObj = VariablesHelper.GetExternalObject(variable);
                        if (externalObj != null)
                        {
                            if (string.Equals(externalObj.Name, Consts.DataTypes.PROCESS_DEFINITION, StringComparison.InvariantCultureIgnoreCase))
                            {
                                vars.Add(Consts.StdVarNames.PROCESS_DEFINITION_ID, eDBType.INTEGER, 6, false);
                            }
                            else if (string.Equals(externalObj.Name, Consts.DataTypes.PROCESS_INSTANCE, StringComparison.InvariantCultureIgnoreCase))
                            {
                                vars.Add(Consts.StdVarNames.PROCESS_INSTANCE_ID, eDBType.INTEGER, 10, false);
                            }
                            else if (string.Equals(externalObj.Name, Consts.DataTypes.WORKITEM, StringComparison.InvariantCultureIgnoreCase))
                            {
                                vars.Add(Consts.StdVarNames.WORKITEM_ID, eDBType.INTEGER, 10, false);
                            }
                            else if (externalObj.Name.StartsWith("Workflow", StringComparison.InvariantCultureIgnoreCase) && externalObj.Name.EndsWith("Event", StringComparison.InvariantCultureIgnoreCase)) 
                            {
                                vars.Add(Consts.StdVarNames.EVENT_HANDLER_ID, eDBType.INTEGER, 10, false);
                            }
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// Builds the stub text (signature, body, EndStub, section markers) in one builder and
        /// appends it to the source in a single step at the end.
        /// </summary>
        private static void UpdateSource(ISource source, VariablesHelper vars, List<Parameter> parameters)
        {
            // Pairs each external-object variable name with its type, in signature order, for
            // building the body after the signature.
            List<KeyValuePair<String, ExternalObject>> parameterObjects = new List<KeyValuePair<String, ExternalObject>>();

            SourceCodeBuilder sb = new SourceCodeBuilder();

            sb.AppendLine();

            CommonTemplates.PrintStartWorkflowSection(sb);

            sb.AppendFormat("Stub {0}(", true, Consts.WF_STUB_NAME);

            for (int i = 0; i < parameters.Count; i++)
            {
                Parameter parameter = parameters[i];
                Variable variable = parameter.Object as Variable;

                ParameterAccess accessor = parameter.Accessor;

                // Only In and Out get an accessor prefix; InOut and any other accessor are written
                // with none.
                switch (accessor)
                {
                    case ParameterAccess.In:
                        sb.Append(" in: ", false);
                        break;
                    case ParameterAccess.Out:
                        sb.AppendFormat(" out: ", false);
                        break;
                }

                if (variable != null)
                {
                    ExternalObject externalObj = VariablesHelper.GetExternalObject(variable);
                    if (externalObj != null)
                    {
                        parameterObjects.Add(new KeyValuePair<String, ExternalObject>(variable.Name, externalObj));

                        string newVariable = null;

                        if (string.Equals(externalObj.Name, Consts.DataTypes.PROCESS_DEFINITION, StringComparison.InvariantCultureIgnoreCase))
                        {
                            newVariable = Consts.StdVarNames.PROCESS_DEFINITION_ID;
                        }
                        else if (string.Equals(externalObj.Name, Consts.DataTypes.PROCESS_INSTANCE, StringComparison.InvariantCultureIgnoreCase))
                        {
                            newVariable = Consts.StdVarNames.PROCESS_INSTANCE_ID;
                        }
                        else if (string.Equals(externalObj.Name, Consts.DataTypes.WORKITEM, StringComparison.InvariantCultureIgnoreCase))
                        {
                            newVariable = Consts.StdVarNames.WORKITEM_ID;                         
                        }
                        else if (externalObj.Name.StartsWith("Workflow", StringComparison.InvariantCultureIgnoreCase) && externalObj.Name.EndsWith("Event", StringComparison.InvariantCultureIgnoreCase))
                        {
                            newVariable = Consts.StdVarNames.EVENT_HANDLER_ID;
                        }

                        // Example: a parameter &Pd of the process definition type appears in the
                        // signature as the WFProcessDefinitionId variable, and the body emits "&Pd
                        // = New()" and "&Pd.Load(&WFProcessDefinitionId)".
                        if (newVariable != null)
                        {
                            sb.AppendFormat("&{0}", false, vars.GetAdded(newVariable).Name); 
                        }
                        else
                        {
                            sb.AppendFormat("&{0}", false, parameter.Name);
                        }
                    }
                    else
                    {
                        sb.AppendFormat("&{0}", false, parameter.Name); 
                    }
                }

                // The comma goes between parameters, never after the last one.
                if (i < parameters.Count - 1)
                {
                    sb.Append(",", false);
                }

            }

            sb.AppendLine(")", false);

            sb.OpenBlock();

            // The body rebuilds only parameters of recognized workflow types; other external
            // objects were passed through under their own names and need no loading.
            foreach (KeyValuePair<String, ExternalObject> item in parameterObjects)
            {
                string sourceVariable = null;

                if (string.Equals(item.Value.Name, Consts.DataTypes.PROCESS_DEFINITION, StringComparison.InvariantCultureIgnoreCase))
                {
                    sourceVariable = Consts.StdVarNames.PROCESS_DEFINITION_ID;
                }
                else if (string.Equals(item.Value.Name, Consts.DataTypes.PROCESS_INSTANCE, StringComparison.InvariantCultureIgnoreCase))
                {
                    sourceVariable = Consts.StdVarNames.PROCESS_INSTANCE_ID;
                }
                else if (string.Equals(item.Value.Name, Consts.DataTypes.WORKITEM, StringComparison.InvariantCultureIgnoreCase))
                {
                    sourceVariable = Consts.StdVarNames.WORKITEM_ID;                    
                }
                else if (item.Value.Name.StartsWith("Workflow", StringComparison.InvariantCultureIgnoreCase) && item.Value.Name.EndsWith("Event", StringComparison.InvariantCultureIgnoreCase))
                {
                    sourceVariable = Consts.StdVarNames.EVENT_HANDLER_ID;
                }

                if (sourceVariable != null)
                {
                    sb.AppendFormat("&{0} = New()", true, item.Key);
                    sb.AppendLine();

                    sb.AppendFormat("&{0}.Load(&{1})", true, item.Key, vars.GetAdded(sourceVariable).Name);
                    sb.AppendLine();
                }
            }

            sb.CloseBlock();

            sb.AppendLine("EndStub", true);

            CommonTemplates.PrintEndWorkflowSection(sb);

            // The stub is appended after the existing source, not inserted, so earlier code stays
            // as it was.
            source.Source += sb.ToString();
        }

        private static ISource GetSourcePart(KBObject kbObj)
        {
            if (kbObj is WebPanel || kbObj is Transaction)
            {
                return kbObj.Parts.Get<EventsPart>();
            }
            else if (kbObj is Procedure)
            {
                return kbObj.Parts.Get<ProcedurePart>();
            }
            return null;
        }
    }
}
