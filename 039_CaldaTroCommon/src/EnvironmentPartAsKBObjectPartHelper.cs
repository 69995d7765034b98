/*
 * Wraps an EnvironmentsPart so it can appear as a part of a ModelAsKBObjectHelper, registered with
 * the descriptor name "Generators". The part type is identified by this class's Guid attribute,
 * and both serialization overloads forward directly to the wrapped part.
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
	[Guid("2d3d6771-bfad-42dd-96ce-4741e440a095")]
	[KBObjectPartDescriptor("Generators", "Jalnora.Architecture.Common.Resources.Icons, Environments", typeof(Jalnora.Architecture.Common.Resources.Icons))]
	public class EnvironmentPartAsKBObjectPartHelper : KBObjectPart
	{
		private EnvironmentsPart m_Part;
		public EnvironmentPartAsKBObjectPartHelper(ModelAsKBObjectHelper parent, EnvironmentsPart part)
			: base(typeof(EnvironmentPartAsKBObjectPartHelper).GUID, parent)
		{
			m_Part = part;
		}

		/// <summary>
		/// Lets assembly code reach the wrapped environments part directly.
		/// </summary>
		internal EnvironmentsPart InnerPart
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
