/*
 * Edits a list of Procedure event handlers in a grid bound to dsProcs. Each row holds the resolved
 * Procedure object in a hidden column and its name in the visible, editable column. The
 * EventHandlers setter loads rows and the getter reads the objects back. On load, the name column
 * gets an autocomplete editor limited to procedures, with a "..." button that opens the object
 * selector. A typed name must resolve to a procedure before the cell can be left. The Delete key
 * removes the selected rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Controls;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Resources;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.UI.Framework;
using Infragistics.Win.UltraWinGrid;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common;

namespace Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor
{
	/// <summary>
	/// Summary description for EventHandlersDialog.
	/// </summary>
	public partial class EventHandlersDialog : System.Windows.Forms.Form
	{
		const string PROC_OBJECT_KEY = "ProcedureData";
		const string PROC_NAME_KEY = "Procedure";
		/// <summary>
		/// While false, grdProcedures_BeforeExitEditMode skips name resolution.
		/// txtProcedure_EditorButtonClick clears it while writing an already chosen object into the
		/// row.
		/// </summary>
		bool m_ValidateCell = true;
		public EventHandlersDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The getter is lazy and yields only rows whose hidden object cell is not DBNull. A new
		/// row whose name never resolved therefore adds nothing. The setter discards all existing
		/// rows, and a null value throws when enumerated.
		/// </summary>
		public IEnumerable<Procedure> EventHandlers
		{
			get
			{
				foreach(Infragistics.Win.UltraWinDataSource.UltraDataRow row in this.dsProcs.Rows)
				{
					if(row[PROC_OBJECT_KEY] != System.DBNull.Value)
					{
						yield return row[PROC_OBJECT_KEY] as Procedure;
					}
				}
			}
			set
			{
				this.dsProcs.Rows.Clear();
				foreach(Procedure procedure in value)
					this.dsProcs.Rows.Add(new object[] { procedure,procedure.Name});
			}
		}

		private void EventHandlersDialog_Load(object sender, System.EventArgs e)
		{
			this.btnOk.Text = Messages.Ok;
			this.btnCancel.Text = Messages.Cancel;

			AutocompleteTextBox autocompleteTextBox = new AutocompleteTextBox();
			KBObjectItemsProvider provider = new KBObjectItemsProvider();
			provider.Types.Add(typeof(Procedure).GUID);
			// The callable filter is applied only when AldanixInfoHelper.IsStandaloneRunning is
			// true; otherwise every procedure is offered.
			if (AldanixInfoHelper.IsStandaloneRunning)
				provider.Filters.Add(IsObjectCallableFromWF);
			autocompleteTextBox.ItemsProvider = provider;
			
			Infragistics.Win.UltraWinEditors.EditorButton selectObject = new Infragistics.Win.UltraWinEditors.EditorButton("SelectObject");
			selectObject.Text = "...";
			autocompleteTextBox.ButtonsRight.Add(selectObject);
			autocompleteTextBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(txtProcedure_EditorButtonClick);

			this.grdProcedures.BeginUpdate();

			this.grdProcedures.DisplayLayout.Bands[0].Columns[PROC_NAME_KEY].Header.Caption = Messages.EventHandlerProcedures;
			// This replaces the name column's default editor, so typing gets autocomplete and the
			// "..." button. It relies on the band and columns created in InitializeComponent.
			this.grdProcedures.DisplayLayout.Bands[0].Columns[PROC_NAME_KEY].Editor = autocompleteTextBox.Editor;
			this.grdProcedures.KeyDown +=new KeyEventHandler(grdProcedures_KeyDown);
			this.grdProcedures.BeforeExitEditMode+=new BeforeExitEditModeEventHandler(grdProcedures_BeforeExitEditMode);
			this.grdProcedures.EndUpdate();

			
		}

		void grdProcedures_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete && this.grdProcedures.Selected != null && this.grdProcedures.Selected.Rows != null &&
				this.grdProcedures.Selected.Rows.Count > 0)
			{
				e.Handled = true;
				// The selection is copied to an array before any row is deleted, so deletion never
				// runs while the selection collection is being enumerated. Rows are then removed
				// from last to first, and false is passed to suppress the grid's delete prompt.
				Infragistics.Win.UltraWinGrid.UltraGridRow[] rows = new Infragistics.Win.UltraWinGrid.UltraGridRow[grdProcedures.Selected.Rows.Count];
				int i = 0;
				foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in grdProcedures.Selected.Rows)
				{
					rows[i] = row;
					i++;
				}
				for(i = rows.Length-1 ;i >= 0; i--)
				{
					rows[i].Delete(false);
				}

			}
		}

		void grdProcedures_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			//sin esto no sale del evento hasta que el usuario lo confirma.
			if(e.CancellingEditOperation )
				return;
			if(m_ValidateCell)
			{
				// The typed text is resolved by name against the root module. A match is stored in
				// the hidden column, which is what EventHandlers returns. No match sets e.Cancel,
				// which keeps the user in the cell.
				KBObject obj = KBObject.ResolveName(UIServices.KB.WorkingEnvironment.DesignModel.RootModule, typeof(Procedure).GUID, this.grdProcedures.ActiveCell.Text);
				if(obj != null)
				{
					this.grdProcedures.ActiveRow.Cells[PROC_OBJECT_KEY].Value = obj;
				}
				else
				{
					e.Cancel = true;
					return;
				}
			}
		}

		private void txtProcedure_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			SelectObjectOptions opt = new SelectObjectOptions();
			opt.MultipleSelection = false;
			opt.OptionsNameIdentifier = "TxtProcedureEditor";
			if (AldanixInfoHelper.IsStandaloneRunning)
				opt.Filters.Add(IsObjectCallableFromWF);
			KBObjectDescriptor kbObjDesc = PackageManager.Manager.GetKBObjectDescriptor(typeof(Procedure).GUID);
			opt.ObjectTypes.Add(kbObjDesc);
			Jalnora.Architecture.Common.Objects.KBObject res = Jalnora.Architecture.UI.Framework.Services.UIServices.SelectObjectDialog.SelectObject(opt);
			if(res != null)
			{
				m_ValidateCell = false;
				this.grdProcedures.ActiveCell.Value = res.Name;
				this.grdProcedures.ActiveRow.Cells[PROC_OBJECT_KEY].Value = res;
				m_ValidateCell = true;
			}
		}

		private void ultraTabSharedControlsPage1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		static bool IsObjectCallableFromWF(IKBObject ikbObj)
		{
			KBObject obj = ikbObj.Object;
			// An object that fails to resolve counts as not callable, as does one whose
			// PWFCallable property is false.
			if (obj != null && obj.GetPropertyValue<bool>("PWFCallable"))
				return true;
			return false;
		}
	}
}
