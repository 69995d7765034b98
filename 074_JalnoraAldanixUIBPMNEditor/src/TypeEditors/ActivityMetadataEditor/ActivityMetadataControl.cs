/*
 * Edits an ActivityMetadata's name/value pairs as a two-column StructEditor tree: LoadMetadata
 * puts one root node in the tree, with one ActivityMetadataItem per pair. Each cell reads and
 * writes its pair through ActivityMetadataCell. The ActivityMetadata property rebuilds a metadata
 * object from whatever items the tree holds at that moment. The constructor registers the control
 * with the event service before building the view. Delete removes the selected items unless a cell
 * is being edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Common.Helpers.Phases;
using Jalnora.Common.Controls.Editors;
using Jalnora.Common.Explorers;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Common.Helpers;
using Jalnora.Common.Controls.Editors.Zoom;
using Jalnora.Common.Controls.Editors.ItemEditors;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Common.Controls.Resources;
using Jalnora.Packages.Editors.Items;
using Jalnora.Common.Controls.Editors.Find;
using Jalnora.Architecture.Common.Services.History;
using Jalnora.Architecture.Common.Events;
using CaldaTro.Common;


namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityMetadataEditor
{
	internal class ActivityMetadataControl : StructEditor
	{
		private IContainer components;
		public ActivityMetadataControl(ActivityMetadata metadata)
		{
			EventsService.Events.Participate(this);
			InitializeComponent();
			LoadMetadata(metadata);
		}

		/// <summary>
		/// Builds a new ActivityMetadata on every read from the current MetadataItem items, so
		/// edits made in the tree only reach the caller through this getter.
		/// </summary>
		public ActivityMetadata ActivityMetadata
		{
			get
			{
				ActivityMetadata metadataClass = new ActivityMetadata();
				IList<StructItem> metadataItems = new List<StructItem>(GetAllItems(ItemKind.MetadataItem));
				foreach (ActivityMetadataItem item in metadataItems)
				{
					// Null entries are skipped; every other entry contributes its Name and Value
					// in the order GetAllItems returns them.
					if (item != null)
					{
						metadataClass.Add(item.ActivityMetadataItemData.Name, item.ActivityMetadataItemData.Value);
					}
				}
				return metadataClass;
			}
		}

		protected override void DefineColumns(StructEditorColumns columns)
		{
			base.DefineColumns(columns);

			// Both columns use the key strings "name" and "value", which ActivityMetadataCell
			// compares against to pick the field to read or write.
			columns.Add("name", Jalnora.Aldanix.Common.Resources.Messages.Name);
			columns["name"].IsEssential = true;
			columns.Add("value", Jalnora.Aldanix.Common.Resources.Messages.Value);
			columns["value"].IsEssential = true;
		}

		protected override void DefineIcons(StructEditorIcons icons)
		{
			base.DefineIcons(icons);

			icons.Add(ItemKind.Root.Id, Jalnora.Aldanix.Common.Resources.Images.Attribute);
			icons.Add(ItemKind.MetadataItem.Id, Jalnora.Aldanix.Common.Resources.Images.Attribute);
		}

		protected override void DefineItemEditors(StructEditorItemEditors itemEditors)
		{
			base.DefineItemEditors(itemEditors);

			itemEditors.Add(ItemKind.MetadataItem, "name", new TextItemEditor(this));
			itemEditors.Add(ItemKind.MetadataItem, "value", new TextItemEditor(this));
		}

		/// <summary>
		/// Root and MetadataItem kinds both get an ActivityMetadataItem with no data. Data for
		/// MetadataItem is filled in afterwards by InitializeItemData.
		/// </summary>
		protected override StructItem CreateItem(StructItemKind kind)
		{
			if (kind == ItemKind.Root || kind == ItemKind.MetadataItem)
			{
				return new ActivityMetadataItem(this, null);
			}
			return base.CreateItem(kind);
		}

		protected override bool InitializeItemData(StructItem item)
		{
			if (item.Kind == ItemKind.MetadataItem)
			{
				// A newly created row starts with an empty ActivityMetadataItemData, so its cells
				// have a data object to write into.
				item.Data = new ActivityMetadataItemData();
				return true;
			}

			return base.InitializeItemData(item);
		}

		private void LoadMetadata(ActivityMetadata metadata)
		{
			// BeginUpdate is paired with EndUpdate in the finally block, so the editor leaves
			// update mode even if building the tree throws.
			BeginUpdate();
			try
			{
				Clear();
				VirtualItem<ActivityMetadataControl> rootNode = new VirtualItem<ActivityMetadataControl>(this, ItemKind.Root.Id, Jalnora.Aldanix.Common.Resources.Messages.ActivityMetadata, ItemKind.MetadataItem);
				
				// With null metadata the editor stays empty after Clear, with no root node added.
				if (metadata != null)
				{
					ActivityMetadataItemData data;
					ActivityMetadataItem item;
					foreach (KeyValuePair<string, string> aPair in metadata.GetMetadataList())
					{
						data = new ActivityMetadataItemData();
						data.Name = aPair.Key;
						data.Value = aPair.Value;
						item = new ActivityMetadataItem(this, data);

						rootNode.Items.Add(item);
					}
					// The root is inserted only after all children are attached, so the tree
					// receives the whole subtree in one insertion.
					InsertItem(StructPosition.Root(), rootNode);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		protected override void HandleKeyDown(KeyEventArgs e)
		{
			// While a cell is being edited, Delete goes to the base handler so it acts on the
			// edited text rather than removing items.
			if (!IsEditing() && e.KeyCode == Keys.Delete)
			{
				e.Handled = ExecuteDeleteSelected();
			}
			else
			{
				base.HandleKeyDown(e);
			}
		}

		protected bool ExecuteDeleteSelected()
		{
			// The operation checks each selected item with CanDeleteItem before ExecuteDeleteItem
			// removes it. SelectAtEnd is false, so nothing is reselected afterwards.
			EditorOperation operation = new EditorOperation(Jalnora.Common.Controls.Resources.Messages.MMDeleteSelected, CanDeleteItem, ExecuteDeleteItem) { SelectAtEnd = false };
			return ExecuteOperationSelectedItems(operation);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
	internal class ActivityMetadataCell : StructCell
	{
		public ActivityMetadataCell(ActivityMetadataItem item, StructColumn column)
			: base(item, column)
		{
		}

		public override object Value
		{
			get
			{
				// Any column other than "name" or "value", or item data of another type, yields
				// null.
				ActivityMetadataItemData data = Item.Data as ActivityMetadataItemData;
				if (data != null)
				{
					if (Column.Name.Equals("name"))
					{
						return data.Name;
					}
					else if (Column.Name.Equals("value"))
					{
						return data.Value;
					}
				}
				return null;
			}
			set
			{
				// A non-string value is stored as null, because of the as-casts.
				ActivityMetadataItemData data = Item.Data as ActivityMetadataItemData;
				if (data != null)
				{
					if (Column.Name == "name")
						data.Name = value as string;

					if (Column.Name == "value")
						data.Value = value as string;
				}
			}
		}

		public override bool CanRead()
		{
			return true;
		}

		public override bool CanWrite()
		{
			return true;
		}

		public override string Text
		{
			get
			{
				ActivityMetadataItemData data = Item.Data as ActivityMetadataItemData;

				// Starts as an empty string for unknown columns or missing data, but a null Name
				// or Value is still returned as null.
				string text = "";
				if (data != null)
				{
					if (Column.Name == "name")
						text = data.Name;

					if (Column.Name == "value")
						text = data.Value;
				}
				return text;
			}
		}
	}
}
