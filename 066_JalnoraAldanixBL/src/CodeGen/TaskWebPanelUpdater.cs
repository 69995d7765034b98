/*
 * Adds workflow glue to a web panel. It defines variables for parameters that carry an Object and
 * appends a stub section to the panel's events source. The stub uses the same templates as the
 * procedure stub: start section, signature, basic initialization, parameter assignment and
 * workflow parameter initialization. Nothing changes when the events already contain the Workflow
 * block WFExecute; otherwise the events are copied back and the panel is marked dirty.
 */
using System.Collections.Generic;
using System.Linq;

using CaldaTro.Common;
using CaldaTro.Common.Intf;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;

using WebPanel = CaldaTro.Common.Objects.WebPanel;

namespace Jalnora.Aldanix.BL.CodeGen
{
   internal static class TaskWebPanelUpdater
   {
      public static void Update (WebPanel webPanel, string logDir)
      {
         VariablesHelper varsHelper = new VariablesHelper (webPanel.Variables);
         SourceCodeHelper codeHelper = new SourceCodeHelper (webPanel.Events.Source);
         IList<Parameter> parameters = CodeGenHelper.GetParameters (webPanel);

         // Do not add code if it was already done
         if (!codeHelper.ContainsNamedCodeBlock (NamedCodeBlockType.Workflow, "WFExecute"))
         {
            // Variables are defined first, since the stub is printed from the same
            // VariablesHelper.
            UpdateVariables (varsHelper, parameters);
            UpdateEventsSource (varsHelper, codeHelper, parameters);

            webPanel.Events.Source = codeHelper.SourceCode;
            webPanel.Dirty = true;

            if (logDir != null)
               CodeGenHelper.CreateLog (varsHelper, webPanel, logDir);
         }
      }

      private static void UpdateVariables (VariablesHelper varsHelp, IEnumerable<Parameter> parameters)
      {
         // Parameters with a null Object are skipped. With none left, an empty list is still
         // passed on.
         List<ITypedObject> mapVarsToDefine = (from parameter in parameters where parameter.Object != null select parameter.Object).ToList ();

         CommonTemplates.DefineActivityAppBasicVariables (varsHelp, mapVarsToDefine);
      }

      private static void UpdateEventsSource (VariablesHelper varsHelper,
            SourceCodeHelper srcHelper, IEnumerable<Parameter> parameters)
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
         // The stub is appended at the end of the events source, whereas the procedure updater
         // inserts into the main procedure.
         srcHelper.Append (sb.ToString (), false);
      }
   }
}
