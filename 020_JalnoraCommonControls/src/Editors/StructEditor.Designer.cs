using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Common.Controls.Editors.CustomTree;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraTreeList;

namespace Jalnora.Common.Controls.Editors
{
    partial class StructEditor
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private CustomTreeList treList;
        private ToolTipController toolTipController;
        private Timer timerEditOnEnter;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            FinalizeComponent();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treList = new Jalnora.Common.Controls.Editors.CustomTree.CustomTreeList();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.timerEditOnEnter = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treList)).BeginInit();
            this.SuspendLayout();
            // 
            // treList
            // 
            this.treList.Appearance.GroupButton.BackColor = System.Drawing.SystemColors.Window;
            this.treList.Appearance.GroupButton.Options.UseBackColor = true;
            this.treList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treList.Location = new System.Drawing.Point(0, 0);
            this.treList.Name = "treList";
            this.treList.OptionsBehavior.DragNodes = true;
            this.treList.OptionsBehavior.ImmediateEditor = false;
            this.treList.OptionsBehavior.MoveOnEdit = false;
            this.treList.OptionsBehavior.UseTabKey = true;
            this.treList.OptionsSelection.MultiSelect = true;
            this.treList.OptionsView.ShowHorzLines = false;
            this.treList.OptionsView.ShowIndicator = false;
            this.treList.OptionsView.ShowVertLines = false;
            this.treList.Size = new System.Drawing.Size(150, 150);
            this.treList.TabIndex = 0;
            this.treList.ToolTipController = this.toolTipController;
            this.treList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treList_MouseClick);
            this.treList.ShowCustomizationForm += new System.EventHandler(this.treList_ShowCustomizationForm);
            this.treList.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.treList_MouseWheel);
            this.treList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treList_KeyDown);
            this.treList.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.treList_EditorKeyDown);
            this.treList.FocusedColumnChanged += new DevExpress.XtraTreeList.FocusedColumnChangedEventHandler(this.treList_FocusedColumnChanged);
            this.treList.SelectionChanged += new System.EventHandler(this.treList_SelectionChanged);
            this.treList.EndSorting += new System.EventHandler(this.treList_EndSorting);
            this.treList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treList_NodeCellStyle);
            this.treList.ShownEditor += new System.EventHandler(this.treList_ShownEditor);
            this.treList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treList_CellValueChanged);
            this.treList.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treList_ValidatingEditor);
            this.treList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treList_CustomDrawNodeCell);
            this.treList.Enter += new System.EventHandler(this.treList_Enter);
            this.treList.DragOver += new System.Windows.Forms.DragEventHandler(this.treList_DragOver);
            this.treList.DragDrop += new System.Windows.Forms.DragEventHandler(this.treList_DragDrop);
            this.treList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treList_MouseDown);
            this.treList.HiddenEditor += new System.EventHandler(this.treList_HiddenEditor);
            this.treList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treList_CustomNodeCellEdit);
            this.treList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treList_MouseMove);
            this.treList.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treList_BeforeDragNode);
            this.treList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treList_FocusedNodeChanged);
            this.treList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treList_ShowingEditor);
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // timerEditOnEnter
            // 
            this.timerEditOnEnter.Interval = 250;
            this.timerEditOnEnter.Tick += new System.EventHandler(this.timerEditOnEnter_Tick);
            // 
            // StructEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treList);
            this.Name = "StructEditor";
            ((System.ComponentModel.ISupportInitialize)(this.treList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
