/*
 * Wraps a DataStoresPart so it can appear as a part of a ModelAsKBObjectHelper. The part type is
 * identified by the Guid attribute on this class, which is passed to the base constructor. Both
 * serialization overloads forward directly to the wrapped part.
 */
using System.Runtime.InteropServices;
using System;
using System.IO;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.ModelParts;

namespace CaldaTro.Common
{
	[Guid("be3c856e-cbaa-476d-b51b-a31e9280e316")]
	[KBObjectPartDescriptor("DataStores", "Jalnora.Architecture.Common.Resources.Icons, DataStores", typeof(Jalnora.Architecture.Common.Resources.Icons))]
	public class DataStoresPartAsKBObjectPartHelper : KBObjectPart
	{
		private DataStoresPart m_Part;
		public DataStoresPartAsKBObjectPartHelper(ModelAsKBObjectHelper parent, DataStoresPart part)
			: base(typeof(DataStoresPartAsKBObjectPartHelper).GUID, parent)
		{
			m_Part = part;
		}

		/// <summary>
		/// Gives assembly code access to the wrapped part, for example to reach its data without
		/// going through serialization.
		/// </summary>
		internal DataStoresPart InnerPart
		{
			get
			{
				return m_Part;
			}
		}

		public override void Serialize(TextWriter writer)
		{
			m_Part.Serialize(writer);
		}

		public override void Serialize(TextWriter writer, SerializationMode mode)
		{
			m_Part.Serialize(writer, mode);
		}
	}
}
