/*
 * Generates workflow support code as text, written into a SourceCodeBuilder: section markers, a
 * Stub signature, initialization of the standard workflow variables, loading of workflow-typed
 * parameters, and copying of values between workflow application data and program variables.
 * DefineActivityAppBasicVariables registers the standard variables in a VariablesHelper. The Print
 * methods that emit those names then read them back with GetAdded, so registration has to happen
 * first on the same helper. PrintParametersAssignment emits the activity application lookup and
 * each parameter's mapping, then delegates the value copy to PrintParameterAssignment.
 * PrintExpression renders a parsed expression tree recursively.
 */
using System.Collections.Generic;
using Jalnora.Aldanix.Parser;
using CaldaTro.Common.CustomTypes;
using Jalnora.Aldanix.Parser.Data;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using System;
using ParameterAccess = CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess;


namespace Jalnora.Aldanix.BL.CodeGen
{
    /// <summary>
    /// Only static helpers with no state of their own, so each call writes to the builder it is
    /// given and reads names from the helper it is given.
    /// </summary>
    internal static class CommonTemplates
    {

        /// <summary>
        /// Registers the standard workflow variables. For each parameter it also registers an
        /// application data variable and a parameter mapping variable, named by a prefix plus the
        /// parameter name: a parameter Amount gives WFAppDataAmount and WFParamMapAmount.
        /// </summary>
        public static void DefineActivityAppBasicVariables(VariablesHelper vars, IEnumerable<ITypedObject> parameters)
        {
            vars.Add(Consts.StdVarNames.WF_CONTEXT, Consts.DataTypes.CONTEXT, true);

            // Se agregan aca para poder garantizar que estan definidas las variables necesarias para el bloque estandard,
            // aun estando vacia la seccion de workflow.
            vars.Add(Consts.StdVarNames.PROCESS_DEFINITION_ID, eDBType.INTEGER, 6, false);

            // These three id variables are the ones PrintActivityAppStubSignature lists as stub
            // parameters and the context Load line reads.
            vars.Add(Consts.StdVarNames.PROCESS_INSTANCE_ID, eDBType.INTEGER, 10, false);
            vars.Add(Consts.StdVarNames.WORKITEM_ID, eDBType.INTEGER, 10, false);
            vars.Add(Consts.StdVarNames.PROCESS_DEFINITION, Consts.DataTypes.PROCESS_DEFINITION, true);
            vars.Add(Consts.StdVarNames.PROCESS_INSTANCE, Consts.DataTypes.PROCESS_INSTANCE, true);
            vars.Add(Consts.StdVarNames.WORKITEM, Consts.DataTypes.WORKITEM, true);

            // WFCalled is the flag PrintBasicVariablesInitialization sets to true in the generated
            // code.
            vars.Add(Consts.StdVarNames.WF_CALLED, eDBType.BOOLEAN, 0, true);

            vars.Add(Consts.StdVarNames.ACTIVITY_APP, Consts.DataTypes.ACTIVITY_APP, false);

            foreach (ITypedObject item in parameters)
            {
                // The Added check keeps a name from being registered twice, for example when this
                // runs again on the same helper or two parameters share a name.
                if (!vars.Added(Consts.StdVarNames.APPLICATION_DATA + item.Name))
                {
                    vars.Add(Consts.StdVarNames.APPLICATION_DATA + item.Name, Consts.DataTypes.APPLICATION_DATA, false);
                }

                if (!vars.Added(Consts.StdVarNames.PARAMETER_MAPPING_PREFFIX + item.Name))
                {
                    vars.Add(Consts.StdVarNames.PARAMETER_MAPPING_PREFFIX + item.Name, Consts.DataTypes.APP_PARAMETER_MAPPING, false);
                }
            }
        }

        /// <summary>
        /// Opens the generated section; PrintEndWorkflowSection writes the matching close, so the
        /// two are called as a pair around the emitted code.
        /// </summary>
        public static void PrintStartWorkflowSection(SourceCodeBuilder sb)
        {
            sb.AppendLine("//<WorkflowSection>", true);
        }

        public static void PrintEndWorkflowSection(SourceCodeBuilder sb)
        {
            sb.AppendLine("//</WorkflowSection>", true);
        }

