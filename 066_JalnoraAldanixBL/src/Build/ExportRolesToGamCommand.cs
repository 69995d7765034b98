/*
 * Writes every role of the design model to RolesToGam.xml in the workflow environment's temp
 * folder, then hands that file to the GAM interop role-import procedure, which is the Java or the
 * .NET one depending on the workflow environment type. GetExecutionRequired runs the command only
 * when integrated security is on and GAM role sync is not disabled in configuration. InternalDo
 * wraps all of its work in an output section whose final status is the procedure's result. Any
 * exception turns into a failed section instead of propagating.
 */
using System;
using System.IO;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.ConfigGx;
using CaldaTro.Common.Entities;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Services;

namespace Jalnora.Aldanix.BL.Build
{
    internal class ExportRolesToGamCommand : GamInteropBaseCommand
    {
        // ReSharper disable InconsistentNaming
        private const string TAG_ROLES = "WFSDTRoles";
        /// <summary>
        /// The dot is a literal character of a single element name, not a nesting of two elements;
        /// XML names allow it.
        /// </summary>
        private const string TAG_ROLE = "WFSDTRoles.WFSDTRole";
        private const string TAG_ROLE_ID = "Id";
        private const string TAG_ROLE_NAME = "Name";
        private const string TAG_ROLE_EMAIL = "Email";
        private const string TAG_ROLE_PARENT = "Parent";
        private const string TAG_ROLE_PARENT_NAME = "ParentName";
        private const string TAG_ROLE_DESCRIPTION = "Description";
        private const string TAG_ROLE_GUID = "GUID";
        private const string ROLES_TO_GAM_FILE_NAME = "RolesToGam.xml";

        public ExportRolesToGamCommand(KBModel targetModel, PlatformDescriptor descriptor)
            : base(targetModel, descriptor)
        {
        }

        protected override bool GetExecutionRequired()
        {
            // Sync counts as disabled only when the config value equals "true" exactly (ordinal,
            // case-sensitive), so a value such as "True" still leaves the command required.
            return DesignModel.GetPropertyValue<bool>("EnableIntegratedSecurity")
                && !string.Equals(ConfigGx.GetValue(TargetModel.KB, "DisableGamRolesSync"), "true");
        }

        protected override bool InternalDo()
        {
            bool result = false;
            OutputTarget.StartSection(Messages.ExportRolesToGam, Messages.ExportRolesToGam);
            try
            {
                GxEnvironment workflowEnvironment = KBModelHelper.GetWorkflowEnvironment(TargetModel);
                string rolesToGamPath = Path.Combine(KBModelHelper.GetWorkflowTempFullPath(workflowEnvironment), ROLES_TO_GAM_FILE_NAME);
                // The file is fully written and closed when this using block ends, before the
                // external procedure is started, so the procedure reads a complete document.
                using (XmlTextWriter rolesToGamWriter = new XmlTextWriter(rolesToGamPath, System.Text.Encoding.UTF8))
                {
                    rolesToGamWriter.Indentation = 3;
                    rolesToGamWriter.WriteStartElement(TAG_ROLES);
                    foreach (RoleObject role in RoleObject.GetAll(DesignModel))
                    {
                        rolesToGamWriter.WriteStartElement(TAG_ROLE);
                        // Id and Guid go through XmlConvert to get XML's culture-independent text
                        // forms.
                        rolesToGamWriter.WriteElementString(TAG_ROLE_ID, XmlConvert.ToString(role.Id));
                        rolesToGamWriter.WriteElementString(TAG_ROLE_NAME, role.Name);
                        rolesToGamWriter.WriteElementString(TAG_ROLE_DESCRIPTION, role.Description);
                        rolesToGamWriter.WriteElementString(TAG_ROLE_GUID, XmlConvert.ToString(role.Guid));
                        // Email, Parent and ParentName are written empty for every role; no value
                        // from the role is used for them.
                        rolesToGamWriter.WriteElementString(TAG_ROLE_EMAIL, "");
                        rolesToGamWriter.WriteElementString(TAG_ROLE_PARENT, "");
                        rolesToGamWriter.WriteElementString(TAG_ROLE_PARENT_NAME, "");
                        rolesToGamWriter.WriteEndElement();
                    }
                    rolesToGamWriter.WriteEndElement();
                }

                // Only the two Java and the two .NET environment types run a procedure; for any
                // other type result stays false and the section ends as failed even though the XML
                // was written.
                switch (KBModelHelper.GetWorkflowEnvironmentType(TargetModel))
                {
                    case GeneratorType.JavaWin:
                    case GeneratorType.JavaWeb:
                        // The path is wrapped in double quotes so that a path containing spaces
                        // stays one command-line argument.
                        result = ExecGamInteropProcJava("com.pelnodor.apwfimportgamroles", new string[] { string.Format("\"{0}\"", rolesToGamPath) });
                        break;
                    case GeneratorType.CSharpWeb:
                    case GeneratorType.NetCore:
                        result = ExecGamInteropProcNet("apwfimportgamroles.exe", new string[] { string.Format("\"{0}\"", rolesToGamPath) });
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures while writing the file or running the procedure end up here: a generic
                // error line is shown, the exception is logged, and the command returns false.
                result = false;
                OutputTarget.AddErrorLine(Messages.UnexpectedError);
                ExceptionManager.LogException(ex);
            }
            OutputTarget.EndSection(Messages.ExportRolesToGam, Messages.ExportRolesToGam, result);
            return result;
        }
    }
}
