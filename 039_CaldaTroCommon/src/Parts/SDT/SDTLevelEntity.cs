/*
 * Entity for the level nodes of an SDT structure. It adds nothing to SDTEntity except its own type
 * GUID, entity descriptor and property definition set, so OBJ_TYPE and Guid handling come from the
 * base.
 */
using System;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Selection;
using System.Drawing.Design;
using Jalnora.Common.Framework.Properties;
using CaldaTro.Common.Converters;
using Jalnora.Common.Diagnostics;
using System.Runtime.InteropServices;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.SDT
{
    [ObjectBaseType(ObjectBaseTypeValue.Basic)]
    [ObjectBaseType(ObjectBaseTypeValue.Domain)]
    [ObjectBaseType(ObjectBaseTypeValue.Structured)]
    [KBEntityDescriptor("SDTLevelEntity")]
	[System.Runtime.InteropServices.Guid("A76E9340-BDB9-445d-8F81-CFD4DDD0B0F3")]
    [KmwElement(Name = "LevelInfo", IgnoreElementList = "type,lastUpdate,user")]
    [ObjectPropertyDefinition("SDTLEVEL", DefinitionLoader = "CaldaTro.Resolvers.SDTLEVELDefinitionLoader, CaldaTro.Resolvers")]
    public class SDTLevelEntity : SDTEntity
    {
		/// <summary>
		/// The type id passed to the base is the GUID given by this class's Guid attribute.
		/// </summary>
		internal SDTLevelEntity(SDTStructurePart part)
			: base(part, typeof(SDTLevelEntity).GUID)
		{ }

        protected override void SetInternalProperties()
        {
		    // Only calls the base, so levels get the same internal properties as SDTEntity.
		    base.SetInternalProperties();
        }
    }
}
