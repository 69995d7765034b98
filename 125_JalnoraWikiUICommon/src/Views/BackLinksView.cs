/*
 * View listing the objects whose documentation links to the current document, as reported by
 * WikiManager.Provider; a double-click shows that object's page. SetDocumentation rebuilds the
 * list for each document. It returns false when the document is null or has no DocumentationPart
 * with an object. IsVisible asks the provider separately whether the current object has any back
 * links.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Wiki.UI.Common.Views
{
	/// <summary>
	/// Lists the objects whose pages link to the current page (its wiki back links); a
	/// double-click shows the linking object's page.
	/// </summary>
	public class BackLinksView : ViewBase
	{
		private readonly ListView listView1 = new ListView();
		private IDocumentation m_CurrentDoc;

		public BackLinksView()
		{
			listView1.Dock = DockStyle.Fill;
			listView1.View = View.List;
			listView1.DoubleClick += new EventHandler(listView1_DoubleClick);
			Controls.Add(listView1);
		}

		public override bool SetDocumentation(IDocumentation doc)
		{
			// The document is stored before the checks, so IsVisible also reflects a document that
			// this method rejects.
			m_CurrentDoc = doc;
			listView1.Items.Clear();
			DocumentationPart part = doc == null ? null : doc.Part as DocumentationPart;
			if (part == null || part.KBObject == null)
				return false;
			foreach (EntityKey key in WikiManager.Provider.GetBackLinks(part))
			{
				KBObject obj = part.KBObject.Model.Objects.Get(key);
				// Keys that the model no longer resolves are skipped instead of listed.
				if (obj == null)
					continue;
				ListViewItem item = new ListViewItem(obj.Name);
				item.Tag = obj;
				listView1.Items.Add(item);
			}
			return true;
		}

		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			if (listView1.SelectedItems.Count == 1)
				WikiManager.Instance.Show((KBObject)listView1.SelectedItems[0].Tag);
		}

		public override bool IsVisible
		{
			get
			{
				return m_CurrentDoc != null && m_CurrentDoc.Part != null && m_CurrentDoc.Part.KBObject != null
					&& WikiManager.Provider.HasBackLinks(m_CurrentDoc.Part.KBObject);
			}
		}

		public override Icon Icon
		{
			get { return Resources.Icons.backlinks; }
		}

		public override string Title
		{
			get { return Resources.Strings.BackLinks; }
		}

		public override string Name
		{
			get { return "BackLinks"; }
		}
	}
}
