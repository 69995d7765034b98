using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.TeamDev;

namespace Jalnora.Packages.NormeTra.Services
{
	/// <summary>
	/// The server's changes that TeamDevClientService.JustReceiveChanges received for a model (the server's export
	/// file): their items to preview, and their import into the model, after which the model's updates start at
	/// the server's time of the request.
	/// </summary>
	internal class TeamDevClientUpdate : ITeamDevClientUpdate
	{
		private readonly TeamDevClientService m_Service;
		private readonly KBModel m_Model;
		private readonly DateTime m_ServerDate;
		private readonly IKnowledgeManagerImport m_Import;
		private readonly List<IExportItem> m_Items;
		private readonly IList<ExportAction> m_Actions;
		private readonly IList<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> m_IdentityMap;

		public TeamDevClientUpdate(TeamDevClientService service, KBModel model, string file, DateTime serverDate)
		{
			m_Service = service;
			m_Model = model;
			m_ServerDate = serverDate;
			FilePath = file == null ? null : Path.GetDirectoryName(file);
			if (file != null)
			{
				IList<IExportItem> items;
				BLServices.KnowledgeManager.ExploreExport(file, model, ExploreExportOptions.Default, out items, out m_Actions, out m_IdentityMap);
				m_Items = items.ToList();
				m_Import = BLServices.KnowledgeManager.PrepareImport(file, model, ImportOptions.NoBackup);
			}
			else
				m_Items = new List<IExportItem>();
		}

		public string FilePath { get; private set; }

		public bool Cancel { get; set; }

		public IEnumerable<TeamDevUpdateItem> Items
		{
			get
			{
				return m_Items.Select(item => new TeamDevUpdateItem(item, item.Guid, item.Type, item.ObjectName, item.ObjectDescription, item.ExportItemMode,
					item.LastUpdate ?? DateTime.MinValue, null, null, null)).ToList();
			}
		}

		public IExportItem GetItemPreview(TeamDevUpdateItem item)
		{
			return GetExportItem(item);
		}

		public IExportItem GetExportItem(TeamDevUpdateItem item)
		{
			return m_Items.FirstOrDefault(exportItem => exportItem.Guid == item.ObjectGuid && exportItem.Type == item.Type);
		}

		public void IgnoreForUpdate(IExportItem exportItem)
		{
			m_Items.Remove(exportItem);
		}

		public bool Update(IEnumerable<TeamDevUpdateItem> items)
		{
			HashSet<Guid> selected = new HashSet<Guid>(items.Select(item => item.ObjectGuid));
			m_Items.RemoveAll(item => !selected.Contains(item.Guid));
			return Update();
		}

		/// <summary>
		/// Imports the items into the model. With no pending commit before, the model then equals the server's
		/// version, so its pending commits start after the import.
		/// </summary>
		public bool Update()
		{
			if (Cancel)
				return false;
			bool pending = m_Service.GetLocalChanges(m_Model).Any();
			if (m_Import != null && m_Items.Count > 0 && !m_Import.Import(m_Items, m_Actions, m_IdentityMap))
				return false;
			TeamDevClientService.SetLastUpdateDate(m_Model, m_ServerDate);
			if (!pending)
				m_Model.LastCommitDate = DateTime.UtcNow;
			return true;
		}
	}
}
