/*
 * Shows a tree of analysed objects on the left and a report for the selected object on the right,
 * with further tabs for general settings and rules. The constructor sets the banner text, builds
 * the child controls and hooks tab changes. Choosing a tree node writes that object to a temporary
 * XML file, which the report control then displays. Toolbar tools move back and forward in the
 * report and filter the tree. Leaving the settings tab stores the settings, and returning to the
 * report tab may re-run the analysis. FinishStep may ask for a save path and then raises
 * stepFinished with that path.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.Util;
using Jalnora.ReverseEngineering.Controls;
using Jalnora.ReverseEngineering.Core.GX;
using Infragistics.Win.UltraWinToolbars;
using Jalnora.ReverseEngineering.Wizard;
using Infragistics.Win.UltraWinTabControl;
using GXReport = Jalnora.ReverseEngineering.Controls.GXReport;


namespace Jalnora.ReverseEngineering
{
	
    public class WizardFourthPage : WizardPage
	{
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.Panel reportTabPage_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _reportTabPage_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _reportTabPage_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _reportTabPage_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _reportTabPage_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
                
        /// <summary>
        /// InitializeControls places its controls into leftPanel, rightPanel, splitter1 and the tab
        /// pages, so those must already exist; InitializeComponent creates them.
        /// </summary>
        public WizardFourthPage()
		{			
            xpzPath = "";
            bannerTitle = Packages.ReverseEngineering.Resources.Messages.uithpgtit;
            if (DVGSystemClass.Instance.KBConnected)
            {
                bannerSubTitle = string.Format(Packages.ReverseEngineering.Resources.Messages.uithpgstitkb, ProductData.Project);
            }
            else
            {
                bannerSubTitle = Packages.ReverseEngineering.Resources.Messages.uithpgstitxpz;                            
            }

            InitializeControls();

            // In GBCheck mode InitializeControls removes tabControl from the page, so tab changes
            // are only hooked for the other products.
            if (DVGSystemClass.Product != DVGSystemClass.Products.GBCheck)
            {
                this.tabControl.ActiveTabChanged += new ActiveTabChangedEventHandler(tabControl_ActiveTabChanged);                        
            }
            
            // Keeps both sides of the splitter at least 200 pixels wide.
            splitter1.MinExtra = 200;
            splitter1.MinSize = 200;
        }

     	public override void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardFourthPage));            
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ReportToolbar");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelFilter");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("GXFilterOptions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReportBack");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReportNext");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("GXTreeFilter");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelFilter");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("GXFilterOptions");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReportBack");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReportNext");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("FirstSep");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.reportTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.reportTabPage_Fill_Panel = new System.Windows.Forms.Panel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.leftPanel = new System.Windows.Forms.Panel();
            this._reportTabPage_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._reportTabPage_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._reportTabPage_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._reportTabPage_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.settingsTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rulesTabPage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.reportTabPage.SuspendLayout();
            this.reportTabPage_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportTabPage
            // 
            this.reportTabPage.Controls.Add(this.reportTabPage_Fill_Panel);
            this.reportTabPage.Controls.Add(this._reportTabPage_Toolbars_Dock_Area_Left);
            this.reportTabPage.Controls.Add(this._reportTabPage_Toolbars_Dock_Area_Right);
            this.reportTabPage.Controls.Add(this._reportTabPage_Toolbars_Dock_Area_Bottom);
            this.reportTabPage.Controls.Add(this._reportTabPage_Toolbars_Dock_Area_Top);
            resources.ApplyResources(this.reportTabPage, "reportTabPage");
            this.reportTabPage.Name = "reportTabPage";
            // 
            // reportTabPage_Fill_Panel
            // 
            this.reportTabPage_Fill_Panel.Controls.Add(this.rightPanel);
            this.reportTabPage_Fill_Panel.Controls.Add(this.splitter1);
            this.reportTabPage_Fill_Panel.Controls.Add(this.leftPanel);
            this.reportTabPage_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.reportTabPage_Fill_Panel, "reportTabPage_Fill_Panel");
            this.reportTabPage_Fill_Panel.Name = "reportTabPage_Fill_Panel";
            // 
            // rightPanel
            // 
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.Name = "rightPanel";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // leftPanel
            // 
            resources.ApplyResources(this.leftPanel, "leftPanel");
            this.leftPanel.Name = "leftPanel";
            // 
            // _reportTabPage_Toolbars_Dock_Area_Left
            // 
            this._reportTabPage_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._reportTabPage_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._reportTabPage_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._reportTabPage_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._reportTabPage_Toolbars_Dock_Area_Left, "_reportTabPage_Toolbars_Dock_Area_Left");
            this._reportTabPage_Toolbars_Dock_Area_Left.Name = "_reportTabPage_Toolbars_Dock_Area_Left";
            this._reportTabPage_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.ultraToolbarsManager1.DockAreaAppearance = appearance1;
            this.ultraToolbarsManager1.DockWithinContainer = this.reportTabPage;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            comboBoxTool1.InstanceProps.Width = 138;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            comboBoxTool1,
            buttonTool1,
            buttonTool2});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingTop = 2;
            this.ultraToolbarsManager1.ToolbarSettings.ToolSpacing = 2;
            resources.ApplyResources(comboBoxTool2.SharedPropsInternal, "comboBoxTool2.SharedPropsInternal");
            comboBoxTool2.ValueList = valueList1;
            comboBoxTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(labelTool2.SharedPropsInternal, "labelTool2.SharedPropsInternal");
            labelTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(comboBoxTool3.SharedPropsInternal, "comboBoxTool3.SharedPropsInternal");
            resources.ApplyResources(comboBoxTool3, "comboBoxTool3");
            valueListItem1.DataValue = "All";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "Only warnings";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "Only errors";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            comboBoxTool3.ValueList = valueList2;
            comboBoxTool3.ForceApplyResources = "SharedPropsInternal|";
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            buttonTool3.SharedPropsInternal.AppearancesLarge.AppearanceOnToolbar = appearance2;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            buttonTool3.SharedPropsInternal.AppearancesSmall.AppearanceOnToolbar = appearance3;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesLarge.AppearanceOnToolbar = appearance5;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance7;
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.AppearanceOnToolbar = appearance8;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            appearance9.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.HotTrackAppearanceOnToolbar = appearance9;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            appearance10.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.PressedAppearance = appearance10;
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.PressedAppearanceOnMenu = appearance11;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance12, "appearance12");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            appearance12.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.PressedAppearanceOnToolbar = appearance12;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(labelTool3.SharedPropsInternal, "labelTool3.SharedPropsInternal");
            labelTool3.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            comboBoxTool2,
            labelTool2,
            comboBoxTool3,
            buttonTool3,
            buttonTool4,
            labelTool3});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this.ultraToolbarsManager1.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager1_ToolValueChanged);
            // 
            // _reportTabPage_Toolbars_Dock_Area_Right
            // 
            this._reportTabPage_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._reportTabPage_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._reportTabPage_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._reportTabPage_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._reportTabPage_Toolbars_Dock_Area_Right, "_reportTabPage_Toolbars_Dock_Area_Right");
            this._reportTabPage_Toolbars_Dock_Area_Right.Name = "_reportTabPage_Toolbars_Dock_Area_Right";
            this._reportTabPage_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _reportTabPage_Toolbars_Dock_Area_Bottom
            // 
            this._reportTabPage_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._reportTabPage_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._reportTabPage_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._reportTabPage_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._reportTabPage_Toolbars_Dock_Area_Bottom, "_reportTabPage_Toolbars_Dock_Area_Bottom");
            this._reportTabPage_Toolbars_Dock_Area_Bottom.Name = "_reportTabPage_Toolbars_Dock_Area_Bottom";
            this._reportTabPage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _reportTabPage_Toolbars_Dock_Area_Top
            // 
            this._reportTabPage_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._reportTabPage_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._reportTabPage_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._reportTabPage_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._reportTabPage_Toolbars_Dock_Area_Top, "_reportTabPage_Toolbars_Dock_Area_Top");
            this._reportTabPage_Toolbars_Dock_Area_Top.Name = "_reportTabPage_Toolbars_Dock_Area_Top";
            this._reportTabPage_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // settingsTabPage
            // 
            resources.ApplyResources(this.settingsTabPage, "settingsTabPage");
            this.settingsTabPage.Name = "settingsTabPage";
            // 
            // rulesTabPage
            // 
            resources.ApplyResources(this.rulesTabPage, "rulesTabPage");
            this.rulesTabPage.Name = "rulesTabPage";
            // 
            // saveFileDlg
            // 
            resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
            this.saveFileDlg.RestoreDirectory = true;
            // 
            // tabControl
            // 
            this.tabControl.AllowTabClosing = false;
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.reportTabPage);
            this.tabControl.Controls.Add(this.settingsTabPage);
            this.tabControl.Controls.Add(this.rulesTabPage);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            ultraTab1.TabPage = this.reportTabPage;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.settingsTabPage;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.rulesTabPage;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // WizardFourthPage
            // 
            this.Controls.Add(this.tabControl);
            this.Name = "WizardFourthPage";
            resources.ApplyResources(this, "$this");
            this.reportTabPage.ResumeLayout(false);
            this.reportTabPage_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Creates the tree, report, settings and rules controls, fills each host panel or tab page
		/// with one of them, and rearranges the layout for GBCheck.
		/// </summary>
		private void InitializeControls()
		{
            syneNor = new SyneNorTree();
            gxReport = new GXReport();
            generalSettings = new GeneralSettings();
            rulesEditor = new RulesEditor();

            //
			// syneNor
			//																
			this.syneNor.Dock = System.Windows.Forms.DockStyle.Fill;
			// Stays null until Reload assigns DVGSystemClass.Instance.SyneNor.
			this.syneNor.GXOjects = null;
			this.syneNor.Location = new System.Drawing.Point(0, 0);
			this.syneNor.Name = "syneNor";
			this.syneNor.Size = new System.Drawing.Size(256, 474);
			this.syneNor.TabIndex = 0;
			this.syneNor.ObjectSelected += new SyneNorTree.ObjectSelectionEventHandler(this.syneNor_ObjectSelected);			

			//
			// gxReport
			//			
			this.gxReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gxReport.Location = new System.Drawing.Point(0, 0);
			this.gxReport.Name = "gxReport";
			this.gxReport.ObjectName = "";
			this.gxReport.Size = new System.Drawing.Size(541, 474);
			this.gxReport.TabIndex = 0;

            //
            // generalSettings
            //
             this.generalSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalSettings.Location = new System.Drawing.Point(0, 0);
            this.generalSettings.Name = "generalSettings";
            this.generalSettings.Size = new System.Drawing.Size(800, 474);
            this.generalSettings.TabIndex = 0;

            //
            // rulesEditor
            //
            this.rulesEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rulesEditor.Location = new System.Drawing.Point(0, 0);
            this.rulesEditor.Name = "rulesEditor";
            this.rulesEditor.Size = new System.Drawing.Size(800, 474);
            this.rulesEditor.TabIndex = 0;

            //
			// leftPanel (panel 'Tree self')
			//
			this.leftPanel.Controls.Add(this.syneNor);
						
			//
			// rightPanel (panel 'Report self')
			// 			
			this.rightPanel.Controls.Add(this.gxReport);            

            //
            // settingsTabPage (panel 'Settings self')
            // 			
            this.settingsTabPage.Controls.Add(this.generalSettings);

            //
            // rulesTabPage (panel 'Rules self')
            // 			
            this.rulesTabPage.Controls.Add(this.rulesEditor);

            // GBCheck shows no tabs. The two panels and the splitter move straight onto the page,
            // in the same order they had in reportTabPage_Fill_Panel, so the docking layout is
            // kept. The settings and rules editors are then not shown.
            if (DVGSystemClass.Product == DVGSystemClass.Products.GBCheck)
            {
                this.Controls.Remove(tabControl);
                reportTabPage_Fill_Panel.Controls.Remove(rightPanel);
                reportTabPage_Fill_Panel.Controls.Remove(splitter1);
                reportTabPage_Fill_Panel.Controls.Remove(leftPanel);

                this.Controls.Add(rightPanel);
                this.Controls.Add(splitter1);
                this.Controls.Add(leftPanel);
            }
		}
		
		/// <summary>
		/// Wraps xpzPath in a one-item list for the event args and does nothing when no handler is
		/// attached.
		/// </summary>
		public override void DoStepFinished()
		{
			if(stepFinished != null)
			{
				ArrayList args = new ArrayList();
				args.Add(xpzPath);
				stepFinished(this, new WizardPage.StepFinishedEventArgs(args));
			}
		}		

		/// <summary>
		/// The save dialog appears only when no KB is connected and the product is not GBCheck. If
		/// the user cancels it, no event is raised. In every other case the event carries an empty
		/// path. The finally block disposes the dialog whichever branch runs.
		/// </summary>
		public override void FinishStep()
		{			
            xpzPath = "";                		
            try
			{
                if (!DVGSystemClass.Instance.KBConnected && DVGSystemClass.Product != DVGSystemClass.Products.GBCheck)
				{
					if (saveFileDlg.ShowDialog() == DialogResult.OK)
					{
						xpzPath = saveFileDlg.FileName;                        
                        this.DoStepFinished();
					}
				}
				else
				{
					this.DoStepFinished();
				}
			}
			finally
			{
				saveFileDlg.Dispose();
			}
		}
    
		/// <summary>
		/// Settings reload first. The tree then gets the current object set and is rebuilt;
		/// LoadTree must come after the assignment.
		/// </summary>
		public override void Reload()
		{
            generalSettings.Reload();
            syneNor.GXOjects = DVGSystemClass.Instance.SyneNor;

            syneNor.LoadTree();
        }

		/// <summary>
		/// Clears the report view before the shared analysis state is reset.
		/// </summary>
		public override void ResetPage()
		{
			gxReport.ClearFile();
			
			DVGSystemClass.Instance.ResetAnalisis();
		}
				
		private void syneNor_ObjectSelected(object sender, SyneNorTree.ObjectSelectionEventArgs e)
		{
			if (e.SelectedObject != null)
			{
			   this.ShowObjectReport(e.SelectedObject);								
			}
		}

		/// <summary>
		/// Builds the path from the temp folder, the prefix and the name, with no separator between
		/// prefix and name. For example, a temp folder "C:\Temp\", prefix "TRN" and name "Customer"
		/// give "C:\Temp\TRNCustomer.xml". The file is queued for later deletion, and ObjectName is
		/// set before the file is shown.
		/// </summary>
		public void ShowObjectReport(GXObject selObj)
		{
			string filePath = System.IO.Path.GetTempPath() + selObj.ObjPreffix + selObj.Name + ".xml";	
			
			selObj.Serialize(filePath);

            DVGSystemClass.Instance.FilesManager.AddFileToDelete(filePath);
            			            			
			gxReport.ObjectName = selObj.Name;			
	
			gxReport.ShowObjectFile(filePath);				
		}		

		/// <summary>
		/// Unlike ShowObjectReport, this neither writes the XML file nor queues it for deletion. It
		/// reads temp folder + attName + ".xml" as it already stands.
		/// </summary>
		public void ShowAttributeReport(string attName)
		{
			string filePath = System.IO.Path.GetTempPath() + attName + ".xml";			
			
			gxReport.ObjectName = attName;

			gxReport.ShowAttributeFile(filePath);							
		}

		public void SaveCurrentReport()
		{
			gxReport.SaveReportToFile();
		}

        /// <summary>
        /// Tabs[1] holds settingsTabPage and Tabs[0] holds reportTabPage. Going from settings
        /// straight to the report runs both blocks in order, so settings saved by the first block
        /// can set the flag that triggers ReAnalyze in the second.
        /// </summary>
        private void tabControl_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            if (this.tabControl.Tabs[1].Equals(e.PreviousActiveTab))
            {
                DVGSystemClass.Instance.TemporarySettings = generalSettings.Settings;
                DVGSystemClass.Instance.SaveTemporarySettings();

                // The flag is recomputed only while it is false, so once set it stays set here.
                if (!DVGSystemClass.Instance.RedoAnalysisFlag)
                {
                    DVGSystemClass.Instance.UpdateRedoAnalysisFlag();
                }
            }

            if (this.tabControl.Tabs[0].Equals(e.Tab) && DVGSystemClass.Instance.RedoAnalysisFlag)
            {
                DVGSystemClass.Instance.ReAnalyze();
            }
        }

        /// <summary>
        /// Keys match the ReportBack and ReportNext button tools registered with the toolbar
        /// manager.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key.Equals("ReportBack"))
            {
                gxReport.Back();
            }

            if (e.Tool.Key.Equals("ReportNext"))
            {
                gxReport.Next();
            }
        }

        /// <summary>
        /// Passes the combo's displayed Text, not the DataValue of the chosen item, so
        /// FilterChanged receives whatever text the resources give that item.
        /// </summary>
        private void ultraToolbarsManager1_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            if (e.Tool.Key.Equals("GXFilterOptions"))
            {
                string selectedOption = ((ComboBoxTool)e.Tool).Text;

                syneNor.FilterChanged(selectedOption);
            }            
        }

        #region local variables declaration

        /// <summary>
        /// Reset to empty at the start of each FinishStep and set only when the user confirms the
        /// save dialog.
        /// </summary>
        private string xpzPath;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.Splitter splitter1;

		private RulesEditor rulesEditor;
		private SyneNorTree syneNor;
		private GXReport gxReport;
		private GeneralSettings generalSettings;
        private UltraTabControl tabControl;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl reportTabPage;
        private UltraTabPageControl settingsTabPage;
        private UltraTabPageControl rulesTabPage;
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
