/*
 * Builds a read-only summary page that lists the display name and text value of every visible
 * property editor on the given wizard pages. Rows sit under one header per page: the descriptor's
 * Group for GXWizardPage instances and the page title for other pages. Pages with the same header
 * share one group. All the work happens in the constructor, so the summary shows the values as
 * they are at construction time and is not refreshed afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.Collections.Generic;

using Jalnora.Common.Controls.Descriptors;
using Jalnora.Common.Controls.Properties;
using Jalnora.Common.Descriptors;
using Jalnora.Common.Controls;

using Crownwood.Magic.Controls;
using Crownwood.Magic.Collections;
using Jalnora.Common.Wizard.Resources;

namespace Jalnora.Common.Wizard
{
	public class GXSummaryPage : WizardPage
	{
		/// <summary>
		/// Four-space indent added before each property name in the first column.
		/// </summary>
		private const string MARGIN = "    ";
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnH1;
		private System.Windows.Forms.ColumnHeader columnH2;

		public GXSummaryPage(WizardPageCollection pages)			
			: this(pages, String.Empty)
		{
		}

		public GXSummaryPage(WizardPageCollection pages, string caption)
		{
			InitComponent();

			// A caption that is empty or only whitespace leaves CaptionTitle at its default.
			if (!String.IsNullOrEmpty(caption.Trim()))
			{
				CaptionTitle = caption.Trim();
			}			

			foreach(WizardPage WizardPage in pages)			
			{
				ListViewGroup group = new ListViewGroup(WizardPage.Title, HorizontalAlignment.Left);
				if (WizardPage is GXWizardPage)
				{
					group = new ListViewGroup(((GXWizardPage)WizardPage).Descriptor.Group, HorizontalAlignment.Left);
				}

				bool groupExists = false;
				
				// Reuses an existing group whose header compares equal, so pages with the same
				// Group add their rows to one group instead of creating a duplicate.
				foreach (ListViewGroup g in this.listView1.Groups)
				{
					if (g.Header.CompareTo(group.Header) == 0)
					{
						groupExists = true;
						group = g;
						break;
					}
				}

				if (!groupExists)
				{
					this.listView1.Groups.Add(group);
				}

				foreach (Control Control in WizardPage.Controls)
				{
					if (Control is PropertyEditor)
					{
						PropertyEditor editor = Control as PropertyEditor;
						ListViewItem item = new ListViewItem(new string[] { MARGIN + editor.DisplayName, editor.ValueAsText });
                        item.Group = group;

						// An item is built for every editor but only added when the editor's
						// control is visible.
						if (editor.ControlVisible)
							this.listView1.Items.Add(item);
					}
				}
			}
		}

		private void InitComponent()
		{
			this.SubTitle = Messages.Summary;

			columnH1 = new System.Windows.Forms.ColumnHeader();
			columnH1.Text = Messages.Name;
			columnH2 = new System.Windows.Forms.ColumnHeader();
			columnH2.Text = Messages.Value;

			this.listView1 = new System.Windows.Forms.ListView();
			this.SuspendLayout();

			this.listView1.Location = new System.Drawing.Point(0,0);
			this.listView1.Name = "listView1";
			// The starting size does not matter at run time, because Dock Fill resizes the list to
			// fill the page.
			this.listView1.Size = new System.Drawing.Size(121, 97);
			this.listView1.TabIndex = 0;

			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.BackColor = this.BackColor;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.View = System.Windows.Forms.View.Details;

			this.listView1.SizeChanged += new EventHandler(listView1_SizeChanged);

			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnH1, columnH2});
			this.listView1.FullRowSelect = true;				

			this.Controls.Add(this.listView1);
			this.ResumeLayout(false);
		}

		private void listView1_SizeChanged(object sender, EventArgs e)
		{
			// Each column gets half the width minus 10 pixels; for example, a 400-pixel list gives
			// two 190-pixel columns.
			columnH1.Width = listView1.Size.Width / 2 - 10;
			columnH2.Width = columnH1.Width;
		}
	}
}
