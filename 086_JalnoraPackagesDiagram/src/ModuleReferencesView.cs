using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.Diagram
{
	/// <summary>
	/// Lists the references from one module's objects to the objects of another module (each with its
	/// interface, public or private), in place of the diagram; its return button goes back to the diagram.
	/// </summary>
	public class ModuleReferencesView : UserControl
	{
		private readonly Label fromLabel = new Label();
		private readonly Label toLabel = new Label();
		private readonly Button returnButton = new Button();
		private readonly ListView list = new ListView();

		public event EventHandler ReturnClicked;
		public event EventHandler SelectedObjectsChanged;

		public ModuleReferencesView()
		{
			Panel top = new Panel();
			top.Dock = DockStyle.Top;
			top.Height = 44;
			returnButton.Text = "<";
			returnButton.Width = 30;
			returnButton.Dock = DockStyle.Left;
			returnButton.Click += delegate { if (ReturnClicked != null) ReturnClicked(this, EventArgs.Empty); };
			fromLabel.Dock = DockStyle.Top;
			toLabel.Dock = DockStyle.Top;
			Panel labels = new Panel();
			labels.Dock = DockStyle.Fill;
			labels.Controls.Add(toLabel);
			labels.Controls.Add(fromLabel);
			top.Controls.Add(labels);
			top.Controls.Add(returnButton);

			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			list.FullRowSelect = true;
			list.HeaderStyle = ColumnHeaderStyle.None;
			list.Columns.Add(string.Empty, 200);
			list.Columns.Add(string.Empty, 200);
			list.Columns.Add(string.Empty, 80);
			list.SelectedIndexChanged += delegate { if (SelectedObjectsChanged != null) SelectedObjectsChanged(this, EventArgs.Empty); };

			Controls.Add(list);
			Controls.Add(top);
		}

		/// <summary>
		/// The objects of the selected rows (the referencing object of each).
		/// </summary>
		public ICollection SelectedObjects
		{
			get
			{
				List<KBObject> selected = new List<KBObject>();
				foreach (ListViewItem item in list.SelectedItems)
				{
					KBObject obj = item.Tag as KBObject;
					if (obj != null && !selected.Contains(obj))
						selected.Add(obj);
				}
				return selected;
			}
		}

		/// <summary>
		/// Shows each object of module that references an object of refModule, with the referenced object and its
		/// interface.
		/// </summary>
		public void UpdateReferences(Module module, Module refModule)
		{
			list.BeginUpdate();
			list.Items.Clear();
			fromLabel.Text = module != null ? Messages.FormatModuleReferencesFrom(module.Name) : string.Empty;
			toLabel.Text = refModule != null ? Messages.FormatModuleReferencesTo(refModule.Name) : string.Empty;
			if (module != null && refModule != null)
			{
				foreach (KBObject obj in module.Members)
				{
					if (obj is Module)
						continue;
					foreach (Jalnora.Udm.Framework.References.EntityReference eRef in obj.GetReferences())
					{
						KBObject refObj = module.Model.Objects.Get(eRef.To);
						if (refObj == null || refObj is Module || refObj.Module == null || refObj.Module.Id != refModule.Id)
							continue;
						ListViewItem item = new ListViewItem(new string[] { obj.Name, refObj.Name, refObj.IsPublic ? Messages.InterfacePublic : Messages.InterfacePrivate });
						item.Tag = obj;
						list.Items.Add(item);
					}
				}
			}
			if (list.Items.Count == 0)
				list.Items.Add(new ListViewItem(Messages.NoReferencedObjects));
			list.EndUpdate();
		}
	}
}
