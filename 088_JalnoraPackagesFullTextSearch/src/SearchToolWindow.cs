using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.FrameworkDE;

namespace Jalnora.Packages.FullTextSearch
{
	/// <summary>
	/// The search results of the current KB: the Search command runs DoSearch with the text typed in the search
	/// box, and the window lists the objects found (name, type, the parts that matched), or says that nothing
	/// was found.
	/// </summary>
	[Guid("4E6AF1B2-57C2-4B63-9F2D-3A1C9E0B7D55")]
	public class SearchToolWindow : AbstractToolWindow
	{
		private readonly ListView m_Results;
		private readonly Label m_Status;

		public SearchToolWindow()
		{
			m_Status = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20 };
			m_Results = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
			m_Results.Columns.Add("Name", 250);
			m_Results.Columns.Add("Type", 120);
			m_Results.Columns.Add("Parts", 200);
			Controls.Add(m_Results);
			Controls.Add(m_Status);
			ToolName = Messages.ShowSearch;
		}

		public override Icon Icon
		{
			get { return Images.IndexerMonitor; }
		}

		/// <summary>
		/// The results of the search for text in the current model.
		/// </summary>
		public IList<IResultItem> LastResults { get; private set; }

		public void DoSearch(string text)
		{
			KBModel model = UIServices.KB != null ? UIServices.KB.CurrentModel : null;
			IList<IResultItem> results = model != null ? Indexer.Instance.Searcher.Search(model, text, "", false).Results : new List<IResultItem>();
			LastResults = results;

			m_Results.BeginUpdate();
			m_Results.Items.Clear();
			foreach (IResultItem item in results)
			{
				List<string> parts = new List<string>();
				foreach (IResultItem part in item.Parts)
				{
					if (!string.IsNullOrEmpty(part.PartName))
						parts.Add(part.PartName);
				}
				ListViewItem row = new ListViewItem(new[] { item.ObjectName, item.ObjectTypeName, string.Join(", ", parts.ToArray()) });
				row.Tag = item;
				m_Results.Items.Add(row);
			}
			m_Results.EndUpdate();
			m_Status.Text = results.Count == 0 ? Messages.FormatNoitemsfoundfor(text) : string.Empty;
		}
	}
}
