/*
 * Pulls roles from GAM into the design model. The GAM interop export procedure writes
 * RolesFromGam.xml in the workflow temp folder, and only if it succeeds is that file parsed and
 * each role merged into the target design model. Roles are matched first by GUID, then by name in
 * the root module, and are then updated, adopted or created. The run condition matches the export
 * command: integrated security on and GAM role sync not disabled. An exception partway through the
 * merge ends the section as failed, but roles saved before it stay saved.
 */
using System;
using System.IO;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.ConfigGx;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Entities;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Services;

namespace Jalnora.Aldanix.BL.Build
{
    internal class ImportRolesFromGamCommand : GamInteropBaseCommand
    {
        // ReSharper disable InconsistentNaming
        private const string TAG_ROLE = "WFSDTRoles.WFSDTRole";
        private const string TAG_ROLE_NAME = "Name";
        private const string TAG_ROLE_DESCRIPTION = "Description";
        private const string TAG_ROLE_GUID = "GUID";
        private const string ROLES_FROM_GAM_FILE_NAME = "RolesFromGam.xml";

        public ImportRolesFromGamCommand(KBModel targetModel, PlatformDescriptor descriptor)
            : base(targetModel, descriptor)
        {
        }

        protected override bool GetExecutionRequired()
        {
            // Sync counts as disabled only for the exact config value "true"; any other value
            // leaves the command required when integrated security is on.
            return DesignModel.GetPropertyValue<bool>("EnableIntegratedSecurity")
                && !string.Equals(ConfigGx.GetValue(TargetModel.KB, "DisableGamRolesSync"), "true");
        }

        protected override bool InternalDo()
        {
            bool result = false;
            OutputTarget.StartSection(Messages.ImportRolesFromGam, Messages.ImportRolesFromGam);
            try
            {
                GxEnvironment workflowEnvironment = KBModelHelper.GetWorkflowEnvironment(TargetModel);
                string rolesFromGamPath = Path.Combine(KBModelHelper.GetWorkflowTempFullPath(workflowEnvironment), ROLES_FROM_GAM_FILE_NAME);
                // The procedure chosen here produces the file read below; for any other
                // environment type result stays false and nothing is read.
                switch (KBModelHelper.GetWorkflowEnvironmentType(TargetModel))
                {
                    case GeneratorType.JavaWin:
                    case GeneratorType.JavaWeb:
                        result = ExecGamInteropProcJava("com.pelnodor.apwfexportgamroles", new string[] { string.Format("\"{0}\"", rolesFromGamPath) });
                        break;
                    case GeneratorType.CSharpWeb:
                    case GeneratorType.NetCore:
                        result = ExecGamInteropProcNet("apwfexportgamroles.exe", new string[] { string.Format("\"{0}\"", rolesFromGamPath) });
                        break;
                }

                // Parsing depends on the procedure having succeeded; a false result leaves the
                // model untouched.
                if (result)
                {
                    KBModel TargetDesignModel = TargetModel.GetDesignModel();
                    using (XmlTextReader rolesFromGamReader = new XmlTextReader(rolesFromGamPath))
                    {
                        // With no resolver, external resources such as DTDs or entities referenced
                        // by the file are not fetched.
                        rolesFromGamReader.XmlResolver = null;
                        rolesFromGamReader.WhitespaceHandling = WhitespaceHandling.Significant;
                        while (rolesFromGamReader.Read())
                        {
                            // Each role element is handled as its own subtree; all other nodes are
                            // passed over by this outer loop.
                            if (rolesFromGamReader.NodeType == XmlNodeType.Element && rolesFromGamReader.LocalName == TAG_ROLE)
                            {
                                // node holds the name of the last element opened, so the text node
                                // that follows is assigned to the matching field.
                                string node = null;
                                string roleName = null;
                                string roleDesc = null;
                                Guid roleGuid = Guid.Empty;

                                // ReadSubtree limits the inner loop to this role; when it ends,
                                // the outer reader continues after the role's end element.
                                XmlReader roleData = rolesFromGamReader.ReadSubtree();
                                while (roleData.Read())
                                {
                                    // Only text nodes carry values, so an empty element such as
                                    // <Name/> leaves its field null.
                                    if (roleData.NodeType == XmlNodeType.Element)
                                    {
                                        node = roleData.LocalName;
                                    }
                                    else if (roleData.NodeType == XmlNodeType.Text)
                                    {
                                        if (node == TAG_ROLE_NAME)
                                        {
                                            roleName = roleData.Value;
                                        }
                                        else if (node == TAG_ROLE_DESCRIPTION)
                                        {
                                            roleDesc = roleData.Value;
                                        }
                                        else if (node == TAG_ROLE_GUID)
                                        {
                                            // GUID text that Guid cannot parse throws here, which
                                            // aborts the rest of the import through the catch
                                            // below.
                                            roleGuid = new Guid(roleData.Value);
                                        }
                                    }
                                }
                                // A role without Name text is skipped entirely.
                                if (roleName != null)
                                {
                                    // The GUID lookup comes first; only when it finds nothing is
                                    // the role looked up by name in the root module.
                                    KBObject obj = TargetDesignModel.Objects.Get(roleGuid);
                                    if (obj == null)
                                    {
                                        obj = TargetDesignModel.Objects.Get("", new QualifiedName(TargetDesignModel.RootModule, roleName));
                                        if (obj != null)
                                        {
                                            // A same-named object that is not a RoleObject is left
                                            // alone, and no role is created for it.
                                            if (obj is RoleObject)
                                            {
                                                // The existing role takes GAM's description and
                                                // GUID, so a later import can find it by GUID.
                                                obj.Description = roleDesc;
                                                obj.Guid = roleGuid;
                                                obj.Dirty = true;
                                                obj.Save();
                                            }
                                        }
                                        else
                                        {
                                            // When neither GUID nor name matches, a new role is
                                            // created that carries GAM's GUID.
                                            RoleObject role = RoleObject.Create(TargetDesignModel);
                                            role.Name = roleName;
                                            role.Description = roleDesc;
                                            role.Guid = roleGuid;
                                            role.Save();
                                        }
                                    }
                                    else if (obj is RoleObject)
                                    {
                                        // A role found by GUID is saved only on a difference: a
                                        // role renamed in GAM gets its new name here, while an
                                        // unchanged role is not rewritten.
                                        if (obj.Name != roleName || obj.Description != roleDesc)
                                        {
                                            obj.Name = roleName;
                                            obj.Description = roleDesc;
                                            obj.Save();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the export command, the exception itself is also written to the output
                // before being logged.
                result = false;
                OutputTarget.AddErrorLine(Messages.UnexpectedError);
                OutputTarget.AddErrorLine(ex);
                ExceptionManager.LogException(ex);
            }
            OutputTarget.EndSection(Messages.ImportRolesFromGam, Messages.ImportRolesFromGam, result);
            return result;
        }
    }
}
