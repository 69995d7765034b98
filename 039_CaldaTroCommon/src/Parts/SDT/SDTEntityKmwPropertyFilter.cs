/*
 * Filters KMW serialization of SDT entities so that properties named guid, in any letter case, are
 * skipped when the knowledge manager options ask to skip internal Guids. Everything is serialized
 * when no KnowledgeManagerContext is present in the serialization context.
 */
using System;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.MetadataResources;
using CaldaTro.Common.Types;
using Jalnora.Common;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.Parts.SDT
{
	internal class SDTEntityKmwPropertyFilter : KmwPropertyFilter
	{
		public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
		{
			KnowledgeManagerContext ctx = context["KnowledgeManagerContext"] as KnowledgeManagerContext;

			if (ctx != null && property.Equals("guid", StringComparison.OrdinalIgnoreCase) && ctx.Options.SkipInternalGuids)
				return false;

			return true;
		}
	}
}
