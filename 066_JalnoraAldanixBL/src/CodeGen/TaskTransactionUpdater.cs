/*
 * Adds workflow glue to a transaction, editing both its events and its rules source. It registers
 * a WFCalledSE flag and variables for the mapped data. It adds a start-event line that copies
 * WFCalled into WFCalledSE. It appends a stub that assigns key parameters and may suggest a mode.
 * It also appends rules that fetch the activity application, its parameter mappings and
 * application data, and write primary key values into that data. When the transaction has no
 * parameters, its primary key attributes stand in for them. Nothing is done when the events source
 * already contains the Workflow block WFExecute, and all edits are copied back only at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Intf;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

using Jalnora.Aldanix.Common.Attributes;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Parser;
using Jalnora.Aldanix.Parser.Rules.Events;
using Jalnora.Aldanix.Parser.Rules.Commands;

using Transaction = CaldaTro.Common.Objects.Transaction;

namespace Jalnora.Aldanix.BL.CodeGen
{
   class TaskTransactionUpdater
   {
      public static void Update (Transaction transaction, string logDir)
      {
         // Three helpers wrap the transaction's variables, events and rules. All edits go into
         // them and reach the transaction only through the assignments further down.
         VariablesHelper varsHelper = new VariablesHelper (transaction.Variables);
         SourceCodeHelper eventsHelper = new SourceCodeHelper (transaction.Events.Source);
         SourceCodeHelper rulesHelper = new SourceCodeHelper (transaction.Rules.Source);
         IList<Parameter> parameters = CodeGenHelper.GetParameters (transaction);

         // These are the primary key attributes of the structure's root level. They supply the
         // mapping when there are no parameters, and in both rule paths they supply the values
         // written into application data.
         IList<TransactionAttribute> pkeyAttrs = transaction.Structure.Root.PrimaryKey;

         // Do not add code if it was already done
         if (!eventsHelper.ContainsNamedCodeBlock (NamedCodeBlockType.Workflow, "WFExecute"))
         {
            // UpdateVariables must run first, because UpdateEvents and UpdateRules look up
            // WFCalledSE and other variables by name with GetAdded.
            UpdateVariables (varsHelper, pkeyAttrs, parameters);
            UpdateEvents (varsHelper, eventsHelper, pkeyAttrs, parameters);
            UpdateRules (varsHelper, rulesHelper, pkeyAttrs, parameters);

            transaction.Events.Source = eventsHelper.SourceCode;
            transaction.Rules.Source = rulesHelper.SourceCode;
            transaction.Dirty = true;

            if (logDir != null)
               CodeGenHelper.CreateLog (varsHelper, transaction, logDir);
         }
      }

      private static void UpdateVariables (VariablesHelper varsHelper, IEnumerable<TransactionAttribute> pkeyAttrs, IList<Parameter> parameters)
      {
         // WFCalledSE is a boolean registered here so the start event and every generated rule can
         // refer to it.
         varsHelper.Add ("WFCalledSE", eDBType.BOOLEAN, 0, false);

         List<ITypedObject> mapVarsToDefine = new List<ITypedObject> ();

         // With no parameters, AddBasedOn creates one variable per key attribute, and those become
         // the mapped variables. For example, a key of CustomerId and OrderId yields two variables
         // based on those attributes.
         if (parameters.Count == 0)
         {
            // If no mapping was defined, use the primary key as parameter mapping

            foreach (TransactionAttribute attr in pkeyAttrs)
               mapVarsToDefine.Add (varsHelper.AddBasedOn (attr.Attribute));

            CommonTemplates.DefineActivityAppBasicVariables (varsHelper, mapVarsToDefine);
         }
         else
         {
            // Otherwise only parameters carrying an Object are mapped, and no key-based variables
            // are added here.
            mapVarsToDefine.AddRange (from parameter in parameters where parameter.Object != null select parameter.Object);
            CommonTemplates.DefineActivityAppBasicVariables (varsHelper, mapVarsToDefine);
         }
      }

      private static void UpdateEvents (VariablesHelper varsHelper,
            SourceCodeHelper srcHelper, IList<TransactionAttribute> pkeyAttrs, IList<Parameter> parameters)
      {
         // If AppedStartEventSection has to append a new Event Start block, the stub is appended
         // after it.
         AppedStartEventSection (varsHelper, srcHelper, pkeyAttrs, parameters);
         AppendStubSection (varsHelper, srcHelper, pkeyAttrs, parameters);
      }

      private static void UpdateRules (VariablesHelper varsHelper, SourceCodeHelper rulesHelper, IEnumerable<TransactionAttribute> pkeyAttrs, IList<Parameter> parameters)
      {
         SourceCodeBuilder sb = new SourceCodeBuilder ();
         CommonTemplates.PrintStartWorkflowSection (sb);

         // Without parameters, each key attribute becomes a synthetic Reference parameter so the
         // mapping rules can be printed. Their order is the key order, which sets the
         // ParameterMappings index.
         if (parameters.Count == 0)
         {
            List<Parameter> mapParams = new List<Parameter> (
                                            pkeyAttrs.Select (attr =>
                                               new Parameter (attr.Attribute, false, RuleDefinition.ParameterAccess.Reference)));
            PrintFakeParametersAssignmentRules (varsHelper, sb, mapParams);

            foreach (TransactionAttribute attr in pkeyAttrs)
            {
               // A key rule is written only if a variable named WFAppData plus the name of the
               // variable added for that attribute exists. The rule writes the attribute into the
               // property GetRelevantDataPropertyName picks for its type.
               if (varsHelper.Added ("WFAppData" + varsHelper.GetAdded (attr.Name).Name))
               {
                  sb.AppendFormat ("&{0}.{1} = {2} If &{3} And (After(Insert) Or After(Update));",
                              true,
                              new object[] {
                                 varsHelper.GetAdded ("WFAppData" + varsHelper.GetAdded (attr.Name).Name).Name,
                                 CodeGenHelper.GetRelevantDataPropertyName (attr.Attribute.Type),
                                 attr.Name,
                                 varsHelper.GetAdded ("WFCalledSE").Name
                                 });
                  sb.AppendLine ();
               }
            }
         }
         else
         {
            PrintParametersAssignmentRules (varsHelper, sb, parameters, pkeyAttrs);
         }

         CommonTemplates.PrintEndWorkflowSection (sb);
         // The rules are appended at the end of the rules source, between the start and end
         // workflow sections printed above.
         rulesHelper.Append (sb.ToString (), false);
      }

      private static void PrintParametersAssignmentRules (VariablesHelper varsHelper, SourceCodeBuilder sb, IEnumerable<Parameter> parameters, IEnumerable<TransactionAttribute> pkeyAttrs)
      {
         // Every rule this method prints carries the condition WFCalledSE And (After(Insert) Or
         // After(Update)); this first one sets the activity application the later rules depend on.
         sb.AppendFormat ("&{0} = &{1}.Workitem.Activity.GetApplicationByName(&Pgmname.ToLower()) If &{2} And (After(Insert) Or After(Update));",
               true, new object[] {
               varsHelper.GetAdded ("WFActivityApp").Name,
               varsHelper.GetAdded ("WorkflowContext").Name,
               varsHelper.GetAdded ("WFCalledSE").Name
               });
         sb.AppendLine ();

         // pkeyIndex starts at 1 and advances only for parameters not named mode, so mode leaves
         // no gap. For parameters CustomerId, Mode, OrderId, the rules read Item(1) and Item(2).
         int pkeyIndex = 1;

         foreach (Parameter parameter in parameters)
         {
            if (!parameter.Name.Equals ("mode", StringComparison.OrdinalIgnoreCase))
            {
               // Each parameter gets a WFParamMap variable named after it. Its condition also
               // includes After on the activity application variable set by the first rule.
               sb.AppendFormat ("&{0} = &{1}.ParameterMappings.Item({2}) If &{3} And After(&{1}) And (After(Insert) Or After(Update));",
                        true, new object[] {
                           varsHelper.GetAdded ("WFParamMap" + parameter.Name).Name,
                           varsHelper.GetAdded ("WFActivityApp").Name,
                           pkeyIndex,
                           varsHelper.GetAdded ("WFCalledSE").Name
                           });
               sb.AppendLine ();

               // Application data is fetched only for parameters with an Object, looked up by the
               // name of the mapping's ApplicationDataDefinition.
               if (parameter.Object != null)
               {
                  sb.AppendFormat ("&{0} = &{1}.ProcessInstance.GetApplicationDataByName(&{2}.ApplicationDataDefinition.Name) If &{3} And After(&{2}) And (After(Insert) Or After(Update));",
                           true, new object[] {
                              varsHelper.GetAdded ("WFAppData" + parameter.Name).Name,
                              varsHelper.GetAdded ("WorkflowContext").Name,
                              varsHelper.GetAdded ("WFParamMap" + parameter.Name).Name,
                              varsHelper.GetAdded ("WFCalledSE").Name
                              });
                  sb.AppendLine ();
               }

               ++pkeyIndex;
            }
         }

         // Here the WFAppData name is built from the attribute name directly, and only existing
         // variables produce a rule. The attribute's value goes into the property chosen for its
         // type.
         foreach (TransactionAttribute attribute in pkeyAttrs)
         {
            if (varsHelper.Added ("WFAppData" + attribute.Name))
            {
               sb.AppendFormat ("&{0}.{1} = {2} If &{3} And After(&{0}) And (After(Insert) Or After(Update));",
                        true, new object[] {
                     varsHelper.GetAdded ("WFAppData" + attribute.Name).Name,
                     CodeGenHelper.GetRelevantDataPropertyName (attribute.Attribute.Type),
                     attribute.Name,
                     varsHelper.GetAdded ("WFCalledSE").Name
                     });
               sb.AppendLine ();
            }
         }

         sb.AppendLine ();
      }

      private static void PrintFakeParametersAssignmentRules (VariablesHelper varsHelper, SourceCodeBuilder sb, IEnumerable<Parameter> parameters)
      {
         // This has the same shape as PrintParametersAssignmentRules, but its conditions test only
         // WFCalledSE and After, with no insert or update part. Variable names are built from the
         // name of the variable added for each parameter.
         sb.AppendFormat ("&{0} = &{1}.Workitem.Activity.GetApplicationByName(&Pgmname.ToLower()) If &{2};",
               true,
               new object[] {
               varsHelper.GetAdded ("WFActivityApp").Name,
               varsHelper.GetAdded ("WorkflowContext").Name,
               varsHelper.GetAdded ("WFCalledSE").Name
               });
         sb.AppendLine ();

         // Here pkeyIndex advances for every parameter, so Item(n) follows the order of the list
         // passed in, which UpdateRules builds in key order.
         int pkeyIndex = 1;

         foreach (Parameter parameter in parameters)
         {
            sb.AppendFormat ("&{0} = &{1}.ParameterMappings.Item({2}) If &{3} And After(&{1});",
               true,
               new object[] {
               varsHelper.GetAdded ("WFParamMap" + varsHelper.GetAdded (parameter.Name).Name).Name,
               varsHelper.GetAdded ("WFActivityApp").Name,
               pkeyIndex,
               varsHelper.GetAdded ("WFCalledSE").Name
               });
            sb.AppendLine ();

            if (parameter.Object != null)
            {
               sb.AppendFormat ("&{0} = &{1}.ProcessInstance.GetApplicationDataByName(&{2}.ApplicationDataDefinition.Name) If &{3} And After(&{2});",
               true,
               new object[]
               {
               varsHelper.GetAdded ("WFAppData" + varsHelper.GetAdded (parameter.Name).Name).Name,
               varsHelper.GetAdded ("WorkflowContext").Name,
               varsHelper.GetAdded ("WFParamMap" + varsHelper.GetAdded (parameter.Name).Name).Name,
               varsHelper.GetAdded ("WFCalledSE").Name
               });
               sb.AppendLine ();

               // This version also assigns back from application data. The parameter's object
               // receives the typed property of its WFAppData variable, guarded so nothing is
               // assigned while that property IsEmpty.
               sb.Append (CodeGenHelper.GetAssignmentExpression (parameter.Object, String.Format ("&{0}.{1}",
                              varsHelper.GetAdded ("WFAppData" + varsHelper.GetAdded (parameter.Name).Name).Name,
                              CodeGenHelper.GetRelevantDataPropertyName (parameter.Object.Type))),
                              true);

               // This is passed false, like the continuation pieces of the mode condition, so the
               // condition follows the assignment expression.
               sb.AppendFormat (" If &{0} and after(&{1}) And Not ({2});",
               false,
               new object[]
               {
               varsHelper.GetAdded ("WFCalledSE").Name,
               varsHelper.GetAdded ("WFAppData" + varsHelper.GetAdded (parameter.Name).Name).Name,
               String.Format ("&{0}.{1}.IsEmpty()",
                   varsHelper.GetAdded ("WFAppData" + varsHelper.GetAdded (parameter.Name).Name).Name,
                   CodeGenHelper.GetRelevantDataPropertyName (parameter.Object.Type))
                   });
               sb.AppendLine ();
            }

            ++pkeyIndex;
         }

         sb.AppendLine ();
      }

      private static void AppendStubSection (VariablesHelper varsHelper, SourceCodeHelper srcHelper, IEnumerable<TransactionAttribute> pkeyAttrs, IList<Parameter> parameters)
      {
         SourceCodeBuilder sb = new SourceCodeBuilder ();
         sb.AppendLine ();
         CommonTemplates.PrintStartWorkflowSection (sb);
         // The stub is wrapped in a [Web][Win] braced block, with OpenBlock and CloseBlock paired
         // around both the wrapper and the stub body.
         sb.AppendLine ("[Web][Win]", true);
         sb.AppendLine ("{", true);
         sb.OpenBlock ();

         CommonTemplates.PrintActivityAppStubSignature (sb, varsHelper);

         sb.OpenBlock ();

         CommonTemplates.PrintBasicVariablesInitialization (sb, varsHelper);

         // With no parameters, only the basic initialization and the workflow parameter
         // initialization are printed.
         if (parameters.Count > 0)
         {
            bool hasModeParameter = HasModeParameter (parameters);

            List<Parameter> attrsMappings = new List<Parameter> ();

            // Parameter mapping order may not be the primary key order
            foreach (TransactionAttribute pkeyAttr in pkeyAttrs)
            {
               // The outer loop runs over key attributes and the inner over parameters, so
               // attrsMappings follows key order. Object names are compared to attribute names
               // ignoring case, a parameter without an Object never matches, and parameters
               // matching no key attribute are left out.
               foreach (Parameter param in parameters)
               {
                  if ((param.Object != null) &&
                      (param.Object.Name.ToLower () == pkeyAttr.Name.ToLower ()))
                  {
                     attrsMappings.Add (param);
                  }
               }
            }

            CommonTemplates.PrintParametersAssignment (sb, varsHelper, attrsMappings, true);

            // The mode block is written only when some parameter's Object is named mode (any case)
            // and at least one key parameter was matched.
            if (hasModeParameter && attrsMappings.Count > 0)
            {
               // Suggest mode

               sb.AppendFormat ("If &{0}.Workitem.State = WorkflowWorkitemState.OPEN_ACTIVE_INPROCESS",
                        true, new object[] { varsHelper.GetAdded ("WorkflowContext").Name });
               sb.AppendLine ();
               sb.OpenBlock ();

               sb.Append ("If ", true);

               // This builds one condition joined with Or, and objects that are not attributes get
               // an & prefix. For attribute CustomerId and variable OrderId it prints: If
               // CustomerId.IsEmpty() Or &OrderId.IsEmpty()
               for (int i = 0; i < attrsMappings.Count; i++)
               {
                  if (!attrsMappings[i].IsAttribute)
                     sb.Append ("&", false);
                  sb.AppendFormat ("{0}.IsEmpty() ", false, new object[] { attrsMappings[i].Object.Name });

                  if (i != attrsMappings.Count - 1)
                     sb.Append ("Or ", false);
               }

               sb.AppendLine ();

               sb.OpenBlock ();
               sb.AppendLine ("&Mode = 'INS'", true);
               sb.CloseBlock ();
               sb.AppendLine ("Else", true);
               sb.OpenBlock ();
               sb.AppendLine ("&Mode = 'UPD'", true);
               sb.CloseBlock ();

               sb.AppendLine ("EndIf", true);

               sb.CloseBlock ();
               sb.AppendLine ("Else", true);
               sb.OpenBlock ();
               sb.AppendLine ("&Mode = 'DSP'", true);
               sb.CloseBlock ();
               sb.AppendLine ("EndIf", true);
            }
         }

         // This runs with the full parameter list, not just attrsMappings, and whether or not any
         // parameters exist.
         CommonTemplates.PrintWorkflowParametersInitialization (sb, varsHelper, parameters);

         sb.CloseBlock ();
         sb.AppendLine ("EndStub", true);
         sb.CloseBlock ();
         sb.AppendLine ("}", true);

         CommonTemplates.PrintEndWorkflowSection (sb);
         srcHelper.Append (sb.ToString (), false);
      }

      private static void AppedStartEventSection (VariablesHelper varsHelper, SourceCodeHelper srcHelper, IEnumerable<TransactionAttribute> pkeyAttrs, IList<Parameter> parameters)
      {
         SourceCodeBuilder sb = new SourceCodeBuilder ();

         sb.OpenBlock ();
         sb.AppendLine ();
         CommonTemplates.PrintStartWorkflowSection (sb);
         // At the start event, WFCalled is copied into WFCalledSE, which every generated rule
         // tests.
         sb.AppendFormat ("&{0} = &{1}", true, new object[] {
            varsHelper.GetAdded ("WFCalledSE").Name,
            varsHelper.GetAdded ("WFCalled").Name });
         sb.AppendLine ();
         CommonTemplates.PrintEndWorkflowSection (sb);

         // If the text cannot be inserted into a start event block, a new Event Start ... EndEvent
         // block holding it is appended to the end of the events source.
         if (!srcHelper.InsertInNamedCodeBlock (NamedCodeBlockType.Event, "start", sb.ToString (), true))
         {
            srcHelper.Append (String.Concat (new object[] { "Event Start", Environment.NewLine, sb, "EndEvent" }), false);
         }
      }

      private static bool HasModeParameter (IEnumerable<Parameter> parameters)
      {
         // This compares the lowercased Object name with mode; parameters without an Object are
         // ignored.
         return parameters.Any (parameter => parameter.Object != null && parameter.Object.Name.ToLower () ==
                                                "mode");
      }
   }
}
