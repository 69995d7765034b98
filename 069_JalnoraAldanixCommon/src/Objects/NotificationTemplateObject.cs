/*
 * Defines a KB object type for notification templates, registered through its descriptor
 * attribute. Static helpers create instances and look them up in a model's object collection by
 * id, by qualified name or all at once.
 */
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
    [KBObjectDescriptor("F007F47A-72C4-4e29-B073-77D6F0E9A8EF", "NotificationTemplateObject", "NotificationTemplateObject", "Jalnora.Aldanix.Common.Resources.Images, Notification",
        Description = "Notification template",
        Namespace = "Notification templates",
        Flags = ObjectTypeFlags.ShowInTree | ObjectTypeFlags.AllowFavorite | ObjectTypeFlags.GenerateStructure)]
	[ObjectPropertyDefinition("NotificationTemplate", DefinitionLoader = "CaldaTro.Resolvers.NotificationTemplateDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	[Guid("BA9530D1-01AD-4042-A0A7-AE72924F20AB")]
    public class NotificationTemplateObject : KBObject
    {
        /// <summary>
        /// The type identifier passed to the base is the value of the class's Guid attribute, which
        /// Type.GUID returns.
        /// </summary>
        public NotificationTemplateObject(KBModel model) : base(model, typeof(NotificationTemplateObject).GUID) { }

        public static NotificationTemplateObject Create(KBModel model)
        {
            return Create<NotificationTemplateObject>(model);
        }

        /// <summary>
        /// Looks up by numeric id within the given model's collection of this type.
        /// </summary>
        public static NotificationTemplateObject Get(KBModel model, int id)
        {
            return model.GetObjects<NotificationTemplateObject>().Get(id);
        }

        public static NotificationTemplateObject Get(KBModel model, QualifiedName name)
        {
            return model.GetObjects<NotificationTemplateObject>().Get(name);
        }

        public static IEnumerable<NotificationTemplateObject> GetAll(KBModel model)
        {
            return model.GetObjects<NotificationTemplateObject>();
        }

        /// <summary>
        /// Supplies no name-validation pattern to the base class.
        /// </summary>
        protected override Regex RegexValidateName
        {
            get { return null; }
        }

        /// <summary>
        /// Returns only the object's name as its text.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
	}
}
