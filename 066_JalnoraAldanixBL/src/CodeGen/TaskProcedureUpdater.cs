/*
 * Adds workflow glue to a procedure. It registers the variables the generated code needs and
 * builds a stub section. When some parameter is Output or Variable, it also builds a section that
 * loads the workflow context and assigns parameters again. Update wraps the procedure's variables,
 * source and parameters in helpers, and the private methods edit those helpers. Only afterwards is
 * the source copied back and the object marked dirty. The whole update is skipped when the source
 * already holds the Workflow block named WFExecute, so running it twice adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Architecture.BL.Messages;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Parser.Rules.Commands;
using Jalnora.Aldanix.Parser.Rules.Events;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Intf;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Parser;

using Procedure = CaldaTro.Common.Objects.Procedure;

namespace Jalnora.Aldanix.BL.CodeGen
{
   internal static class TaskProcedureUpdater
   {
      public static void Update (Procedure procedure, string logDir)
      {
         // Both helpers wrap the procedure's own variables and source. Edits reach the procedure
         // only through the assignments further down.
         VariablesHelper varsHelper = new VariablesHelper (procedure.Variables);
         SourceCodeHelper codeHelper = new SourceCodeHelper (procedure.ProcedurePart.Source);
         IList<Parameter> parameters = CodeGenHelper.GetParameters (procedure);

         // Do not add code if it was already done
         if (!codeHelper.ContainsNamedCodeBlock (NamedCodeBlockType.Workflow, "WFExecute"))
         {
            // Variables are defined first because the source generators look them up by name with
            // GetAdded.
            UpdateVariables (varsHelper, parameters);
            UpdateProcedureSource (varsHelper, codeHelper, parameters);

            // The copy-back and Dirty flag happen only inside the guard, so a procedure that
            // already has the block is left untouched.
            procedure.ProcedurePart.Source = codeHelper.SourceCode;
            procedure.Dirty = true;

            // A null logDir skips the log; any other value is handed to CreateLog.
            if (logDir != null)
               CodeGenHelper.CreateLog (varsHelper, procedure, logDir);
         }
      }

      private static void UpdateVariables (VariablesHelper varsHelper, IEnumerable<Parameter> parameters)
      {
         // Parameters whose Object is null are dropped, so only parameters carrying an Object get
         // variables defined.
         List<ITypedObject> mapVarsToDefine =
            (from parameter in parameters where parameter.Object != null select parameter.Object).ToList ();

         CommonTemplates.DefineActivityAppBasicVariables (varsHelper, mapVarsToDefine);
      }

      private static void UpdateProcedureSource (VariablesHelper varsHelper, SourceCodeHelper srcHelper, IEnumerable<Parameter> parameters)
      {
         // The stub goes in before the output section. Both use InsertInMainProc, so each lands in
         // the main procedure code.
         AppendStubSection (varsHelper, srcHelper, parameters);
         AppendOutputSection (varsHelper, srcHelper, parameters);
      }

      private static void AppendStubSection (VariablesHelper varsHelper, SourceCodeHelper srcHelper, IEnumerable<Parameter> parameters)
      {
         SourceCodeBuilder sb = new SourceCodeBuilder ();
         sb.AppendLine ();
         CommonTemplates.PrintStartWorkflowSection (sb);
         CommonTemplates.PrintActivityAppStubSignature (sb, varsHelper);
         sb.OpenBlock ();
         CommonTemplates.PrintBasicVariablesInitialization (sb, varsHelper);
         CommonTemplates.PrintParametersAssignment (sb, varsHelper, parameters, true);
         CommonTemplates.PrintWorkflowParametersInitialization (sb, varsHelper, parameters);
         sb.CloseBlock ();
         sb.AppendLine ();
         sb.AppendLine ("EndStub", true);
         CommonTemplates.PrintEndWorkflowSection (sb);

         srcHelper.InsertInMainProc (sb.ToString (), false);
      }

      private static void AppendOutputSection (VariablesHelper varsHelper, SourceCodeHelper srcHelper, IEnumerable<Parameter> parameters)
      {
         // Output and Variable parameters both count here. With only other accessors, no output
         // section is generated at all.
         bool hasOut = parameters.Any (parameter => (parameter.Accessor == RuleDefinition.ParameterAccess.Output) ||
                                                    (parameter.Accessor == RuleDefinition.ParameterAccess.Variable));
         if (hasOut)
         {
            SourceCodeBuilder sb = new SourceCodeBuilder ();

            // The Workflow context object is loaded,
            // so that the mapped data is accessible from other object which is not used for but body

            sb.AppendFormat ("&{0}.Load(&{1}, &{2}, &{3})", true,
                                new object[] {
                                varsHelper.GetAdded ("WorkflowContext").Name,
                                varsHelper.GetAdded ("WFProcessDefinitionId").Name,
                                varsHelper.GetAdded ("WFProcessInstanceId").Name,
                                varsHelper.GetAdded ("WFWorkitemId").Name
                                });
            sb.AppendLine ();

            // The assignments below are wrapped in an If on the WFCalled variable.
            sb.AppendFormat ("If &{0}", true, new object[] { varsHelper.GetAdded ("WFCalled").Name });
            sb.AppendLine ();
            sb.OpenBlock ();
            // This uses the same helper as the stub, but with its last argument false.
            CommonTemplates.PrintParametersAssignment (sb, varsHelper, parameters, false);
            sb.AppendLine ();
            sb.CloseBlock ();
            sb.AppendLine ("EndIf");

            srcHelper.InsertInMainProc (sb.ToString (), false);
         }
      }
   }
}