        /// <summary>
        /// Writes "Stub WFExecute(in: &amp;a, in: &amp;b, in: &amp;c)", where a, b and c are the
        /// Names returned by GetAdded for the process definition, process instance and workitem id
        /// keys, in that order.
        /// </summary>
        public static void PrintActivityAppStubSignature(SourceCodeBuilder sb, VariablesHelper vars)
        {
            sb.AppendFormat("Stub {0}(in: &{1}, in: &{2}, in: &{3})", true, new object[] { Consts.WF_STUB_NAME, vars.GetAdded(Consts.StdVarNames.PROCESS_DEFINITION_ID).Name, vars.GetAdded(Consts.StdVarNames.PROCESS_INSTANCE_ID).Name, vars.GetAdded(Consts.StdVarNames.WORKITEM_ID).Name });
            sb.AppendLine();
        }

        /// <summary>
        /// Emitted order is the WFCalled flag, then the context Load from the three ids, then the
        /// three objects read from the context; the reads follow Load so they see the loaded
        /// context.
        /// </summary>
        public static void PrintBasicVariablesInitialization(SourceCodeBuilder sb, VariablesHelper vars)
        {
            sb.AppendFormat("&{0} = true", true, new object[] { vars.GetAdded(Consts.StdVarNames.WF_CALLED).Name });
            sb.AppendLine();

            // Four format arguments: {0} is the context variable, and {1} to {3} are the
            // definition, instance and workitem ids.
            sb.AppendFormat("&{0}.Load(&{1}, &{2}, &{3})", true, new object[] { vars.GetAdded(Consts.StdVarNames.WF_CONTEXT).Name, vars.GetAdded(Consts.StdVarNames.PROCESS_DEFINITION_ID).Name, vars.GetAdded(Consts.StdVarNames.PROCESS_INSTANCE_ID).Name, vars.GetAdded(Consts.StdVarNames.WORKITEM_ID).Name });
            sb.AppendLine();

            sb.AppendFormat("&{0} = &{1}.ProcessDefinition", true, new object[] { vars.GetAdded(Consts.StdVarNames.PROCESS_DEFINITION).Name, vars.GetAdded(Consts.StdVarNames.WF_CONTEXT).Name });
            sb.AppendLine();

            sb.AppendFormat("&{0} = &{1}.ProcessInstance", true, new object[] { vars.GetAdded(Consts.StdVarNames.PROCESS_INSTANCE).Name, vars.GetAdded(Consts.StdVarNames.WF_CONTEXT).Name });
            sb.AppendLine();

            sb.AppendFormat("&{0} = &{1}.Workitem", true, new object[] { vars.GetAdded(Consts.StdVarNames.WORKITEM).Name, vars.GetAdded(Consts.StdVarNames.WF_CONTEXT).Name });
            sb.AppendLine();        
        }

