using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The structure of a data selector: its parameters, its own variables and the root level
	/// with the conditions, orders and attributes. Stored by DPStructureConverter.
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, DataSelectorStructurePart")]
	[Guid("7a2c6f5e-1b3d-4c8e-9f0a-2d4b6e8c1a35")]
	public class DataSelectorStructurePart : KBObjectPart
	{
		readonly BaseCollection<DataSelectorParameter> m_Parameters = new BaseCollection<DataSelectorParameter>();
		readonly DataSelectorLevel m_Root;
		VariablesPart m_Variables;

		public DataSelectorStructurePart(KBObject kbObject)
			: base(typeof(DataSelectorStructurePart).GUID, kbObject)
		{
			m_Root = new DataSelectorLevel(this, null);
		}

		public BaseCollection<DataSelectorParameter> Parameters
		{
			get { return m_Parameters; }
		}

		/// <summary>
		/// The root level; it has no parent and its name is not stored.
		/// </summary>
		public DataSelectorLevel Root
		{
			get { return m_Root; }
		}

		/// <summary>
		/// The selector's own variables, which variable parameters and ordered items refer to by id; made empty on first use.
		/// </summary>
		public VariablesPart Variables
		{
			get
			{
				if (m_Variables == null)
					m_Variables = new VariablesPart(KBObject);
				return m_Variables;
			}
			set { m_Variables = value; }
		}

		protected override byte[] SerializeData()
		{
			byte[] data;
			DPStructureConverter.ToByteArray(this, out data);
			return data;
		}

		protected override void DeserializeData(byte[] data)
		{
			DPStructureConverter.FromByteArray(this, data);
		}
	}
}
