using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The structure of a data selector: its own variables, its parameters and the root level
	/// with the conditions, orders and defined-by attributes, stored as the DPStructure XML that
	/// DPStructureConverter writes.
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, DataSelectorStructurePart")]
	[Guid("548c0da3-9e98-42e2-8590-f40c8a038d3f")]
	public class DataSelectorStructurePart : KBObjectPart
	{
		private readonly BaseCollection<DataSelectorParameter> m_Parameters = new BaseCollection<DataSelectorParameter>();
		private readonly DataSelectorLevel m_Root;
		private VariablesPart m_Variables;

		public DataSelectorStructurePart(KBObject kbObject)
			: base(typeof(DataSelectorStructurePart).GUID, kbObject)
		{
			m_Variables = new VariablesPart(kbObject);
			m_Root = new DataSelectorLevel(this);
			m_Parameters.DataChanged += new EventHandler(Structure_DataChanged);
			((BaseCollection<Jalnora.Common.Helpers.Structure.IStructureItem>)m_Root.Items).DataChanged += new EventHandler(Structure_DataChanged);
		}

		/// <summary>
		/// A data selector keeps its variables here rather than in a variables part of its own.
		/// </summary>
		public VariablesPart Variables
		{
			get { return m_Variables; }
			set { m_Variables = value; }
		}

		public BaseCollection<DataSelectorParameter> Parameters
		{
			get { return m_Parameters; }
		}

		public DataSelectorLevel Root
		{
			get { return m_Root; }
		}

		/// <summary>
		/// Any change to the parameters or to the root's items marks the part as modified, so it
		/// is saved again.
		/// </summary>
		private void Structure_DataChanged(object sender, EventArgs args)
		{
			SetModeModified(Entity.Modification.Resource, null);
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
