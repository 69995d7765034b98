/*
 * Keeps a data view's index list as a part that stores only the index ids. Any change to the
 * collection marks the part dirty. On save, every index not in Unchanged mode is saved first;
 * after the part itself is saved, each index is saved in the composition. Loading rebuilds the
 * list by looking up each stored id in the model.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The indexes of a data view. The part stores the ids of its DataViewIndex objects; before
	/// the data view is saved, new or changed indexes are saved first.
	/// </summary>
	[KBObjectPartDescriptor("Indexes", "CaldaTro.Common.Resources.Images, DataViewIndexesPart")]
	[Guid("3e1d6f0c-98a4-4b1b-8a2b-6e4d0c5a7b31")]
	public class DataViewIndexesPart : KBObjectPart
	{
		readonly BaseCollection<DataViewIndex> m_Indexes = new BaseCollection<DataViewIndex>();

		public DataViewIndexesPart(KBObject kbObject)
			: base(typeof(DataViewIndexesPart).GUID, kbObject)
		{
			m_Indexes.DataChanged += delegate { Dirty = true; };
			// Running before the part is written means every id that SerializeData stores names an
			// index that has itself been saved.
			BeforeSave += delegate
			{
				foreach (DataViewIndex index in m_Indexes)
				{
					if (index.Mode != Jalnora.Common.Mode.Unchanged)
						index.Save();
				}
			};
			// Runs for every index, whether or not it changed.
			AfterSave += delegate
			{
				foreach (DataViewIndex index in m_Indexes)
					SaveInComposition(index);
			};
		}

		public DataView DataView
		{
			get { return KBObject as DataView; }
		}

		public BaseCollection<DataViewIndex> Indexes
		{
			get { return m_Indexes; }
		}

		public void AddIndex(DataViewIndex index)
		{
			m_Indexes.Add(index);
		}

		public bool RemoveIndex(DataViewIndex index)
		{
			return index != null && m_Indexes.Remove(index);
		}

		public void ClearIndexes()
		{
			m_Indexes.Clear();
		}

		public DataViewIndex GetIndex(int indexId)
		{
			// Returns the first index with that id, or null when none matches.
			return m_Indexes.FirstOrDefault(index => index.Id == indexId);
		}

		protected override byte[] SerializeData()
		{
			StringBuilder sb = new StringBuilder("<Indexes>");
			foreach (DataViewIndex index in m_Indexes)
				sb.AppendFormat("<Index Id=\"{0}\"/>", index.Id);
			sb.Append("</Indexes>");
			return Encoding.UTF8.GetBytes(sb.ToString());
		}

		protected override void DeserializeData(byte[] data)
		{
			m_Indexes.Clear();
			if (data == null || data.Length == 0)
				return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Encoding.UTF8.GetString(data));
			foreach (XmlElement e in doc.SelectNodes("Indexes/Index"))
			{
				// Ids that no longer resolve are dropped.
				DataViewIndex index = DataViewIndex.Get(Model, int.Parse(e.GetAttribute("Id")));
				if (index != null)
					m_Indexes.Add(index);
			}
			// Resets the flag that the Adds above may have set, so a freshly loaded part does not
			// count as changed.
			Dirty = false;
		}
	}
}
