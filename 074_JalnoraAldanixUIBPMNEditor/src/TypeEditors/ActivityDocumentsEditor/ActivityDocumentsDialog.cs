/*
 * Lets the user pick document objects for an activity and set, for each one, which new, read,
 * update and delete actions are enabled or required. Each row of documentsDS holds an
 * ActivityDocument in a hidden column and the document's name in the visible one. The Documents
 * setter builds the rows from the given list, and the getter collects the row objects back.
 * Activating a row copies its eight flags into the check boxes, and ticking a box writes them back
 * to that row's object. A row's document reference is set either by typing a name or by picking
 * one through the "..." button, and all of these handlers are attached in Load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Aldanix.Common.Controls;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityDocumentsEditor
{
  public partial class ActivityDocumentsDialog : Form
  {
    /// <summary>
    /// Key of the hidden column that stores the ActivityDocument object itself; DOCUMENT_NAME_KEY
    /// is the visible column showing its name, and the designer uses both keys to build the grid
    /// and data source columns.
    /// </summary>
    private const string DOCUMENT_DATA_KEY = "DocumentData";
    private const string DOCUMENT_NAME_KEY = "Document";

    private UltraGrid grdDocuments;
    private UltraDataSource documentsDS;
    private Infragistics.Win.Misc.UltraGroupBox grpOperations;
    private UltraCheckEditor chkDeleteEnabled;
    private UltraCheckEditor chkUpdateEnabled;
    private UltraCheckEditor chkNewEnabled;
    private UltraCheckEditor chkReadEnabled;
    private Label lblRequired;
    private Label lblDelete;
    private Label lblUpdate;
    private Label lblNew;
    private Label lblEnabled;
    private Label lblRead;
    private UltraCheckEditor chkDeleteRequired;
    private UltraCheckEditor chkUpdateRequired;
    private UltraCheckEditor chkNewRequired;
    private UltraCheckEditor chkReadRequired;
    private Jalnora.Common.Controls.Basic.LineControl lineControl1;
    private Button btnOk;
    private Button btnCancel;

    /// <summary>
    /// Turned off while the select button writes the chosen name into the cell, so
    /// BeforeExitEditMode does not look the name up again for an object that is already known.
    /// </summary>
    private bool m_ValidateCell = true;
    /// <summary>
    /// Turned off while the check boxes are loaded from a row. Each Checked assignment raises
    /// actionChanged, which copies all eight boxes at once, so without this the first assignment
    /// would write the other seven boxes, still showing the previous row, over the new row's flags.
    /// </summary>
    private bool m_UpdateActions = true;

    public ActivityDocumentsDialog()
    {
      this.InitializeComponent();
    }

    public ActivityDocumentList Documents
    {
      get
      {
        // Rows whose object has no Document, such as a row added from the template but never given
        // a valid name, are left out of the result.
        ActivityDocumentList list = new ActivityDocumentList();

        foreach (UltraDataRow row in this.documentsDS.Rows)
        {
          ActivityDocument doc = (ActivityDocument)row.GetCellValue(DOCUMENT_DATA_KEY);

          if (doc.Document != null)
            list.Add(doc);
        }

        return list;
      }
      set
      {
        // Entries that are null, have no Document, or whose reference no longer resolves in the
        // design model are dropped. Reading the list back can therefore return fewer entries than
        // were set.
        this.documentsDS.Rows.Clear();

        foreach (ActivityDocument doc in value)
        {
          if (doc != null && doc.Document != null)
          {
            KBObject activityDocument = KBObject.Get(UIServices.KB.WorkingEnvironment.DesignModel, doc.Document.EntityKey);
            if (activityDocument != null)
            {
              // If this runs after Load, documentsDS_RowAdded fires here and stores a fresh
              // ActivityDocument. The next line then replaces it with the caller's object.
              UltraDataRow row = this.documentsDS.Rows.Add();
              row.SetCellValue(DOCUMENT_DATA_KEY, doc);
              row.SetCellValue(DOCUMENT_NAME_KEY, activityDocument.Name);
            }
          }
        }
      }
    }

    private void UpdateActionsForActiveRow()
    {
      UltraGridRow row = this.grdDocuments.ActiveRow;
      if (row != null)
      {
        // Uses "as" and a null check, so a row whose object cell is not an ActivityDocument leaves
        // the check boxes unchanged.
        ActivityDocument doc = row.Cells[DOCUMENT_DATA_KEY].Value as ActivityDocument;
        if (doc != null)
        {
          this.m_UpdateActions = false;
          this.chkNewEnabled.Checked = doc.CreateEnabled;
          this.chkNewRequired.Checked = doc.CreateRequired;
          this.chkReadEnabled.Checked = doc.ReadEnabled;
          this.chkReadRequired.Checked = doc.ReadRequired;
          this.chkUpdateEnabled.Checked = doc.UpdateEnabled;
          this.chkUpdateRequired.Checked = doc.UpdateRequired;
          this.chkDeleteEnabled.Checked = doc.DeleteEnabled;
          this.chkDeleteRequired.Checked = doc.DeleteRequired;
          this.m_UpdateActions = true;
        }
      }
    }

    private void ActivityDocumentsDialog_Load(object sender, EventArgs e)
    {
      //Resources
      this.lblEnabled.Text = Messages.Enabled;
      this.lblRequired.Text = Messages.Required;
      this.lblNew.Text = Messages.New;
      this.lblRead.Text = Messages.Read;
      this.lblUpdate.Text = Messages.Update;
      this.lblDelete.Text = Messages.Delete;
      this.btnOk.Text = Messages.Ok;
      this.btnCancel.Text = Messages.Cancel;
      this.grpOperations.Text = Messages.Actions;
      // This text box is never added to the form. Only its Editor is used, as the cell editor of
      // the name column, and its autocomplete offers only DocumentObject items.
      AutocompleteTextBox txtDocument = new AutocompleteTextBox();
      KBObjectItemsProvider txtDocumentItemsProvider = new KBObjectItemsProvider();
      txtDocumentItemsProvider.Types.Add(typeof(DocumentObject).GUID);
      txtDocument.ItemsProvider = txtDocumentItemsProvider;
      EditorButton txtDocumentSelectEditorButton = new EditorButton("SelectObject");
      txtDocumentSelectEditorButton.Text = "...";
      txtDocument.ButtonsRight.Add(txtDocumentSelectEditorButton);
      txtDocument.EditorButtonClick += new EditorButtonEventHandler(this.txtDocument_EditorButtonClick);

      //Actions events
      this.chkDeleteEnabled.CheckedValueChanged += this.actionChanged;
      this.chkDeleteRequired.CheckedValueChanged += this.actionChanged;
      this.chkNewEnabled.CheckedValueChanged += this.actionChanged;
      this.chkNewRequired.CheckedValueChanged += this.actionChanged;
      this.chkReadEnabled.CheckedValueChanged += this.actionChanged;
      this.chkReadRequired.CheckedValueChanged += this.actionChanged;
      this.chkUpdateEnabled.CheckedValueChanged += this.actionChanged;
      this.chkUpdateRequired.CheckedValueChanged += this.actionChanged;

      //Documents grid
      this.grdDocuments.BeginUpdate();
      this.grdDocuments.DisplayLayout.Bands[0].Columns[DOCUMENT_NAME_KEY].Header.Caption = Messages.Documents;
      this.grdDocuments.DisplayLayout.Bands[0].Columns[DOCUMENT_NAME_KEY].Editor = txtDocument.Editor;
      this.grdDocuments.AfterRowActivate += this.grdDocuments_AfterRowActivate;
      this.grdDocuments.BeforeExitEditMode += this.grdDocuments_BeforeExitEditMode;
      this.grdDocuments.KeyDown += this.grdDocuments_KeyDown;
      this.documentsDS.RowAdded += new RowAddedEventHandler(this.documentsDS_RowAdded);
      this.grdDocuments.EndUpdate();
    }

    /// <summary>
    /// Shared by all eight check boxes and ignores the sender. Every change rewrites the full set
    /// of flags on the active row's object from the current box states.
    /// </summary>
    private void actionChanged(object sender, EventArgs e)
    {
      UltraGridRow row = this.grdDocuments.ActiveRow;
      if (row != null && this.m_UpdateActions)
      {
        ActivityDocument doc = (ActivityDocument)row.Cells[DOCUMENT_DATA_KEY].Value;

        doc.CreateEnabled = chkNewEnabled.Checked;
        doc.CreateRequired = chkNewRequired.Checked;
        doc.ReadEnabled = chkReadEnabled.Checked;
        doc.ReadRequired = chkReadRequired.Checked;
        doc.UpdateEnabled = chkUpdateEnabled.Checked;
        doc.UpdateRequired = chkUpdateRequired.Checked;
        doc.DeleteEnabled = chkDeleteEnabled.Checked;
        doc.DeleteRequired = chkDeleteRequired.Checked;
      }
    }

    private void grdDocuments_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete)
      {
        Selected selected = this.grdDocuments.Selected;

        if (selected != null)
        {
          SelectedRowsCollection rows = selected.Rows;
          if (rows != null && rows.Count > 0)
          {
            e.Handled = true;

            //Remove rows
            UltraGridRow[] rowsToDelete = new UltraGridRow[rows.Count];

            int i = 0;
            foreach (UltraGridRow group in rows)
            {
              rowsToDelete[i] = group;
              ++i;
            }

            for (i = rowsToDelete.Length - 1; i >= 0; --i)
              rowsToDelete[i].Delete(false);
          }
        }
      }
    }

    /// <summary>
    /// Looks up the typed cell text as a DocumentObject name from the design model's root module.
    /// An unknown name cancels leaving edit mode, so the user stays in the cell until the name
    /// resolves or the edit is cancelled. A match replaces the row object's document reference.
    /// </summary>
    private void grdDocuments_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
    {
      if (!e.CancellingEditOperation && m_ValidateCell)
      {
        KBObject doc = KBObject.ResolveName(UIServices.KB.WorkingEnvironment.DesignModel.RootModule,
          typeof(DocumentObject).GUID, this.grdDocuments.ActiveCell.Text);

        if (doc == null)
          e.Cancel = true;
        else
        {
          ActivityDocument activity = (ActivityDocument)this.grdDocuments.ActiveRow.Cells[DOCUMENT_DATA_KEY].Value;
          activity.Document = new KBObjectReference(doc);
        }
      }
    }

    /// <summary>
    /// A row added through the template starts with DBNull in the object column, because that
    /// column allows nulls and has type object. Putting an empty ActivityDocument there lets the
    /// other handlers cast the cell value directly.
    /// </summary>
    private void documentsDS_RowAdded(object sender, RowAddedEventArgs e)
    {
      if (e.Row.GetCellValue(DOCUMENT_DATA_KEY) == DBNull.Value)
        e.Row.SetCellValue(DOCUMENT_DATA_KEY, new ActivityDocument());
    }

    private void grdDocuments_AfterRowActivate(object sender, EventArgs e)
    {
      UpdateActionsForActiveRow();
    }

    /// <summary>
    /// Opens the object selector for a single DocumentObject. A chosen object sets the cell text
    /// and the row's reference directly, with validation off for the assignment.
    /// </summary>
    private void txtDocument_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      SelectObjectOptions options = new SelectObjectOptions()
      {
        MultipleSelection = false,
        OptionsNameIdentifier = "txtDocumentEditor"
      };

      KBObjectDescriptor docDescriptor = PackageManager.Manager.GetKBObjectDescriptor(typeof(DocumentObject).GUID);
      options.ObjectTypes.Add(docDescriptor);
      KBObject doc = UIServices.SelectObjectDialog.SelectObject(options);
      if (doc != null)
      {
        m_ValidateCell = false;
        this.grdDocuments.ActiveCell.Value = doc.Name;
        ActivityDocument activity = (ActivityDocument)this.grdDocuments.ActiveRow.Cells[DOCUMENT_DATA_KEY].Value;
        activity.Document = new KBObjectReference(doc);
        m_ValidateCell = true;
      }
    }
  }
}
