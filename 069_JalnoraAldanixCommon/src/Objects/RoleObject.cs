using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;

using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.Common.Objects
{
    /// <summary>
    /// A workflow role: the participants' role that lanes and tasks are assigned to, with its parent role (PWFRoleParent) and
    /// the documents it may use (PWFRoleDocumentsList).
    /// </summary>
    [KBObjectDescriptor("F007F47A-72C4-4e29-B073-77D6F0E9A8EF", "RoleObject", "RoleObject", "Jalnora.Aldanix.Common.Resources.Images, Role",
        Description = "Workflow role",
        Namespace = "Roles",
        Flags = ObjectTypeFlags.ShowInTree | ObjectTypeFlags.AllowFavorite)]
	[ObjectPropertyDefinition("Role", DefinitionLoader = "CaldaTro.Resolvers.RoleDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	[Guid("8D6C1E0A-3B7F-4C52-9A41-5E2F7B90C3D1")]
    public class RoleObject : KBObject
    {
        /// <summary>
        /// The type identity passed to the base is this class's own Guid attribute, so changing
        /// that attribute changes the stored type.
        /// </summary>
        public RoleObject(KBModel model) : base(model, typeof(RoleObject).GUID) { }

        public static RoleObject Create(KBModel model)
        {
            return Create<RoleObject>(model);
        }

        public static RoleObject Get(KBModel model, int id)
        {
            return model.GetObjects<RoleObject>().Get(id);
        }

        public static RoleObject Get(KBModel model, QualifiedName name)
        {
            return model.GetObjects<RoleObject>().Get(name);
        }

        public static IEnumerable<RoleObject> GetAll(KBModel model)
        {
            return model.GetObjects<RoleObject>();
        }

        /// <summary>
        /// Returning null means this type supplies no name pattern of its own to check object names
        /// against.
        /// </summary>
        protected override Regex RegexValidateName
        {
            get { return null; }
        }

        /// <summary>
        /// The parent role (PWFRoleParent), or null when the role has none or it is not in the model.
        /// </summary>
        public RoleObject ParentRole
        {
            get
            {
                KBObjectReference reference = GetPropertyValue<KBObjectReference>("PWFRoleParent");
                return reference != null ? reference.GetKBObject(Model) as RoleObject : null;
            }
        }

        /// <summary>
        /// Shown by name in lists and property grids.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
	}
}
