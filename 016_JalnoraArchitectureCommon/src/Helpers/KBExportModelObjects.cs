using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Helpers
{
	/// <summary>
	/// The objects of a model as an import sees them: the items of the export file that the import
	/// brings in answer first, by guid or by the key their header was saved with, and the base
	/// model answers the rest.
	/// </summary>
	public class KBExportModelObjects : KBVirtualModelObjects, IExportModelObjects, IDisposable
	{
		private readonly KBModel m_BaseModel;
		private readonly KBModel m_FactoryModel;
		private readonly KBModel m_ImportModel;
		private readonly IKnowledgeManagerImport m_Import;
		private readonly IEnumerable<IdentityMapItem> m_IdentityMap;
		private readonly Dictionary<Guid, IExportItem> m_KnownItems;
		private readonly Dictionary<EntityKey, IExportItem> m_Headers;
		private readonly List<IExportItem> m_Items;
		private readonly HashSet<EntityKey> m_UsedHeaders;
		private bool m_Disposed;

		public KBExportModelObjects(KBModel baseModel, KBModel factoryModel, KBModel importModel, IKnowledgeManagerImport import, IEnumerable<IExportItem> items, IEnumerable<IdentityMapItem> identityMap)
			: base(baseModel)
		{
			m_BaseModel = baseModel;
			m_FactoryModel = factoryModel;
			m_ImportModel = importModel;
			m_Import = import;
			m_IdentityMap = identityMap ?? Enumerable.Empty<IdentityMapItem>();
			m_KnownItems = new Dictionary<Guid, IExportItem>();
			m_Headers = new Dictionary<EntityKey, IExportItem>();
			m_Items = new List<IExportItem>(items ?? Enumerable.Empty<IExportItem>());
			m_UsedHeaders = new HashSet<EntityKey>();

			CheckForKnownItems();
		}

		/// <summary>
		/// Takes as known the items that are now to be imported (an item's import state may change after the
		/// first check); the first item of a guid wins.
		/// </summary>
		public void CheckForKnownItems()
		{
			foreach (IExportItem item in m_Items)
			{
				if (IsObjectExportItem(item) && MustImport(item) && ConsiderAsKnownItem(item) && !m_KnownItems.ContainsKey(item.Guid))
					m_KnownItems.Add(item.Guid, item);
			}
		}

		/// <summary>
		/// The guid the export's identity map gives an object of that type and name; Guid.Empty when it has none.
		/// </summary>
		public Guid GetGuidFromIdentityMap(Guid type, QualifiedName name)
		{
			foreach (IdentityMapItem map in m_IdentityMap)
			{
				if (map.Type == type && string.Equals(map.FullName, name.ToString(), StringComparison.OrdinalIgnoreCase))
					return map.Guid;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// The keys of the saved headers that no lookup asked for.
		/// </summary>
		[Obsolete("The headers are kept only while the import runs.")]
		public IEnumerable<EntityKey> UnusedHeaders
		{
			get { return m_Headers.Keys.Where(key => !m_UsedHeaders.Contains(key)).ToList(); }
		}

		/// <summary>
		/// A copy over another import model; known items and headers are shared with the source.
		/// </summary>
		protected KBExportModelObjects(KBExportModelObjects fromModel, KBModel importModel)
			: base(fromModel)
		{
			m_BaseModel = fromModel.m_BaseModel;
			m_FactoryModel = fromModel.m_FactoryModel;
			m_ImportModel = importModel;
			m_Import = fromModel.m_Import;
			m_IdentityMap = fromModel.m_IdentityMap;
			m_KnownItems = fromModel.m_KnownItems;
			m_Headers = fromModel.m_Headers;
			m_Items = fromModel.m_Items;
			m_UsedHeaders = fromModel.m_UsedHeaders;
		}

		public KBModel BaseModel
		{
			get { return m_BaseModel; }
		}

		public KBModel FactoryModel
		{
			get { return m_FactoryModel; }
		}

		public KBModel ImportModel
		{
			get { return m_ImportModel; }
		}

		public IKnowledgeManagerImport Import
		{
			get { return m_Import; }
		}

		public IEnumerable<IdentityMapItem> IdentityMap
		{
			get { return m_IdentityMap; }
		}

		#region Item rules

		/// <summary>
		/// Whether lookups of the item's guid are answered from the item.
		/// </summary>
		protected virtual bool ConsiderAsKnownItem(IExportItem item)
		{
			return item != null && item.Guid != Guid.Empty;
		}

		/// <summary>
		/// Whether the item stands for a KB object (rather than model data).
		/// </summary>
		protected virtual bool IsObjectExportItem(IExportItem item)
		{
			return item != null;
		}

		protected virtual bool MustImport(IExportItem exportItem)
		{
			return true;
		}

		protected virtual KBObject ReturnObjectFrom(IExportItem item)
		{
			return item.Object;
		}

		protected virtual EntityKey ReturnKeyFrom(IExportItem item)
		{
			return item.GetOrCreateKey();
		}

		/// <summary>
		/// The guid of the object with the given key; Guid.Empty when neither the saved headers
		/// nor the base model know it.
		/// </summary>
		protected virtual Guid GetGuid(EntityKey key)
		{
			IExportItem item;
			if (m_Headers.TryGetValue(key, out item))
				return item.Guid;

			KBObject obj = base.Get(key);
			return obj != null ? obj.Guid : Guid.Empty;
		}

		#endregion

		#region Lookups

		public override KBObject Get(Guid guid)
		{
			IExportItem item;
			if (m_KnownItems.TryGetValue(guid, out item))
				return ReturnObjectFrom(item);

			return base.Get(guid);
		}

		public override KBObject Get(EntityKey key)
		{
			IExportItem item;
			if (!EntityKey.IsNullOrEmpty(key) && m_Headers.TryGetValue(key, out item))
			{
				m_UsedHeaders.Add(key);
				return ReturnObjectFrom(item);
			}

			return base.Get(key);
		}

		public override EntityKey GetKey(Guid guid)
		{
			IExportItem item;
			if (m_KnownItems.TryGetValue(guid, out item))
				return ReturnKeyFrom(item);

			return base.GetKey(guid);
		}

		#endregion

		#region IExportModelObjects Members

		public void AddHeader(EntityKey key, IExportItem exportItem, bool savingHeader)
		{
			// An object the KB already had (not a header the import saved) counts as used: DeleteUnusedHeaders keeps it.
			if (!savingHeader && !m_Headers.ContainsKey(key))
				m_UsedHeaders.Add(key);
			m_Headers[key] = exportItem;
			if (savingHeader && ConsiderAsKnownItem(exportItem))
				m_KnownItems[exportItem.Guid] = exportItem;
		}

		public void RemoveHeader(EntityKey key)
		{
			m_Headers.Remove(key);
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isDisposing)
		{
			if (m_Disposed)
				return;

			m_Disposed = true;
			if (isDisposing)
			{
				m_KnownItems.Clear();
				m_Headers.Clear();
			}
		}

		#endregion
	}
}
