/*
 * Tool window listing every WikiFileKBObject of one model by name and description; a double-click
 * opens that file's page through WikiManager. Initialize must be called once after construction,
 * since it builds the columns, wires the handler and fills the list. A null model leaves the list
 * empty.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.FrameworkDE;
using CaldaTro.Common.Wiki;

namespace Jalnora.Wiki.UI.Common.ToolWindows
{
	/// <summary>
	/// Lists the wiki's files (WikiFileKBObject) of a model; double-clicking one shows its page.
	/// </summary>
	public class FilesToolWindow : AbstractToolWindow
	{
		readonly KBModel m_Model;
		readonly ListView m_List = new ListView();

		public FilesToolWindow(KBModel model)
		{
			m_Model = model;
		}

		public void Initialize()
		{
			ToolName = "Files";
			m_List.Dock = DockStyle.Fill;
			m_List.View = View.Details;
			m_List.FullRowSelect = true;
			m_List.Columns.Add("Name", 200);
			m_List.Columns.Add("Description", 300);
			m_List.DoubleClick += new EventHandler(List_DoubleClick);
			Controls.Add(m_List);
			Fill();
		}

		void Fill()
		{
			m_List.Items.Clear();
			if (m_Model == null)
				return;
			foreach (WikiFileKBObject file in WikiFileKBObject.GetAll(m_Model))
			{
				ListViewItem item = new ListViewItem(new string[] { file.Name, file.Description });
				// Keeping the file in Tag lets the double-click handler pass it to WikiManager
				// without a lookup.
				item.Tag = file;
				m_List.Items.Add(item);
			}
		}

		void List_DoubleClick(object sender, EventArgs e)
		{
			if (m_List.SelectedItems.Count == 1)
				WikiManager.Instance.Show((KBObject)m_List.SelectedItems[0].Tag);
		}
	}
}
