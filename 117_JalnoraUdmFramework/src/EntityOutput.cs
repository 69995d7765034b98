using System;

using Jalnora.Common;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// An output stored for one version of an entity (generated data, dates) of a given output
	/// type and type version.
	/// </summary>
	public class EntityOutput
	{
		public EntityKey Key { get; set; }

		public int VersionId { get; set; }

		public int OutputTypeId { get; set; }

		public int OutputTypeVersion { get; set; }

		public DateTime OutputTimestamp { get; set; }

		public BinaryStream Data { get; set; }
	}
}