        /// <summary>
        /// For each parameter that is a Variable of an external object type named as the process
        /// definition, process instance or workitem type (compared ignoring case), emits New() and
        /// a Load from the matching id variable. Every other parameter produces no output.
        /// </summary>
        public static void PrintWorkflowParametersInitialization(SourceCodeBuilder sb, VariablesHelper vars, IEnumerable<Parameter> parameters)
        {
            foreach (Parameter parameter in parameters)
            {
                Variable parameterVar = parameter.Object as Variable;
                if (parameterVar != null)
                {
                    AttCustomType attCustomType = parameterVar.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
                    // Only custom types whose base type is an external object are resolved further
                    // to the external object itself.
                    if (attCustomType.TypeCategory.BaseType == CaldaTro.Common.Types.ObjectBaseTypeValue.ExternalObject)
                    {
                        EntityKey entityKey = AttCustomType.GetEntityKey(parameterVar.Model, attCustomType);
                        ExternalObject externalObj = KBObject.Get(parameterVar.Model, entityKey) as ExternalObject;
                        if (externalObj != null)
                        {
                            string variableName = parameterVar.Name;
                            string entityId = null;

                            if (externalObj.Name.Equals(Consts.DataTypes.PROCESS_DEFINITION, StringComparison.OrdinalIgnoreCase))
                            {
                                entityId = vars.GetAdded(Consts.StdVarNames.PROCESS_DEFINITION_ID).Name;
                            }
                            else if (externalObj.Name.Equals(Consts.DataTypes.PROCESS_INSTANCE, StringComparison.OrdinalIgnoreCase))
                            {
                                entityId = vars.GetAdded(Consts.StdVarNames.PROCESS_INSTANCE_ID).Name;
                            }
                            else if (externalObj.Name.Equals(Consts.DataTypes.WORKITEM, StringComparison.OrdinalIgnoreCase))
                            {
                                entityId = vars.GetAdded(Consts.StdVarNames.WORKITEM_ID).Name;
                            }

                            // entityId stays null for any other external object, so nothing is
                            // written for it.
                            if (entityId != null)
                            {
                                sb.AppendFormat("&{0} = New()", true, variableName);
                                sb.AppendLine();

                                sb.AppendFormat("&{0}.Load(&{1})", true, variableName, entityId);
                                sb.AppendLine();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emits a lookup of the activity application by the lowercased program name. Then, for
        /// each parameter in the requested direction, it emits a fetch of its mapping and the value
        /// copy.
        /// </summary>
        public static void PrintParametersAssignment(SourceCodeBuilder sb, VariablesHelper vars, IEnumerable<Parameter> parameters, bool input)
        {
            // i is the 1-based position in the whole parameter list and advances for every
            // parameter, skipped ones too. Item(i) therefore follows signature position: with (In
            // A, Out B, In C) and input true, A uses Item(1) and C uses Item(3).
            int i = 1;

            sb.AppendFormat("&{0} = &{1}.Workitem.Activity.GetApplicationByName(&Pgmname.ToLower())", true, new object[] { vars.GetAdded(Consts.StdVarNames.ACTIVITY_APP).Name, vars.GetAdded(Consts.StdVarNames.WF_CONTEXT).Name });
            sb.AppendLine();
            
            foreach (Parameter parameter in parameters)
            {
                // && binds tighter than ||, so the input pass takes In and InOut and the output
                // pass takes Out and InOut; an InOut parameter is handled in both passes.
                if (input && (parameter.Accessor == ParameterAccess.In || parameter.Accessor == ParameterAccess.InOut) ||
                    !input && (parameter.Accessor == ParameterAccess.Out || parameter.Accessor == ParameterAccess.InOut))
                {
                    sb.AppendFormat("&{0} = &{1}.ParameterMappings.Item({2})", true, new object[] { vars.GetAdded(Consts.StdVarNames.PARAMETER_MAPPING_PREFFIX + parameter.Name).Name, vars.GetAdded(Consts.StdVarNames.ACTIVITY_APP).Name, i });
                    sb.AppendLine();

                    // The mapping line is written even when Object is null; only the value copy is
                    // skipped.
                    if (parameter.Object != null)
                    { 
                        PrintParameterAssignment(sb, vars, parameter, input);
                    }
                }
                i++;
            }

            sb.AppendLine();
        }

        /// <summary>
        /// Input mode copies application data into the parameter's object. Output mode copies the
        /// parameter's object into application data.
        /// </summary>
        public static void PrintParameterAssignment(SourceCodeBuilder sb, VariablesHelper vars, Parameter parameter, bool input)
        {
            if (input)
            {
                // The application data is found by the name of the mapping's
                // ApplicationDataDefinition, so the mapping variable for this parameter has to be
                // set already, as PrintParametersAssignment emits just before calling here.
                sb.AppendFormat("&{0} = &{1}.GetApplicationDataByName(&{2}.ApplicationDataDefinition.Name)", true, new object[] { vars.GetAdded(Consts.StdVarNames.APPLICATION_DATA + parameter.Name).Name, vars.GetAdded(Consts.StdVarNames.PROCESS_INSTANCE).Name, vars.GetAdded(Consts.StdVarNames.PARAMETER_MAPPING_PREFFIX + parameter.Name).Name });
                sb.AppendLine();

                // An attribute is assigned only when the data property is not empty, so its
                // existing value is kept otherwise; a variable is always assigned.
                if (parameter.IsAttribute)
                {
                    sb.AppendFormat("If Not &{0}.{1}.IsEmpty()", true, new object[] { vars.GetAdded(Consts.StdVarNames.APPLICATION_DATA + parameter.Name).Name, CodeGenHelper.GetRelevantDataPropertyName(parameter.Object.Type) });
                    sb.AppendLine();
                    sb.OpenBlock();
                    sb.AppendLine(CodeGenHelper.GetAssignmentExpression(parameter.Object, string.Format("&{0}.{1}", vars.GetAdded(Consts.StdVarNames.APPLICATION_DATA + parameter.Name).Name, CodeGenHelper.GetRelevantDataPropertyName(parameter.Object.Type))), true);
                    sb.CloseBlock();
                    sb.Append("EndIf", true);
                    sb.AppendLine();
                }
                else
                {
                    sb.AppendLine(CodeGenHelper.GetAssignmentExpression(parameter.Object, string.Format("&{0}.{1}", vars.GetAdded(Consts.StdVarNames.APPLICATION_DATA + parameter.Name).Name, CodeGenHelper.GetRelevantDataPropertyName(parameter.Object.Type))), true);
                }
            }
            else
            {
                // Only Out parameters fetch the application data here; for InOut the data variable
                // is not refetched, so the generated code relies on the input pass having filled
                // it.
                if (parameter.Accessor == ParameterAccess.Out)
                {
                    sb.AppendFormat("&{0} = &{1}.GetApplicationDataByName(&{2}.ApplicationDataDefinition.Name)", true, new object[] { vars.GetAdded(Consts.StdVarNames.APPLICATION_DATA + parameter.Name).Name, vars.GetAdded(Consts.StdVarNames.PROCESS_INSTANCE).Name, vars.GetAdded(Consts.StdVarNames.PARAMETER_MAPPING_PREFFIX + parameter.Name).Name });
                    sb.AppendLine();
                }

                // Variables are referenced with the & prefix and attributes without it, e.g. a
                // variable Amount gives "&WFAppDataAmount.P = &Amount", where P is the relevant
                // data property name for its type.
                if (!parameter.IsAttribute)
                {
                    sb.AppendFormat("&{0}.{1} = &{2}", true, new object[] { vars.GetAdded(Consts.StdVarNames.APPLICATION_DATA + parameter.Name).Name, CodeGenHelper.GetRelevantDataPropertyName(parameter.Object.Type), parameter.Object.Name });
                }
                else
                {
                    sb.AppendFormat("&{0}.{1} = {2}", true, new object[] { vars.GetAdded(Consts.StdVarNames.APPLICATION_DATA + parameter.Name).Name, CodeGenHelper.GetRelevantDataPropertyName(parameter.Object.Type), parameter.Object.Name });
                }
                sb.AppendLine();
            }
        }

        /// <summary>
        /// Appends the expression inline, without line breaks, by recursing into operands.
        /// </summary>
        public static void PrintExpression(SourceCodeBuilder sb, VariablesHelper varsHelper, ExpressionNode expr)
        {
            if (expr is BinaryExprNode)
            {
                BinaryExprNode binaryExpr = (BinaryExprNode)expr;
                ExpressionNode leftOperand = binaryExpr.LeftOperand;
                ExpressionNode rightOperand = binaryExpr.RightOperand;

                // Every binary node is wrapped in parentheses, so the printed grouping follows the
                // tree shape: a * node over (+ A B) and C, with A, B, C variables, prints "((&A +
                // &B) * &C)".
                sb.Append("(", false);
                PrintExpression(sb, varsHelper, leftOperand);
                sb.Append(" ", false);
                sb.Append(binaryExpr.Operator, false);
                sb.Append(" ", false);
                PrintExpression(sb, varsHelper, rightOperand);
                sb.Append(")", false);
            }

            // These are separate ifs, not else-ifs; a node of a type not checked here writes
            // nothing.
            if (expr is UnaryExprNode)
            {
                UnaryExprNode unaryExpr = (UnaryExprNode)expr;
                // The operator is written directly before the operand, with no space.
                sb.Append(((UnaryExprNode)expr).Operator, false);
                PrintExpression(sb, varsHelper, unaryExpr.Operand);
            }

            if (expr is AttributeNode)
            {
                // The name comes from the helper, so the output uses the registered variable's
                // Name for the attribute.
                sb.AppendFormat("&{0}", false, new object[] { varsHelper.GetAdded(((AttributeNode)expr).Attribute.Name).Name });
            }

            if (expr is EnumDomainValueNode)
            {
                sb.Append(expr.ToGxCode(), false);
            }

            if (expr is VarNode)
            {
                sb.AppendFormat("&{0}", false, new object[] { varsHelper.GetAdded(((VarNode)expr).Variable.Name).Name });
            }

            if (expr is NumericValueNode)
            {
                sb.Append(((NumericValueNode)expr).Value.ToString(), false);
            }

            if (expr is StringValueNode)
            { 
                // The stored string is appended as is; no quoting is added here.
                sb.Append(((StringValueNode)expr).StringValue, false);
            }
        }
    }
}
