/*
 * Writes role definitions and the role hierarchy as DataLines records inside one Roles element of
 * a deployment XML writer. Do first emits two fixed roles with ids 0 and 9995, then one definition
 * for each entity. Only after that does a second pass over the entities emit hierarchy records, so
 * every definition precedes every hierarchy record. m_ExportedParents is created in Do and makes
 * ExportRoleHierarchy write a RolHierarchy1 header the first time each parent id appears.
 * Cancellation ends either pass early, but the Roles element is still closed and Do still returns
 * true.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Resources;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Objects.Diagramming;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Commands.XmlExport; 
using Jalnora.Aldanix.Utils;
using Jalnora.Aldanix.Common.Helpers;

using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts.ProcessDiagram;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.ProcessDiagram;
using Jalnora.Aldanix.Common.Parts.TaskFlowGraph;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Expressions;
using CaldaTro.Common.Types;

namespace Jalnora.Aldanix.Interop.Deploy
{
    class ExportRolesCommand: ExportEntityCommand<RoleObject>
    {
		const string TAG_ROLES = "Roles";
        const string TYPE_ROLE_DEFINTION = "RolDefinition";
        const string TYPE_ROLE_HIERARCHY = "RolHierarchy";
        const string TYPE_ROLE_HIERARCHY_1 = "RolHierarchy1";

        /// <summary>
        /// Key names for the three fields of every role definition record.
        /// </summary>
        class RoleDeployProperties
        {
            public const string ID = "PWFRolCod";
            public const string UID = "PWFRolUID";
            public const string NAME = "PWFRolDsc";
        }

        /// <summary>
        /// Key names for the parent and child ids of a hierarchy record; RolHierarchy1 records use
        /// only the parent key.
        /// </summary>
        class RoleHierarchyDeployProperties
        {
            public const string PARENT_ROLE_ID = "PWFParRolCod";
            public const string CHILD_ROLE_ID = "PWFChiRolCod";
        }
		#region Ctor

        public ExportRolesCommand(KBModel targetModel, string deployPath, DeployExportOptions options, XmlWriter writer, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, output)
        {
        }

        public ExportRolesCommand(KBModel targetModel, string deployPath, DeployExportOptions options, XmlWriter writer, IEnumerable<RoleObject> entities, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, entities, output)
        {
        }
		#endregion

        #region CancelableCommand Overrides
        public override bool Do()
        {
            // Recreated on every call, so each run starts with no parents recorded;
            // ExportRoleHierarchy relies on this having run first.
            m_ExportedParents = new Dictionary<int, int>();
            Writer.WriteStartElement(TAG_ROLES);

            //public role
            ExportRole(0, new Guid("0052C515-3D6F-4aca-A237-6FEA92679131"),  "Public");

            //prototyper
            ExportRole(9995, new Guid("0C36E227-7AD4-471c-820C-D2437A4EC704"), "Prototyper");

            foreach (RoleObject role in Entities)
            {
                if (CancelPending)
                    break;

                ExportRole(role.Id, role.Guid, role.Name);
            }

            // A second pass keeps all hierarchy records after all definitions; a role whose
            // ParentRole is null produces no record.
            foreach (RoleObject role in Entities)
            {
                if (CancelPending)
                    break;

                if (role.ParentRole != null)
                {
                    ExportRoleHierarchy(role.Id, role.ParentRole.Id);
                }
            }

            Writer.WriteEndElement();
            return true;
        }
        #endregion

        /// <summary>
        /// Emits one RolDefinition record holding the id, name and GUID, each converted to a
        /// string.
        /// </summary>
        public void ExportRole(int id, Guid guid, string name)
        {
            var l_DataLines = new DataLines { Type = TYPE_ROLE_DEFINTION };

            l_DataLines.Add(RoleDeployProperties.ID, id.ToString());
            l_DataLines.Add(RoleDeployProperties.NAME, name);
            l_DataLines.Add(RoleDeployProperties.UID, guid.ToString());

            DataLines.Serialize(Writer, l_DataLines);
        }

        /// <summary>
        /// Keys are parent role ids that already have a RolHierarchy1 record; the value only
        /// repeats the key, and only membership is tested.
        /// </summary>
        Dictionary<int,int> m_ExportedParents;
        /// <summary>
        /// Example: children 3 and 4 under parent 1 produce RolHierarchy1 for parent 1, then
        /// RolHierarchy 1 to 3, then RolHierarchy 1 to 4; a later child of parent 1 adds only its
        /// own RolHierarchy record.
        /// </summary>
        public void ExportRoleHierarchy(int id, int parentId)
        {
            // I need add the first hierarchy item in order for the bulk to work
            if(!m_ExportedParents.ContainsKey(parentId))
            {
                m_ExportedParents[parentId] = parentId;
                var l_DataLines1 = new DataLines { Type = TYPE_ROLE_HIERARCHY_1 };
                l_DataLines1.Add(RoleHierarchyDeployProperties.PARENT_ROLE_ID, parentId.ToString());
                DataLines.Serialize(Writer, l_DataLines1);
            }
            
            var l_DataLines = new DataLines() { Type = TYPE_ROLE_HIERARCHY };
            l_DataLines.Add(RoleHierarchyDeployProperties.PARENT_ROLE_ID, parentId.ToString());
            l_DataLines.Add(RoleHierarchyDeployProperties.CHILD_ROLE_ID, id.ToString());
            

            DataLines.Serialize(Writer, l_DataLines);
        }
    }
}
