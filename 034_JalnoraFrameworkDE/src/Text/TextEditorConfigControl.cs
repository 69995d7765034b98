/*
 * Binds an ILanguageConfig to a six-tab editor. UpdateControlsFromConfig keeps a reference to the
 * config and copies its values into the controls. UpdateConfigFromForm later writes the control
 * values back into that same object, so the load must come first. Checked-list options are turned
 * into token key names by comparing their display text with resource strings, through the two
 * OptionToToken mapping methods. Highlighting styles are changed directly by the editor event
 * handlers and passed back to the config on save. Outlining entries are edited as clones, and only
 * their Enabled flag is copied back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using ActiproSoftware.SyntaxEditor;

using Jalnora.Common.Controls.Basic;
using Jalnora.Architecture.UI.Framework.Language;

namespace Jalnora.FrameworkDE.Text
{
    public partial class TextEditorConfigControl : UserControl
    {
        /// <summary>
        /// Config loaded by the last UpdateControlsFromConfig call, or null before any load. The
        /// public UpdateConfigFromForm writes into this object and returns it, and the
        /// use-general-config handler does nothing while it is null.
        /// </summary>
        private ILanguageConfig m_Configuration;

        /// <summary>
        /// Runs the parameterless constructor first, so the combo items and handlers exist before
        /// the config values are loaded into the controls.
        /// </summary>
        public TextEditorConfigControl(ILanguageConfig config) : this()
        {
            UpdateControlsFromConfig(config);
        }

        /// <summary>
        /// Builds the control with no config. A caller must call UpdateControlsFromConfig before
        /// UpdateConfigFromForm has anything to write to.
        /// </summary>
        public TextEditorConfigControl()
        {
            InitializeComponent();

            // The border style list gets seven display strings and the corner list two.
            // StringToLineStyle and StringToCornerStyle turn these exact strings back into enum
            // values, so any text added here needs a matching branch there.
            comboBoxBorderStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Dash);
            comboBoxBorderStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_DashDot);
            comboBoxBorderStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Default);
            comboBoxBorderStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Dot);
            comboBoxBorderStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_None);
            comboBoxBorderStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Solid);
            comboBoxBorderStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Wave);

            comboBoxBorderCornerStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_CornerStyle_SinglePixelRounded);
            comboBoxBorderCornerStyle.Items.Add(Jalnora.FrameworkDE.Resources.Messages.Text_CornerStyle_Square);

            // These three handlers are wired here. The remaining handlers for the highlighting
            // editors are wired in InitializeComponent.
            this.dataGridViewAutoReplace.RowValidating += new DataGridViewCellCancelEventHandler(dataGridViewAutoReplace_RowValidating);
            this.checkedListBoxOutlining.ItemCheck += new ItemCheckEventHandler(checkedListBoxOutlining_ItemCheck);
            this.checkBoxUseGeneralConfig.CheckedChanged += new EventHandler(checkBoxUseGeneralConfig_CheckedChanged);
        }

        /// <summary>
        /// Locks or unlocks the tab contents when the user toggles the general-config box. It does
        /// nothing for the general config itself, where the box is hidden. The CheckedChanged event
        /// fires only when the value actually changes, including the assignment made during
        /// UpdateControlsFromConfig.
        /// </summary>
        private void checkBoxUseGeneralConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Configuration != null)
            {
                if (!m_Configuration.IsGeneralConfig)
                {
                    // Checked means the general settings apply, so the local controls are
                    // disabled. For example, checked=true calls SetState(false).
                    this.SetState(!this.checkBoxUseGeneralConfig.Checked);
                }
            }
        }

        /// <summary>
        /// Keeps each outlining item's Enabled flag in step with its check box. ItemCheck is raised
        /// before the check state changes, so the new state is read from e.NewValue and not from
        /// the list. The items are the clones added in UpdateControlsFromConfig, so this writes
        /// only to the clone until the config is saved.
        /// </summary>
        private void checkedListBoxOutlining_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            IOutliningInfo outliningInfo = this.checkedListBoxOutlining.Items[e.Index] as IOutliningInfo;
            if (outliningInfo != null)
            {
                outliningInfo.Enabled = e.NewValue == CheckState.Checked;
            }
        }

        #region HighlightingStyles

        /// <summary>
        /// The selected entry of the style combo, or null when nothing is selected or the entry is
        /// not a HighlightingStyle. Every handler below checks for null before using it.
        /// </summary>
        private HighlightingStyle SelectedHighlightingStyle
        {
            get
            {
                return this.comboBoxHighLigthingStyles.SelectedItem as HighlightingStyle;
            }
        }

        /// <summary>
        /// Restores the selected style from the default registered under its Key. The values are
        /// copied into the same object in place, so the combo entry stays the same. Nothing changes
        /// if no default exists for that key.
        /// </summary>
        private void buttonResetStyle_Click(object sender, EventArgs e)
        {
            if (this.SelectedHighlightingStyle != null)
            {
                IHighlightingStyle defaultStyle = HighlightingStyle.GetDefault(this.SelectedHighlightingStyle.Key);
                if (defaultStyle != null)
                {
                    this.SelectedHighlightingStyle.CopyFrom(defaultStyle);
                    // Runs the selection handler directly with null EventArgs to reload the color,
                    // font and border editors from the restored values.
                    comboBoxHighLigthingStyles_SelectedIndexChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Each editor handler writes its one value into the selected style, then redraws the
        /// preview. The selection handler sets these editors too, so these handlers also run then
        /// and write back the same values they just read.
        /// </summary>
        private void colorEditForeColor_ColorChanged(object sender, EventArgs e)
        {
            if (this.SelectedHighlightingStyle != null)
            {
                this.SelectedHighlightingStyle.ForeColor = this.colorEditForeColor.Color;
                this.UpdateHighlightingStylePreview();
            }
        }

        private void colorEditBackColor_ColorChanged(object sender, EventArgs e)
        {
            if (this.SelectedHighlightingStyle != null)
            {
                this.SelectedHighlightingStyle.BackColor = this.colorEditBackColor.Color;
                this.UpdateHighlightingStylePreview();
            }
        }

        private void colorEditBorderColor_ColorChanged(object sender, EventArgs e)
        {
            if (this.SelectedHighlightingStyle != null)
            {
                this.SelectedHighlightingStyle.BorderColor = this.colorEditBorderColor.Color;
                this.UpdateHighlightingStylePreview();
            }
        }

        private void checkBoxItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectedHighlightingStyle != null)
            {
                this.SelectedHighlightingStyle.Italic = this.checkBoxItalic.Checked;
                this.UpdateHighlightingStylePreview();
            }
        }

        private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectedHighlightingStyle != null)
            {
                this.SelectedHighlightingStyle.Bold = this.checkBoxBold.Checked;
                this.UpdateHighlightingStylePreview();
            }
        }

        /// <summary>
        /// Loads every editor from the newly selected style. Only the fore, back and border color
        /// values are applied to the preview before the editors are updated; the editors then raise
        /// their own change handlers, which refresh the preview again.
        /// </summary>
        private void comboBoxHighLigthingStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxHighLigthingStyles.SelectedItem is IHighlightingStyle)
            {
                this.UpdateHighlightingStylePreview();

                this.colorEditForeColor.Color = this.SelectedHighlightingStyle.ForeColor;
                this.colorEditBackColor.Color = this.SelectedHighlightingStyle.BackColor;
                this.colorEditBorderColor.Color = this.SelectedHighlightingStyle.BorderColor;

                this.checkBoxItalic.Checked = this.SelectedHighlightingStyle.Italic;
                this.checkBoxBold.Checked = this.SelectedHighlightingStyle.Bold;

                // The enum is mapped to its display text before selecting it. Values without a
                // case in LineStyleToString show as the Default entry, and the border-style
                // handler that fires next then stores LineStyle.Default into the style.
                this.comboBoxBorderStyle.SelectedItem = LineStyleToString(this.SelectedHighlightingStyle.BorderStyle);
                this.comboBoxBorderCornerStyle.SelectedItem = CornerStyleToString(this.SelectedHighlightingStyle.BorderCornerStyle);

                // A style with no border line cannot use a border color or corner shape, so both
                // editors are disabled when BorderStyle is None.
                this.comboBoxBorderCornerStyle.Enabled = this.colorEditBorderColor.Enabled = (this.SelectedHighlightingStyle.BorderStyle != LineStyle.None);
            }
        }

        /// <summary>
        /// Converts the chosen display text back to a LineStyle and stores it. The border color and
        /// corner editors are enabled again whenever the style is anything but None. The string
        /// check skips the case where the selection was cleared.
        /// </summary>
        private void comboBoxBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.SelectedHighlightingStyle != null) && (this.comboBoxBorderStyle.SelectedItem is string))
            {
                this.SelectedHighlightingStyle.BorderStyle = StringToLineStyle(this.comboBoxBorderStyle.SelectedItem as string);
                this.colorEditBorderColor.Enabled = this.comboBoxBorderCornerStyle.Enabled = (this.SelectedHighlightingStyle.BorderStyle != LineStyle.None);
                this.UpdateHighlightingStylePreview();
            }
        }

        /// <summary>
        /// Only the Square text is recognised by StringToCornerStyle, so any other selection stores
        /// SinglePixelRounded.
        /// </summary>
        private void comboBoxBorderCornerStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.SelectedHighlightingStyle != null) && (this.comboBoxBorderCornerStyle.SelectedItem is string))
            {
                this.SelectedHighlightingStyle.BorderCornerStyle = StringToCornerStyle(this.comboBoxBorderCornerStyle.SelectedItem as string);
                this.UpdateHighlightingStylePreview();
            }
        }

        #endregion
        #region AutoReplace

        /// <summary>
        /// Rejects leaving a row whose find text equals the find text of any other row, compared
        /// case-insensitively in the current culture. A null first cell counts as the empty string,
        /// so two rows with empty find text also count as duplicates. Setting e.Cancel keeps focus
        /// on the row. The message shows the zero-based row index; for example, a clash on the
        /// third row reports "at row 2".
        /// </summary>
        private void dataGridViewAutoReplace_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string findText = this.dataGridViewAutoReplace.Rows[e.RowIndex].Cells[0].Value != null ? this.dataGridViewAutoReplace.Rows[e.RowIndex].Cells[0].Value.ToString() : String.Empty;
            foreach (DataGridViewRow row in this.dataGridViewAutoReplace.Rows)
            {
                string ft = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : String.Empty;
                if (row.Index != e.RowIndex)
                {
                    if (String.Compare(findText, ft, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        e.Cancel = true;
                        StandardMessageBox.Warning("Find Text must be unique: " + findText + " at row " + e.RowIndex);
                        return;
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Shows the selected style's internal style in the preview. It dereferences
        /// SelectedHighlightingStyle without a check, so every caller first makes sure a style is
        /// selected. If InternalStyle is not the SyntaxEditor type, the cast gives null and the
        /// preview receives null.
        /// </summary>
        private void UpdateHighlightingStylePreview()
        {
            this.highLigthingStylePreview.HighlightingStyle = this.SelectedHighlightingStyle.InternalStyle as ActiproSoftware.SyntaxEditor.HighlightingStyle;
        }

        /// <summary>
        /// Inverse of LineStyleToString, matching exact display strings. The Default text and any
        /// text with no branch both fall through to LineStyle.Default.
        /// </summary>
        private LineStyle StringToLineStyle(string lineStyle)
        {
            if (lineStyle == Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Dash)
            {
                return LineStyle.Dash;
            }
            else if (lineStyle == Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_DashDot)
            {
                return LineStyle.DashDot;
            }
            else if (lineStyle == Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Dot)
            {
                return LineStyle.Dot;
            }
            else if (lineStyle == Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_None)
            {
                return LineStyle.None;
            }
            else if (lineStyle == Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Solid)
            {
                return LineStyle.Solid;
            }
            else if (lineStyle == Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Wave)
            {
                return LineStyle.Wave;
            }
            return LineStyle.Default;
        }

        /// <summary>
        /// Only two corner shapes exist in the combo: Square maps to Square, and every other
        /// string, including null, maps to SinglePixelRounded.
        /// </summary>
        private CornerStyle StringToCornerStyle(string cornerStyle)
        {
            if (cornerStyle == Jalnora.FrameworkDE.Resources.Messages.Text_CornerStyle_Square)
            {
                return CornerStyle.Square;
            }
            return CornerStyle.SinglePixelRounded;
        }

        /// <summary>
        /// Turns a LineStyle into the text used as a combo item. Dash, DashDot, Dot, None, Solid
        /// and Wave each have their own text; any other value gets the Default text.
        /// </summary>
        private string LineStyleToString(LineStyle lineStyle)
        {
            switch (lineStyle)
            {
                case (LineStyle.Dash) :
                    return Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Dash;
                case (LineStyle.DashDot) :
                    return Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_DashDot;
                case (LineStyle.Dot) :
                    return Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Dot;
                case (LineStyle.None) :
                    return Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_None;
                case (LineStyle.Solid) :
                    return Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Solid;
                case (LineStyle.Wave) :
                    return Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Wave;
            }
            return Jalnora.FrameworkDE.Resources.Messages.Text_LineStyle_Default;
        }

        /// <summary>
        /// Square gets its own text. Every other CornerStyle value is shown as SinglePixelRounded.
        /// </summary>
        private string CornerStyleToString(CornerStyle cornerStyle)
        {
            if (cornerStyle == CornerStyle.Square)
            {
                return Jalnora.FrameworkDE.Resources.Messages.Text_CornerStyle_Square;
            }
            return Jalnora.FrameworkDE.Resources.Messages.Text_CornerStyle_SinglePixelRounded;
        }

        /// <summary>
        /// Copies every setting of config into the controls and remembers config as the target for
        /// later saves. Handlers that fire during loading see this config, because the reference is
        /// stored first.
        /// </summary>
        public void UpdateControlsFromConfig(ILanguageConfig config)
        {
            m_Configuration = config;
            //General settings tab
            this.checkBoxUseGeneralConfig.Checked = config.UseGeneralConfig;
            // The use-general-config box is hidden when editing the general config itself, since
            // it has nothing to fall back on.
            this.checkBoxUseGeneralConfig.Visible = !config.IsGeneralConfig;
            this.checkBoxWordWarp.Checked = config.WordWrapEnabled;
            // NumericUpDown throws if the value lies outside its range. The designer sets the
            // minimum to 1 and leaves the maximum at its default, so config.TabSize must fit that
            // range.
            this.numericUpDownTabSize.Value = config.TabSize;
            this.checkBoxTooltipsOnDemandOnly.Checked = config.ToolTipsOnDemandOnly;
            this.checkBoxAutoCurveBrackets.Checked = config.AutomaticCurveBrackets;
            this.checkBoxShowMargin.Checked = config.ShowIndicatorMargin;
            this.checkBoxShowLineNumbers.Checked = config.ShowLineNumbers;
            this.checkBoxHighlightModification.Checked = config.HighlightModification;
            // TrackBar throws when the value falls outside its Minimum and Maximum, which the
            // designer sets to 10 and 200, so the stored width must be in that range.
            this.trackBarMarginWidth.Value = config.LineNumbersMarginWidth;
            //Indentation tab
            this.checkBoxEnableSmartIndentation.Checked = config.SmartIndentEnabled;
            this.checkBoxIndentOnDocumentOpen.Checked = config.IndentDocumentOnOpen;
            // An indentation option counts as checked when the config treats its first token as an
            // indent modifier. For "If/Endif", only OpenIfToken is tested, although saving adds or
            // removes both OpenIfToken and CloseIfToken.
            for (int i = 0; i < this.checkedListBoxIndentation.Items.Count; i++)
            {
                string itemContent = this.checkedListBoxIndentation.GetItemText(this.checkedListBoxIndentation.Items[i]);
                string[] tokenKeyList = IndentationOptionToTokenKeys(itemContent);
                // Items whose text maps to no token keys keep whatever check state they already
                // had.
                if ((tokenKeyList != null) && (tokenKeyList.Length > 0))
                {
                    this.checkedListBoxIndentation.SetItemChecked(i, config.IsTokenIndentAmountModifier(tokenKeyList[0]));
                }
            }
            //Line Break tab
            this.checkBoxEnableForceInNewLine.Checked = config.ForceInNewLineEnabled;
            // Same pattern as indentation. For the If option, which maps to OpenIfToken and
            // IfToken, the state is read from OpenIfToken alone.
            for (int i = 0; i < this.checkedListBoxNewLine.Items.Count; i++)
            {
                string itemContent = this.checkedListBoxNewLine.GetItemText(this.checkedListBoxNewLine.Items[i]);
                string [] tokenKeyList = ForceInNewLineOptionToTokenKey(itemContent);
                if (tokenKeyList != null && tokenKeyList.Length>0)
                {
                    //Assumes only one key at a time
                    this.checkedListBoxNewLine.SetItemChecked(i, config.IsTokenForcedInNewLine(tokenKeyList[0]));
                }
            }
            //Outlining tab
            this.checkBoxEnableOutlining.Checked = config.OutliningEnabled;
            // The list is rebuilt on each load. Clones are added so that ticking boxes does not
            // change the config until UpdateConfigFromForm runs. Entries with null or empty
            // ConfigText are left out.
            this.checkedListBoxOutlining.Items.Clear();
            foreach (IOutliningInfo outliningInfo in config.GetOutliningInfos())
            {
                if (outliningInfo.ConfigText != null && outliningInfo.ConfigText != string.Empty)
                {
                    this.checkedListBoxOutlining.Items.Add(outliningInfo.Clone(), outliningInfo.Enabled);
                }
            }
            //Replacements tab
            this.checkBoxEnableAutoReplace.Checked = config.AutoReplaceEnabled;
            // Clearing first prevents duplicate rows when the control is reloaded. Each dictionary
            // entry becomes a row, with the key in the find column and the value in the replace
            // column.
            this.dataGridViewAutoReplace.Rows.Clear();
            Dictionary<string, string>.Enumerator autoReplaceWords = config.GetAutoReplaceWordsEnumerator();
            while (autoReplaceWords.MoveNext())
            {
                this.dataGridViewAutoReplace.Rows.Add(new object[] { autoReplaceWords.Current.Key , autoReplaceWords.Current.Value } );
            }
            //Highlighting Styles Tab
            this.defaultFontFaceComboBox.SelectedIndex = this.defaultFontFaceComboBox.FindStringExact(config.FontFamily.Name);
            // The size is truncated to an integer and formatted with invariant culture to match
            // the fixed entries 8 to 24. For example, 10.5 becomes "10".
            this.defaultFontSizeComboBox.SelectedItem = ((int)config.FontSize).ToString(CultureInfo.InvariantCulture);

            // The style list is filled with the config's style objects, which the editors then
            // change directly.
            this.comboBoxHighLigthingStyles.Items.Clear();
            foreach (IHighlightingStyle hs in m_Configuration.GetHighlightingStyles())
            {
                this.comboBoxHighLigthingStyles.Items.Add(hs);
            }
            if (comboBoxHighLigthingStyles.Items.Count > 0)
            {
                this.comboBoxHighLigthingStyles.SelectedItem = this.comboBoxHighLigthingStyles.Items[0];
                // The selection handler is also called directly, so the editors are loaded from
                // the first style whether or not the assignment above raised the event.
                this.comboBoxHighLigthingStyles_SelectedIndexChanged(this, null);
            }
            else
            {
                // With no styles, the selection is cleared, and the editor handlers skip their
                // work because SelectedHighlightingStyle is null.
                this.comboBoxHighLigthingStyles.SelectedItem = null;
            }
        }

        /// <summary>
        /// Writes the control values into the config from the last load and returns it. Before any
        /// load it returns null and changes nothing.
        /// </summary>
        public ILanguageConfig UpdateConfigFromForm()
        {
            if (m_Configuration != null)
            {
                this.UpdateConfigFromForm(m_Configuration);
            }
            return m_Configuration;
        }

        /// <summary>
        /// Copies every control value into config, one tab at a time. Token lists and auto-replace
        /// words are updated in place, not rebuilt.
        /// </summary>
        private void UpdateConfigFromForm(ILanguageConfig config)
        {
            //General settings tab
            config.UseGeneralConfig = this.checkBoxUseGeneralConfig.Checked;
            config.WordWrapEnabled = this.checkBoxWordWarp.Checked;
            config.ToolTipsOnDemandOnly = this.checkBoxTooltipsOnDemandOnly.Checked;
            config.AutomaticCurveBrackets = this.checkBoxAutoCurveBrackets.Checked;
            // The NumericUpDown value is a decimal, and the cast drops any fraction. With the
            // default zero decimal places, it always holds a whole number.
            config.TabSize = (int)this.numericUpDownTabSize.Value;
            config.ShowIndicatorMargin = this.checkBoxShowMargin.Checked;
            config.ShowLineNumbers = this.checkBoxShowLineNumbers.Checked;
            config.HighlightModification = this.checkBoxHighlightModification.Checked;
            config.LineNumbersMarginWidth = trackBarMarginWidth.Value;
            //Indentation tab
            config.SmartIndentEnabled = this.checkBoxEnableSmartIndentation.Checked;
            config.IndentDocumentOnOpen = this.checkBoxIndentOnDocumentOpen.Checked;
            // A checked option adds every mapped token and an unchecked one removes them. For
            // example, ticking "Do while/Enddo" adds OpenDoWhileToken and CloseDoWhileToken.
            for (int i = 0; i < this.checkedListBoxIndentation.Items.Count; i++)
            {
                string itemContent = this.checkedListBoxIndentation.GetItemText(this.checkedListBoxIndentation.Items[i]);
                string[] tokenKeyList = IndentationOptionToTokenKeys(itemContent);
                // Options whose text maps to nothing leave the config untouched.
                if (tokenKeyList != null)
                {
                    if (this.checkedListBoxIndentation.GetItemChecked(i))
                    {
                        foreach (string tokenKey in tokenKeyList)
                        {
                            config.AddIndentAmountModifierToken(tokenKey);
                        }
                    }
                    else
                    {
                        foreach (string tokenKey in tokenKeyList)
                        {
                            config.RemoveIndentAmountModifierToken(tokenKey);
                        }
                    }
                }
            }
            //Line Break tab
            config.ForceInNewLineEnabled = this.checkBoxEnableForceInNewLine.Checked;
            // When maps to WhenToken and WhenNone maps to WhenNoneToken, so each option's checked
            // state decides only its own token.
            for (int i = 0; i < this.checkedListBoxNewLine.Items.Count; i++)
            {
                string itemContent = this.checkedListBoxNewLine.GetItemText(this.checkedListBoxNewLine.Items[i]);
                string[] tokenKeyList = ForceInNewLineOptionToTokenKey(itemContent);
                if (tokenKeyList != null)
                {
                    // A checked If option adds both OpenIfToken and IfToken, and unchecking it
                    // removes both.
                    if (this.checkedListBoxNewLine.GetItemChecked(i))
                    {
                        foreach (string tokenKey in tokenKeyList)
                        {
                            config.AddForceInNewLineToken(tokenKey);
                        }
                    }
                    else
                    {
                        foreach (string tokenKey in tokenKeyList)
                        {
                            config.RemoveForceInNewLineToken(tokenKey);
                        }
                    }
                }
            }
            //Outlining tab
            config.OutliningEnabled = this.checkBoxEnableOutlining.Checked;
            // Each edited clone is matched to the config entry by the key of its first open token,
            // and only its Enabled flag is copied back. Clones with no matching entry in the
            // config are skipped.
            foreach (IOutliningInfo outliningInfo in this.checkedListBoxOutlining.Items)
            {
                IOutliningInfo info = config.GetOutliningInfo(outliningInfo.OpenTokenKey[0].TokenKey);
                if (info != null)
                {
                    info.Enabled = outliningInfo.Enabled;
                }
            }
            //Replacements tab
            config.AutoReplaceEnabled = this.checkBoxEnableAutoReplace.Checked;
            // The word list is rebuilt from the grid. Rows missing either cell, such as the grid's
            // empty new-row line, are left out.
            config.ClearAutoReplaceWords();
            foreach (DataGridViewRow row in this.dataGridViewAutoReplace.Rows)
            {
                if (row.Cells[0].Value != null && row.Cells[1].Value != null)
                {
                    config.AddAutoReplaceWord(row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString());
                }
            }
            //Highlighting Styles Tab
            if (this.defaultFontFaceComboBox.SelectedItem != null)
            {
                // The selected item is the dropdown's font record. A new FontFamily is built from
                // its name.
                config.FontFamily = new System.Drawing.FontFamily(((FontDropDownList.FontFamilyData)this.defaultFontFaceComboBox.SelectedItem).Name);
            }

            if (this.defaultFontSizeComboBox.SelectedItem != null)
            {
                // The size text, for example "12", becomes 12f. Without a selection, the config
                // keeps its existing font size.
                config.FontSize = Convert.ToSingle(this.defaultFontSizeComboBox.SelectedItem);
            }
            // Each style edited in the combo is handed back to the config, including styles the
            // user never selected.
            foreach (IHighlightingStyle hs in this.comboBoxHighLigthingStyles.Items)
            {
                config.UpdateHighlightingStyle(hs);
            }
        }

        /// <summary>
        /// Maps a force-in-new-line option's display text to token key names. Text with no matching
        /// resource string returns null, which both callers skip. The If option is the only one
        /// with two keys.
        /// </summary>
        private string[] ForceInNewLineOptionToTokenKey(string option)
        {
            if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_If)
            {
                return new string[2]{"OpenIfToken","IfToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Else)
            {
                return new string[1]{"ElseToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endif)
            {
                return new string[1]{"CloseIfToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Dowhile)
            {
                return new string[1]{"OpenDoWhileToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Enddo)
            {
                return new string[1]{"CloseDoWhileToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Docase)
            {
                return new string[1]{"OpenDoCaseToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Case)
            {
                return new string[1]{"CaseToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Otherwise)
            {
                return new string[1]{"OtherwiseToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endcase)
            {
                return new string[1]{"CloseDoCaseToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_For_Foreach)
            {
                return new string[1]{"OpenForToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endfor)
            {
                return new string[1]{"CloseForToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Xfor)
            {
                return new string[1]{"OpenXforToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Xendfor)
            {
                return new string[1]{"CloseXforToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_New)
            {
                return new string[1]{"OpenNewToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endnew)
            {
                return new string[1]{"CloseNewToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Xnew)
            {
                return new string[1]{"OpenXnewToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Xendnew)
            {
                return new string[1]{"CloseXnewToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Header_Footer)
            {
                return new string[1]{"OpenEndToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_End)
            {
                return new string[1]{"CloseEndToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Event)
            {
                return new string[1]{"OpenEventToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endevent)
            {
                return new string[1]{"CloseEventToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Sub)
            {
                return new string[1]{"OpenSubToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endsub)
            {
                return new string[1]{"CloseSubToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_On)
            {
                return new string[1]{"OnToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Level)
            {
                return new string[1]{"LevelToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Dependencies)
            {
                return new string[1]{"DependenciesToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_When)
            {
                return new string[1]{"WhenToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_WhenNone)
            {
                return new string[1]{"WhenNoneToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Where)
            {
                return new string[1]{"WhereToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Composite)
            {
                return new string[1] { "OpenCompositeToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_ForceInNewLineOption_Endcomposite)
            {
                return new string[1] { "CloseCompositeToken" };
            }
            return null;
        }


        /// <summary>
        /// Maps an indentation option's display text to the open and close token keys of its block.
        /// Else and WhenNone map to a single key. Unmatched text returns null.
        /// </summary>
        private string[] IndentationOptionToTokenKeys(string option)
        {
            if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Case_Otherwise)
            {
                return new string[2] { "CaseToken", "OtherwiseToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Docase_Endcase)
            {
                return new string[2] { "OpenDoCaseToken", "CloseDoCaseToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Dowhile_Enddo)
            {
                return new string[2] { "OpenDoWhileToken", "CloseDoWhileToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Event_Endevent)
            {
                return new string[2] { "OpenEventToken", "CloseEventToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_For_Endfor)
            {
                return new string[2] { "OpenForToken", "CloseForToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Header_Footer_End)
            {
                return new string[2] { "OpenEndToken", "CloseEndToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_If_Endif)
            {
                return new string[2] { "OpenIfToken", "CloseIfToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_ElseLabel)
            {
                return new string[1]{"ElseToken"};
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_New_Endnew)
            {
                return new string[2] { "OpenNewToken", "CloseNewToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Sub_Endsub)
            {
                return new string[2] { "OpenSubToken", "CloseSubToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Xfor_Xendfor)
            {
                return new string[2] { "OpenXforToken", "CloseXforToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Xnew_Xendnew)
            {
                return new string[2] { "OpenXnewToken", "CloseXnewToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Ruleblock)
            {
                return new string[2] { "OpenRuleToken", "CloseRuleToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Curlybraceblock)
            {
                return new string[2] { "OpenCurlyBraceToken", "CloseCurlyBraceToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_WhenNoneLabel)
            {
                return new string[1] { "WhenNoneToken" };
            }
            else if (option == Jalnora.FrameworkDE.Resources.Messages.Text_IndentOption_Composite_Endcomposite)
            {
                return new string[2] { "OpenCompositeToken", "CloseCompositeToken" };
            }

            return null;
        }

        /// <summary>
        /// Enables or disables the direct children of each tab page. Group boxes pass their state
        /// on to the controls inside them.
        /// </summary>
        private void SetState(bool enabled)
        {
            foreach (TabPage tabPage in this.TabControl1.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                        control.Enabled = enabled;
                }
            }
            // The use-general-config box sits on the General tab, so the loop above disables it
            // too. It is turned back on here so the user can always switch back.
            this.checkBoxUseGeneralConfig.Enabled = true;
        }
    }
}
