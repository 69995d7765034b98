/*
 * A modal dialog that edits the list of from/to attribute pairs held by an AddRelationRule.
 * EditProperty refreshes the rule from its properties, looks up the source and target database
 * objects by name, and fills the grid's two dropdown columns. The From column lists every source
 * attribute and the To column lists only the target's key attributes. The rule's existing pairs
 * are then loaded as rows. Insert and delete events keep canAddRow current, so the grid refuses
 * new rows once it has as many rows as the target key has attributes. On OK the rows are
 * validated, and only then are they written back over the rule's Attributes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.Rules;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Controls.Resources;

namespace Jalnora.ReverseEngineering.Controls
{
    public class AddRelationRuleEditor : System.Windows.Forms.Form, IPropertyEditor
    {
        private DBObject fromObj, toObj;
        private AddRelationRule rule;
        /// <summary>
        /// Checked in BeforeRowInsert; UpdateCanAddRow recomputes it after every load, insert and
        /// delete.
        /// </summary>
        private bool canAddRow = true;

        private Infragistics.Win.Misc.UltraButton OKBtn;
        private Infragistics.Win.Misc.UltraButton CancelBtn;

        private GroupBox fromGroup;
        private UltraGrid attsGrid;
        private UltraDataSource ultraDataSource1;
        private System.ComponentModel.IContainer components;

        public AddRelationRuleEditor()
        {
            InitializeComponent();
            this.rule = null;
            this.fromObj = null;
            this.toObj = null;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRelationRuleEditor));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Relation", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("From Attribute");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("To Attribute");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("From Attribute");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("To Attribute");
            this.fromGroup = new System.Windows.Forms.GroupBox();
            this.attsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.OKBtn = new Infragistics.Win.Misc.UltraButton();
            this.CancelBtn = new Infragistics.Win.Misc.UltraButton();
            this.fromGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // fromGroup
            // 
            this.fromGroup.Controls.Add(this.attsGrid);
            resources.ApplyResources(this.fromGroup, "fromGroup");
            this.fromGroup.Name = "fromGroup";
            this.fromGroup.TabStop = false;
            // 
            // attsGrid
            // 
            this.attsGrid.DataSource = this.ultraDataSource1;
            this.attsGrid.DisplayLayout.AddNewBox.Hidden = false;
            this.attsGrid.DisplayLayout.AddNewBox.Prompt = resources.GetString("attsGrid.DisplayLayout.AddNewBox.Prompt");
            resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Width = 171;
            ultraGridColumn3.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 166;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4});
            this.attsGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.attsGrid.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.Control;
            this.attsGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.attsGrid, "attsGrid");
            this.attsGrid.Name = "attsGrid";
            this.attsGrid.BeforeRowInsert += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.attsGrid_BeforeRowInsert);
            this.attsGrid.AfterRowsDeleted += new System.EventHandler(this.attsGrid_AfterRowsDeleted);
            this.attsGrid.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.attsGrid_AfterRowInsert);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.ultraDataSource1.Band.Key = "Relation";
            // 
            // OKBtn
            // 
            resources.ApplyResources(this.OKBtn, "OKBtn");
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click_1);
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click_1);
            // 
            // AddRelationRuleEditor
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.fromGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "AddRelationRuleEditor";
            this.fromGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.attsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
        }

        public Jalnora.ReverseEngineering.Core.Rules.AddRelationRule Rule
        {
            get { return this.rule; }
            set { this.rule = value; }
        }

        public void EditProperty(CustomProperty prop)
        {
            // With no rule assigned the call does nothing and no dialog appears.
            if (this.rule != null)
            {
                this.rule.PropertiesToObject();
                // Reset first, so that a Cancel set by LoadFromToObjects for a target without a
                // key can be detected and the dialog skipped.
                this.DialogResult = DialogResult.None;
                this.LoadFromToObjects();
                if (this.DialogResult == DialogResult.Cancel)
                    return;
                // Rows reach the rule only on OK; closing with Cancel leaves rule.Attributes as it
                // was.
                if(this.ShowDialog() == DialogResult.OK)
                    this.BindGridToRule();                
            }
        }

        private void CancelAndClose()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BindGridToRule()
        {
            // The list is rebuilt from scratch in grid row order, so rows deleted in the grid also
            // disappear from the rule; values are taken from each cell's displayed Text.
            this.rule.Attributes.Clear();
            foreach (UltraGridRow row in attsGrid.Rows)
            {
                this.rule.Attributes.Add(new AddRelationRule.ForeignKey(row.Cells[0].Text, row.Cells[1].Text));
            }
        }

        private void LoadFromToObjects()
        {
            // If either name is not found, the grid keeps its earlier rows and value lists, and
            // EditProperty still shows the dialog.
            fromObj = DVGSystemClass.Instance.GetSelectedObject(this.rule.ObjName);
            toObj = DVGSystemClass.Instance.GetSelectedObject(this.rule.ToTableName);

            if (fromObj != null && toObj != null)
            {
                // The target object is cast to DBTable, and its key attributes bound both the To
                // dropdown and the row limit.
                DBAttributeCollection toKeyAtts = ((DBTable)toObj).GetKey();
                if (toKeyAtts.Count == 0)
                {
                    MessageBox.Show(Messages.msgToTablePk, Messages.msgWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                UltraGridColumn colFromAtts = attsGrid.DisplayLayout.Bands[0].Columns[0];
                UltraGridColumn colToAtts = attsGrid.DisplayLayout.Bands[0].Columns[1];
                Infragistics.Win.ValueList fromValueList = new Infragistics.Win.ValueList();
                foreach (DBAttribute att in fromObj.Attributes)
                {
                    fromValueList.ValueListItems.Add(att.ExternalName);
                }
                colFromAtts.ValueList = fromValueList;
                Infragistics.Win.ValueList toValueList = new Infragistics.Win.ValueList();
                foreach (DBAttribute att in toKeyAtts)
                {
                    toValueList.ValueListItems.Add(att.ExternalName);
                }
                colToAtts.ValueList = toValueList;
                this.AddRuleAttributesAsRows();
            }
        }

        private void AddRuleAttributesAsRows()
        {
            // Cleared first so that reopening the editor on the same instance does not duplicate
            // the pairs.
            this.ultraDataSource1.Rows.Clear();
            foreach (AddRelationRule.ForeignKey fk in this.rule.Attributes)
            {
                ultraDataSource1.Rows.Add(false, new object[] { fk.fromAttName, fk.toAttName });
            }
            this.UpdateCanAddRow();
        }

        private void UpdateCanAddRow()
        {
            if (this.toObj != null)
            {
                DBAttributeCollection toPKAtts = ((DBTable)toObj).GetKey();
                // Example: with a two-attribute key and one row, 2 > 1 allows another insert;
                // after the second row, 2 > 2 is false and the next insert is cancelled until a
                // row is deleted.
                this.canAddRow = toPKAtts.Count > attsGrid.Rows.Count;
            }
        }

        private bool ValidateAttributes()
        {
            if (attsGrid.Rows.Count == 0)
            {
                MessageBox.Show(Messages.msgNoAttAdd, Messages.msgWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Each column is checked on its own, and the first repeated value is reported. For
            // example, rows (A,X) and (B,X) fail on X even though the pairs differ, and two empty
            // cells also count as a repeat.
            ArrayList valuesGridAtts1 = new ArrayList();
            ArrayList valuesGridAtts2 = new ArrayList();
            foreach (UltraGridRow row in attsGrid.Rows)
            {
                if (!valuesGridAtts1.Contains(row.Cells[0].Text))
                    valuesGridAtts1.Add(row.Cells[0].Text);
                else
                {
                    MessageBox.Show(string.Format(Messages.msgMoreThanOneRelation, row.Cells[0].Text), Messages.msgWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (!valuesGridAtts2.Contains(row.Cells[1].Text))
                    valuesGridAtts2.Add(row.Cells[1].Text);
                else
                {
                    MessageBox.Show(string.Format(Messages.msgMoreThanOneRelation, row.Cells[1].Text), Messages.msgWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        private void attsGrid_AfterRowInsert(object sender, RowEventArgs e)
        {
            this.UpdateCanAddRow();
        }

        private void attsGrid_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            // Cancelling here stops the new row before it is added, so the count never passes the
            // limit through the grid.
            if (!this.canAddRow)
            {
                MessageBox.Show(Messages.msgPkAlreadyAssigned, Messages.msgWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        private void attsGrid_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            this.UpdateCanAddRow();
        }

        private void OKBtn_Click_1(object sender, EventArgs e)
        {
            // On failure the message has already been shown and the dialog stays open for
            // correction.
            if (this.ValidateAttributes())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void CancelBtn_Click_1(object sender, EventArgs e)
        {
            // Sets Cancel before closing so that ShowDialog in EditProperty returns Cancel and the
            // rule is not rebound.
            this.CancelAndClose();
        }
    }
}
