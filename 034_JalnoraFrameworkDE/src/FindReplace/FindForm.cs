/*
 * A find dialog that shows an IFindReplaceOptions object in its controls and writes the user's
 * edits back into that object before calling UIServices.FindReplace to run Find or MarkAll on the
 * stored action target. Setting Options fills the search-type drop-down from AllowedSearchTypes
 * and enables each control according to its AllowChange flag. Find texts are kept in a static
 * autocomplete list shared by every instance. The insert button opens a menu of pattern tokens for
 * the selected search type and types the chosen token into the find box. The status bar is set to
 * "Ready" on construction, on visibility changes and on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.FrameworkDE.Resources;

namespace Jalnora.FrameworkDE.FindReplace
{
    /// <summary>
    /// Client find and replace dialog
    /// </summary>
    public class FindForm : Jalnora.Architecture.UI.Framework.Services.FindForm
    {
        /// <summary>
        /// Static, so suggestions persist across dialog instances; each Find click adds the current
        /// find text, and FindTextOptions exposes the same instance.
        /// </summary>
        private static System.Windows.Forms.AutoCompleteStringCollection autoCompleteCollection = new AutoCompleteStringCollection();
        /// <summary>
        /// Passed unchanged to every FindReplace service call.
        /// </summary>
        private FindReplaceAction actionTarget;
        /// <summary>
        /// Changed in place by UpdateOptionsFromControls, so whoever supplied this object sees the
        /// user's edits.
        /// </summary>
        private IFindReplaceOptions options;
        private TextBox findTextBox;
        private Button findButton;
        private Label label1;
        private CheckBox searchTypeCheckBox;
        private ComboBox searchTypeDropDownList;
        private CheckBox matchCaseCheckBox;
        private CheckBox matchWholeWordCheckBox;
        private Button markAllButton;
        private Button closeButton;
        private CheckBox markWithCheckBox;
        private CheckBox searchInSelectionCheckBox;
        private CheckBox searchHiddenTextCheckBox;
        private Button findInsertButton;
        private GroupBox directionGroupBox;
        private RadioButton downRadioButton;
        private RadioButton upRadioButton;
        private System.ComponentModel.Container components;

        public FindForm(FindReplaceAction actionTarget, IFindReplaceOptions options)
        {
            // Must run before the Options setter, because UpdateControlsFromOptions writes to the
            // controls created here.
            this.InitializeComponent();

            this.actionTarget = actionTarget;
            // Goes through the property so the controls are filled from the options; the setter
            // ignores null.
            this.Options = options;

            // Suggest mode drops down matches from the shared collection rather than completing
            // inline.
            this.findTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.findTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.findTextBox.AutoCompleteCustomSource = autoCompleteCollection;

            //Say "Ready"
            UIServices.StatusBar.GetStatusBar().SetText("Ready");
        }

        /// <summary>
        /// Returns the shared static collection itself, so additions through it show up in every
        /// dialog's suggestions.
        /// </summary>
        internal static AutoCompleteStringCollection FindTextOptions
        {
            get { return autoCompleteCollection; }
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not during finalization.
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Close event handler
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            UIServices.StatusBar.GetStatusBar().SetText("Ready");
            base.OnClosed(e);
        }

        /// <summary>
        /// Visible changed event handler
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            UIServices.StatusBar.GetStatusBar().SetText("Ready");
        }
        #region Private

        /// <summary>
        /// Positions and texts come from the localized resources. Mark-with and search-hidden-text
        /// start checked. findButton is the AcceptButton, so Enter runs a find, and closeButton is
        /// the CancelButton, so Esc closes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindForm));
            this.findTextBox = new System.Windows.Forms.TextBox();
            this.findButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.searchTypeCheckBox = new System.Windows.Forms.CheckBox();
            this.searchTypeDropDownList = new System.Windows.Forms.ComboBox();
            this.matchCaseCheckBox = new System.Windows.Forms.CheckBox();
            this.matchWholeWordCheckBox = new System.Windows.Forms.CheckBox();
            this.markAllButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.markWithCheckBox = new System.Windows.Forms.CheckBox();
            this.searchInSelectionCheckBox = new System.Windows.Forms.CheckBox();
            this.searchHiddenTextCheckBox = new System.Windows.Forms.CheckBox();
            this.findInsertButton = new System.Windows.Forms.Button();
            this.directionGroupBox = new System.Windows.Forms.GroupBox();
            this.downRadioButton = new System.Windows.Forms.RadioButton();
            this.upRadioButton = new System.Windows.Forms.RadioButton();
            this.directionGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // findTextBox
            //
            resources.ApplyResources(this.findTextBox, "findTextBox");
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.TextChanged += new System.EventHandler(this.findTextBox_TextChanged);
            //
            // findButton
            //
            resources.ApplyResources(this.findButton, "findButton");
            this.findButton.Name = "findButton";
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // searchTypeCheckBox
            //
            resources.ApplyResources(this.searchTypeCheckBox, "searchTypeCheckBox");
            this.searchTypeCheckBox.Name = "searchTypeCheckBox";
            this.searchTypeCheckBox.CheckedChanged += new System.EventHandler(this.searchTypeCheckBox_CheckedChanged);
            //
            // searchTypeDropDownList
            //
            resources.ApplyResources(this.searchTypeDropDownList, "searchTypeDropDownList");
            this.searchTypeDropDownList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchTypeDropDownList.Name = "searchTypeDropDownList";
            //
            // matchCaseCheckBox
            //
            resources.ApplyResources(this.matchCaseCheckBox, "matchCaseCheckBox");
            this.matchCaseCheckBox.Name = "matchCaseCheckBox";
            //
            // matchWholeWordCheckBox
            //
            resources.ApplyResources(this.matchWholeWordCheckBox, "matchWholeWordCheckBox");
            this.matchWholeWordCheckBox.Name = "matchWholeWordCheckBox";
            //
            // markAllButton
            //
            resources.ApplyResources(this.markAllButton, "markAllButton");
            this.markAllButton.Name = "markAllButton";
            this.markAllButton.Click += new System.EventHandler(this.markAllButton_Click);
            //
            // closeButton
            //
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click +=new EventHandler(closeButton_Click);
            //
            // markWithCheckBox
            //
            resources.ApplyResources(this.markWithCheckBox, "markWithCheckBox");
            this.markWithCheckBox.Checked = true;
            this.markWithCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.markWithCheckBox.Name = "markWithCheckBox";
            this.markWithCheckBox.CheckedChanged += new System.EventHandler(this.markWithCheckBox_CheckedChanged);
            //
            // searchInSelectionCheckBox
            //
            resources.ApplyResources(this.searchInSelectionCheckBox, "searchInSelectionCheckBox");
            this.searchInSelectionCheckBox.Name = "searchInSelectionCheckBox";
            this.searchInSelectionCheckBox.CheckedChanged += new System.EventHandler(this.searchInSelectionCheckBox_CheckedChanged);
            //
            // searchHiddenTextCheckBox
            //
            resources.ApplyResources(this.searchHiddenTextCheckBox, "searchHiddenTextCheckBox");
            this.searchHiddenTextCheckBox.Checked = true;
            this.searchHiddenTextCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.searchHiddenTextCheckBox.Name = "searchHiddenTextCheckBox";
            this.searchHiddenTextCheckBox.CheckedChanged += new System.EventHandler(this.searchHiddenTextCheckBox_CheckedChanged);
            //
            // findInsertButton
            //
            resources.ApplyResources(this.findInsertButton, "findInsertButton");
            this.findInsertButton.Name = "findInsertButton";
            this.findInsertButton.Click += new System.EventHandler(this.findInsertButton_Click);
            //
            // directionGroupBox
            //
            resources.ApplyResources(this.directionGroupBox, "directionGroupBox");
            this.directionGroupBox.Controls.Add(this.downRadioButton);
            this.directionGroupBox.Controls.Add(this.upRadioButton);
            this.directionGroupBox.Name = "directionGroupBox";
            this.directionGroupBox.TabStop = false;
            //
            // downRadioButton
            //
            resources.ApplyResources(this.downRadioButton, "downRadioButton");
            this.downRadioButton.Name = "downRadioButton";
            //
            // upRadioButton
            //
            resources.ApplyResources(this.upRadioButton, "upRadioButton");
            this.upRadioButton.Name = "upRadioButton";
            //
            // FindForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.findButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.directionGroupBox);
            this.Controls.Add(this.findInsertButton);
            this.Controls.Add(this.searchHiddenTextCheckBox);
            this.Controls.Add(this.searchInSelectionCheckBox);
            this.Controls.Add(this.markWithCheckBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.markAllButton);
            this.Controls.Add(this.matchWholeWordCheckBox);
            this.Controls.Add(this.matchCaseCheckBox);
            this.Controls.Add(this.searchTypeDropDownList);
            this.Controls.Add(this.searchTypeCheckBox);
            this.Controls.Add(this.findButton);
            this.Controls.Add(this.findTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindForm";
            this.ShowInTaskbar = false;
            this.directionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Options are synced first so FindText holds the box's text before it is recorded and
        /// searched. The dialog closes only when the service returns a result that asks for it.
        /// </summary>
        private void findButton_Click(object sender, EventArgs e)
        {
            this.UpdateOptionsFromControls();
            autoCompleteCollection.Add(this.options.FindText);
            IFindReplaceResult result = UIServices.FindReplace.Find(this.actionTarget, this.options);

            if (result != null && result.CloseDialog)
                Close();
        }

        /// <summary>
        /// Also runs when UpdateControlsFromOptions assigns the text. A button is toggled only if
        /// its action is allowed; for example, with AllowedActionTypes set to Find alone, typing
        /// toggles findButton and leaves markAllButton's Enabled state as it was.
        /// </summary>
        private void findTextBox_TextChanged(object sender, EventArgs e)
        {
            bool enabled = findTextBox.Text.Length > 0;

            if ((this.options.AllowedActionTypes & FindReplaceActionType.Find) == FindReplaceActionType.Find)
                findButton.Enabled = enabled;

            if ((this.options.AllowedActionTypes & FindReplaceActionType.FindAll) == FindReplaceActionType.FindAll)
                markAllButton.Enabled = enabled;
        }

        /// <summary>
        /// Unlike Find, this neither records the text for autocomplete nor closes the dialog.
        /// </summary>
        private void markAllButton_Click(object sender, EventArgs e)
        {
            this.UpdateOptionsFromControls();
            UIServices.FindReplace.MarkAll(this.actionTarget, this.options);
        }

        /// <summary>
        /// The menu is chosen by comparing the drop-down's selected item with the localized
        /// search-type labels. Each token string is passed as the last argument and read back in
        /// menuItem_Click.
        /// </summary>
        private void findInsertButton_Click(object sender, EventArgs e)
        {
            OwnerDrawContextMenu menu = new OwnerDrawContextMenu();

            if (Messages.FindReplaceSearchTypeRE.Equals(searchTypeDropDownList.SelectedItem))
            {
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOdAnySingleCharacter_re, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, ".")); //anyOneCharacter
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOaZeroOrMore, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "*")); //zeroOrMore
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOpOneOrMore, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "+")); //oneOrMore
                menu.MenuItems.Add(new OwnerDrawMenuItem("-"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOcBeginningOfLine, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "^")); //beginningOfLine
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOsEndOfLine, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "$")); //endOfLine
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MObbWordBoundary, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, @"\b")); //wordBoundary
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MObsWhiteSpace, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, @"\s")); //whiteSpace
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MObnLineBreak, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, @"\n")); //lineBreak
                menu.MenuItems.Add(new OwnerDrawMenuItem("-"));
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOsibAnyOneCharacterInTheSet, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "[ ]")); //set
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOcibAnyOneCharacterNotInTheSet_re, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "[^ ]")); //complementSet
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOvOr, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "|")); //or
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MObbEscapeSpecialCharacter, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, @"\")); //escape
            }
            else if (Messages.FindReplaceSearchTypeWildcards.Equals(searchTypeDropDownList.SelectedItem))
            {
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOaZeroOrMoreOfAnyCharacter, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "*")); //zeroOrMore
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOqAnySingleCharacter_wc, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "?")); //anyOneCharacter
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOhAnySingleDigit, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "#")); // oneDigit
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOsibAnyOneCharacterInTheSet, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "[ ]")); //set
                menu.MenuItems.Add(new OwnerDrawMenuItem(Messages.MOeAnyOneCharacterNotInTheSet_wc, -1,
                    new System.EventHandler(this.menuItem_Click), Shortcut.None, "[! ]")); //complementSet
            }

            // When neither label is selected, for example when the drop-down is empty, no items
            // are added and no menu appears; otherwise it opens at the button's top-right corner.
            if (menu.MenuItems.Count > 0)
                menu.Show(findInsertButton, new Point(this.findInsertButton.ClientRectangle.Right,
                    this.findInsertButton.ClientRectangle.Top));
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // SelectedText replaces the current selection, or inserts at the caret if nothing is
            // selected. Tokens are inserted literally, so "[ ]" arrives with its space for the
            // user to overwrite.
            findTextBox.SelectedText = ((OwnerDrawMenuItem)sender).Tag.ToString();
        }

        #region Check box handlers

        /// <summary>
        /// The insert button needs the box checked and at least one search type listed. The
        /// drop-down additionally needs AllowChange_SearchType.
        /// </summary>
        private void searchTypeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool isEnabled = searchTypeCheckBox.Checked && searchTypeDropDownList.Items.Count > 0;
            this.findInsertButton.Enabled = isEnabled;
            this.searchTypeDropDownList.Enabled = this.options.AllowChange_SearchType & isEnabled;
        }

        #endregion

        /// <summary>
        /// Writes every control back into the shared options object. For SearchType: an unchecked
        /// box gives Normal, and a checked box with the regular-expression label selected gives
        /// RegularExpression. Any other state, including no selection, gives Wildcards.
        /// </summary>
        private void UpdateOptionsFromControls()
        {
            this.options.FindText = this.findTextBox.Text;
            this.options.MatchCase = this.matchCaseCheckBox.Checked;
            this.options.MatchWholeWord = this.matchWholeWordCheckBox.Checked;

            this.options.SearchHiddenText = this.searchHiddenTextCheckBox.Checked;
            this.options.SearchInSelection = this.searchInSelectionCheckBox.Checked;
            this.options.SearchUp = this.upRadioButton.Checked;
            if (!this.searchTypeCheckBox.Checked)
                this.options.SearchType = FindReplaceSearchType.Normal;
            else if (Messages.FindReplaceSearchTypeRE.Equals(this.searchTypeDropDownList.SelectedItem as string))
                this.options.SearchType = FindReplaceSearchType.RegularExpression;
            else
                this.options.SearchType = FindReplaceSearchType.Wildcards;
            this.options.MarkWithBookmarks = this.markWithCheckBox.Checked;
        }

        /// <summary>
        /// Rebuilds the drop-down, regular expressions first, then wildcards, according to
        /// AllowedSearchTypes, and then loads the values.
        /// </summary>
        private void UpdateControlsFromOptions()
        {
            this.searchTypeDropDownList.Items.Clear();
            if ((this.options.AllowedSearchTypes & FindReplaceSearchType.RegularExpression) == FindReplaceSearchType.RegularExpression)
            {
                this.searchTypeDropDownList.Items.Add(Messages.FindReplaceSearchTypeRE);
            }

            if ((this.options.AllowedSearchTypes & FindReplaceSearchType.Wildcards) == FindReplaceSearchType.Wildcards)
            {
                this.searchTypeDropDownList.Items.Add(Messages.FindReplaceSearchTypeWildcards);
            }

            // The search-type box stays disabled when no non-normal type is allowed, so Normal is
            // the only option the user can get.
            this.searchTypeCheckBox.Enabled = this.options.AllowChange_SearchType && this.searchTypeDropDownList.Items.Count > 0;

            this.findTextBox.Enabled = this.options.AllowChange_FindText;
            this.matchCaseCheckBox.Enabled = this.options.AllowChange_MatchCase;
            this.matchWholeWordCheckBox.Enabled = this.options.AllowChange_MatchWholeWord;
            this.downRadioButton.Enabled = this.upRadioButton.Enabled = this.options.AllowChange_SearchUp;
            this.searchHiddenTextCheckBox.Enabled = this.options.AllowChange_SearchHiddenText;
            this.searchInSelectionCheckBox.Enabled = this.options.AllowChange_SearchInSelection;
            this.markWithCheckBox.Enabled = this.options.AllowChange_MarkWithBookmarks;

            // A Normal search still preselects the first entry so the drop-down has a value if the
            // user later checks the box.
            if ((this.options.SearchType & FindReplaceSearchType.Normal) == FindReplaceSearchType.Normal)
            {
                if (this.searchTypeDropDownList.Items.Count > 0)
                    this.searchTypeDropDownList.SelectedIndex = 0;
                else
                    this.searchTypeDropDownList.SelectedItem = null;
            }
            else
            {
                // IndexOf gives -1 when the requested type is not in the list. For example,
                // AllowedSearchTypes = Wildcards with SearchType = RegularExpression leaves
                // nothing selected.
                this.searchTypeDropDownList.SelectedIndex = this.searchTypeDropDownList.Items.IndexOf
                    ((this.options.SearchType & FindReplaceSearchType.RegularExpression) == FindReplaceSearchType.RegularExpression ? Messages.FindReplaceSearchTypeRE : Messages.FindReplaceSearchTypeWildcards);
            }

            this.findTextBox.Text = this.options.FindText;
            this.matchCaseCheckBox.Checked = this.options.MatchCase;
            this.matchWholeWordCheckBox.Checked = this.options.MatchWholeWord;
            this.upRadioButton.Checked = this.options.SearchUp;
            this.downRadioButton.Checked = !this.options.SearchUp;
            this.searchHiddenTextCheckBox.Checked = this.options.SearchHiddenText;
            this.searchInSelectionCheckBox.Checked = this.options.SearchInSelection;
            // If this changes the value, searchTypeCheckBox_CheckedChanged runs and sets the
            // insert button's state.
            this.searchTypeCheckBox.Checked = (this.options.SearchType & FindReplaceSearchType.Normal) != FindReplaceSearchType.Normal;
            this.markWithCheckBox.Checked = this.options.MarkWithBookmarks;

            // Runs last so the drop-down's enabled state matches the final checkbox values,
            // whatever the CheckedChanged handler set.
            this.searchTypeDropDownList.Enabled = this.searchTypeCheckBox.Checked && this.searchTypeCheckBox.Enabled;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Write-only. A null value is ignored, which keeps the previous options and control
        /// values.
        /// </summary>
        public sealed override IFindReplaceOptions Options
        {
            set
            {
                if (value != null)
                {
                    this.options = value;
                    UpdateControlsFromOptions();
                }
            }
        }
        #endregion

        /// <summary>
        /// No action on change; this checkbox, like the next two, is only read when
        /// UpdateOptionsFromControls runs.
        /// </summary>
        private void markWithCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void searchInSelectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void searchHiddenTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
