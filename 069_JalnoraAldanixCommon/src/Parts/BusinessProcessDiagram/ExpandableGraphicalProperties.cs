/*
 * Graphical properties for a diagram element that can be expanded or collapsed, adding one boolean
 * IsExpanded flag to the base GraphicalProperties. The flag is not kept in a field. It is read and
 * written through the base class's named property store under the key PROP_IS_EXPANDED, so it
 * travels with whatever that store persists.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Organization;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Framework.Diagram.Layout;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Compression;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.Language;
using CaldaTro.Common;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Common.Properties;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Common;
using System.Runtime.Serialization;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    [Serializable]
    public class ExpandableGraphicalProperties : GraphicalProperties
    {
        public const string PROP_IS_EXPANDED = "IsExpanded";

        /// <summary>
        /// Builds its own definition collection of the expandable kind, while the next constructor
        /// lets a caller supply one.
        /// </summary>
        public ExpandableGraphicalProperties()
            : base(new ExpandableGraphicalPropertiesDefinitionCollection())
        {
        }

        public ExpandableGraphicalProperties(PropDefinitionCollection propDefinitionCollection)
            : base(propDefinitionCollection)
        {
        }

        /// <summary>
        /// Has the constructor signature that .NET runtime serialization uses to rebuild an
        /// instance, and hands everything to the base.
        /// </summary>
        public ExpandableGraphicalProperties(SerializationInfo information, StreamingContext context)
            : base(information, context)
        {
        }

        public bool IsExpanded
        {
            get
            {
                return base.GetPropertyValue<bool>(PROP_IS_EXPANDED);
            }
            set
            {
                base.SetPropertyValue(PROP_IS_EXPANDED, value);
            }
        }
    }
}
