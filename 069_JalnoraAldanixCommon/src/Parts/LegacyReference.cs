/*
 * Records one reference that a diagram element held and then lost, with the element's id, Guid,
 * name and type, the property's display name, the diagram version and the deletion time. REF_INFO
 * is the tag attached when these are reported as entity references.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework.References;
using Jalnora.Common.Helpers;
using Jalnora.Aldanix.Diagram.Serialization;
using Jalnora.Aldanix.Diagram;
using Jalnora.Common.Diagnostics;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization.Version1;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Module.Common;
using Jalnora.Architecture.Common.Entities;


namespace Jalnora.Aldanix.Common.Parts
{
	public class LegacyReference
	{
		public static string REF_INFO = "LegacyWFRef";
		public KBObjectReference Reference { get; set; }
		public int DiagramVersion { get; set; }
		public DateTime DeletionDate { get; set; }
		public int ElementId { get; set; }
		public Guid ElementGuid { get; set; }
		public string ElementName { get; set; }
		public string ElementType { get; set; }
		public string PropertyName { get; set; }
		public bool Deprecated { get; set; }

		/// <summary>
		/// Equality depends on ElementGuid alone. So the Contains checks that come before each Add
		/// keep at most one legacy reference per element, whichever was recorded first.
		/// </summary>
		public override bool Equals(object obj)
		{
			LegacyReference item = obj as LegacyReference;
			if (item == null)
			{
				return false;
			}
			return item.ElementGuid == this.ElementGuid;
		}

		public override int GetHashCode()
		{
			return this.ElementId ^ this.ElementGuid.GetHashCode();
		}
	}
}
