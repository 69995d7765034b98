/*
 * Declares the workflow calendar as a KB object type: the descriptor and property-definition
 * attributes register it and name the loader of its properties, and the static members reach a
 * model's calendars through that model's typed object collection, by id, by qualified name or all
 * together.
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
    /// <summary>
    /// A workflow calendar: the working time that processes and task deadlines are counted in.
    /// </summary>
    [KBObjectDescriptor("F007F47A-72C4-4e29-B073-77D6F0E9A8EF", "CalendarObject", "CalendarObject", "Jalnora.Aldanix.Common.Resources.Images, Calendar",
        Description = "Workflow calendar",
        Namespace = "Calendars",
        Flags = ObjectTypeFlags.ShowInTree | ObjectTypeFlags.AllowFavorite)]
	[ObjectPropertyDefinition("Calendar", DefinitionLoader = "CaldaTro.Resolvers.CalendarDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	[Guid("C7E2B548-1D9A-4F63-8E05-3A6B2D74F910")]
    public class CalendarObject : KBObject
    {
        /// <summary>
        /// The base receives the GUID from this class's Guid attribute, so the type given is the
        /// one that attribute declares.
        /// </summary>
        public CalendarObject(KBModel model) : base(model, typeof(CalendarObject).GUID) { }

        public static CalendarObject Create(KBModel model)
        {
            return Create<CalendarObject>(model);
        }

        public static CalendarObject Get(KBModel model, int id)
        {
            return model.GetObjects<CalendarObject>().Get(id);
        }

        public static CalendarObject Get(KBModel model, QualifiedName name)
        {
            return model.GetObjects<CalendarObject>().Get(name);
        }

        public static IEnumerable<CalendarObject> GetAll(KBModel model)
        {
            return model.GetObjects<CalendarObject>();
        }

        /// <summary>
        /// Given as null, so this type supplies no name pattern of its own.
        /// </summary>
        protected override Regex RegexValidateName
        {
            get { return null; }
        }

        /// <summary>
        /// A calendar converts to a string as its name alone.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
	}
}
