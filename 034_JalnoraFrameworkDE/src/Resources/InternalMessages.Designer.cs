namespace Jalnora.FrameworkDE.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static class InternalMessages {
        
        private static global::Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::Jalnora.Common.Localization.CachingResourceManager temp = new global::Jalnora.Common.Localization.CachingResourceManager("Jalnora.FrameworkDE.Resources.InternalMessages", typeof(InternalMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapse all categories.
        /// </summary>
        public static string Collapseallcategories {
            get {
                return ResourceManager.GetString("Collapseallcategories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand all categories.
        /// </summary>
        public static string Expandallcategories {
            get {
                return ResourceManager.GetString("Expandallcategories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INS.
        /// </summary>
        public static string INS {
            get {
                return ResourceManager.GetString("INS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new box default prompt.
        /// </summary>
        public static string InfragisticsAddNewBoxDefaultPrompt {
            get {
                return ResourceManager.GetString("InfragisticsAddNewBoxDefaultPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error cell update date not in min max range.
        /// </summary>
        public static string InfragisticsDataErrorCellUpdateDateNotInMinMaxRange {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorCellUpdateDateNotInMinMaxRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error cell update empty value not allowed.
        /// </summary>
        public static string InfragisticsDataErrorCellUpdateEmptyValueNotAllowed {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorCellUpdateEmptyValueNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error cell update invalid data value.
        /// </summary>
        public static string InfragisticsDataErrorCellUpdateInvalidDataValue {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorCellUpdateInvalidDataValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error cell update invalid date format.
        /// </summary>
        public static string InfragisticsDataErrorCellUpdateInvalidDateFormat {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorCellUpdateInvalidDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error cell update unable to convert.
        /// </summary>
        public static string InfragisticsDataErrorCellUpdateUnableToConvert {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorCellUpdateUnableToConvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error cell update unable to update value.
        /// </summary>
        public static string InfragisticsDataErrorCellUpdateUnableToUpdateValue {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorCellUpdateUnableToUpdateValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error delete row unable to delete.
        /// </summary>
        public static string InfragisticsDataErrorDeleteRowUnableToDelete {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorDeleteRowUnableToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error message title.
        /// </summary>
        public static string InfragisticsDataErrorMessageTitle {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error row add message.
        /// </summary>
        public static string InfragisticsDataErrorRowAddMessage {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorRowAddMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data error row update unable to update row.
        /// </summary>
        public static string InfragisticsDataErrorRowUpdateUnableToUpdateRow {
            get {
                return ResourceManager.GetString("InfragisticsDataErrorRowUpdateUnableToUpdateRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have selected {0} rows for deletion. Delete them?.
        /// </summary>
        public static string InfragisticsDeleteMultipleRowsPrompt {
            get {
                return ResourceManager.GetString("InfragisticsDeleteMultipleRowsPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete rows message title.
        /// </summary>
        public static string InfragisticsDeleteRowsMessageTitle {
            get {
                return ResourceManager.GetString("InfragisticsDeleteRowsMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have selected 1 row for deletion. Delete it?.
        /// </summary>
        public static string InfragisticsDeleteSingleRowPrompt {
            get {
                return ResourceManager.GetString("InfragisticsDeleteSingleRowPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group by box default prompt.
        /// </summary>
        public static string InfragisticsGroupByBoxDefaultPrompt {
            get {
                return ResourceManager.GetString("InfragisticsGroupByBoxDefaultPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row filter dialog blanks item.
        /// </summary>
        public static string InfragisticsRowFilterDialogBlanksItem {
            get {
                return ResourceManager.GetString("InfragisticsRowFilterDialogBlanksItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row filter dialog empty text item.
        /// </summary>
        public static string InfragisticsRowFilterDialogEmptyTextItem {
            get {
                return ResourceManager.GetString("InfragisticsRowFilterDialogEmptyTextItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row filter drop down all item.
        /// </summary>
        public static string InfragisticsRowFilterDropDownAllItem {
            get {
                return ResourceManager.GetString("InfragisticsRowFilterDropDownAllItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row filter drop down blanks item.
        /// </summary>
        public static string InfragisticsRowFilterDropDownBlanksItem {
            get {
                return ResourceManager.GetString("InfragisticsRowFilterDropDownBlanksItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row filter drop down custom item.
        /// </summary>
        public static string InfragisticsRowFilterDropDownCustomItem {
            get {
                return ResourceManager.GetString("InfragisticsRowFilterDropDownCustomItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto hide.
        /// </summary>
        public static string Infragistics_DockManager_ContextMenuAutoHide {
            get {
                return ResourceManager.GetString("Infragistics_DockManager_ContextMenuAutoHide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dockable.
        /// </summary>
        public static string Infragistics_DockManager_ContextMenuDockable {
            get {
                return ResourceManager.GetString("Infragistics_DockManager_ContextMenuDockable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Floating.
        /// </summary>
        public static string Infragistics_DockManager_ContextMenuFloating {
            get {
                return ResourceManager.GetString("Infragistics_DockManager_ContextMenuFloating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string Infragistics_DockManager_ContextMenuHide {
            get {
                return ResourceManager.GetString("Infragistics_DockManager_ContextMenuHide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close button.
        /// </summary>
        public static string Infragistics_TabManagerCloseButton {
            get {
                return ResourceManager.GetString("Infragistics_TabManagerCloseButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scroll first.
        /// </summary>
        public static string Infragistics_TabManagerScrollFirst {
            get {
                return ResourceManager.GetString("Infragistics_TabManagerScrollFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scroll last.
        /// </summary>
        public static string Infragistics_TabManagerScrollLast {
            get {
                return ResourceManager.GetString("Infragistics_TabManagerScrollLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scroll next.
        /// </summary>
        public static string Infragistics_TabManagerScrollNext {
            get {
                return ResourceManager.GetString("Infragistics_TabManagerScrollNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scroll next page.
        /// </summary>
        public static string Infragistics_TabManagerScrollNextPage {
            get {
                return ResourceManager.GetString("Infragistics_TabManagerScrollNextPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scroll previous.
        /// </summary>
        public static string Infragistics_TabManagerScrollPrevious {
            get {
                return ResourceManager.GetString("Infragistics_TabManagerScrollPrevious", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scroll previous page.
        /// </summary>
        public static string Infragistics_TabManagerScrollPreviousPage {
            get {
                return ResourceManager.GetString("Infragistics_TabManagerScrollPreviousPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tab list button.
        /// </summary>
        public static string Infragistics_TabManagerTabListButton {
            get {
                return ResourceManager.GetString("Infragistics_TabManagerTabListButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Infragistics_TabbedMdi_MenuItemCancel {
            get {
                return ResourceManager.GetString("Infragistics_TabbedMdi_MenuItemCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Infragistics_TabbedMdi_MenuItemClose {
            get {
                return ResourceManager.GetString("Infragistics_TabbedMdi_MenuItemClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximize.
        /// </summary>
        public static string Infragistics_TabbedMdi_MenuItemMaximize {
            get {
                return ResourceManager.GetString("Infragistics_TabbedMdi_MenuItemMaximize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move to next.
        /// </summary>
        public static string Infragistics_TabbedMdi_MenuItemMoveToNextGroup {
            get {
                return ResourceManager.GetString("Infragistics_TabbedMdi_MenuItemMoveToNextGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move to previous.
        /// </summary>
        public static string Infragistics_TabbedMdi_MenuItemMoveToPreviousGroup {
            get {
                return ResourceManager.GetString("Infragistics_TabbedMdi_MenuItemMoveToPreviousGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New horizontal.
        /// </summary>
        public static string Infragistics_TabbedMdi_MenuItemNewHorizontalGroup {
            get {
                return ResourceManager.GetString("Infragistics_TabbedMdi_MenuItemNewHorizontalGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New vertical.
        /// </summary>
        public static string Infragistics_TabbedMdi_MenuItemNewVerticalGroup {
            get {
                return ResourceManager.GetString("Infragistics_TabbedMdi_MenuItemNewVerticalGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigation pane options.
        /// </summary>
        public static string NavigationContextMenu_NavigationPaneOptions {
            get {
                return ResourceManager.GetString("NavigationContextMenu_NavigationPaneOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open in new window.
        /// </summary>
        public static string NavigationContextMenu_OpenInNewWindow {
            get {
                return ResourceManager.GetString("NavigationContextMenu_OpenInNewWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accessible description.
        /// </summary>
        public static string NavigationPaneOptionsDialog_AccessibleDescription {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel button.
        /// </summary>
        public static string NavigationPaneOptionsDialog_CancelButton {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_CancelButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Caption.
        /// </summary>
        public static string NavigationPaneOptionsDialog_Caption {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        public static string NavigationPaneOptionsDialog_Label {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move down button.
        /// </summary>
        public static string NavigationPaneOptionsDialog_MoveDownButton {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_MoveDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move down button accessible description.
        /// </summary>
        public static string NavigationPaneOptionsDialog_MoveDownButton_AccessibleDescription {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_MoveDownButton_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move up button.
        /// </summary>
        public static string NavigationPaneOptionsDialog_MoveUpButton {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_MoveUpButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move up button accessible description.
        /// </summary>
        public static string NavigationPaneOptionsDialog_MoveUpButton_AccessibleDescription {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_MoveUpButton_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string NavigationPaneOptionsDialog_OKButton {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_OKButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset button.
        /// </summary>
        public static string NavigationPaneOptionsDialog_ResetButton {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_ResetButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset button accessible description.
        /// </summary>
        public static string NavigationPaneOptionsDialog_ResetButton_AccessibleDescription {
            get {
                return ResourceManager.GetString("NavigationPaneOptionsDialog_ResetButton_AccessibleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tooltip.
        /// </summary>
        public static string NavigationQuickCustomizeButton_Tooltip {
            get {
                return ResourceManager.GetString("NavigationQuickCustomizeButton_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add or remove buttons.
        /// </summary>
        public static string NavigationQuickCustomizeMenu_AddOrRemoveButtons {
            get {
                return ResourceManager.GetString("NavigationQuickCustomizeMenu_AddOrRemoveButtons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigation pane options.
        /// </summary>
        public static string NavigationQuickCustomizeMenu_NavigationPaneOptions {
            get {
                return ResourceManager.GetString("NavigationQuickCustomizeMenu_NavigationPaneOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show fewer buttons.
        /// </summary>
        public static string NavigationQuickCustomizeMenu_ShowFewerButtons {
            get {
                return ResourceManager.GetString("NavigationQuickCustomizeMenu_ShowFewerButtons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show more buttons.
        /// </summary>
        public static string NavigationQuickCustomizeMenu_ShowMoreButtons {
            get {
                return ResourceManager.GetString("NavigationQuickCustomizeMenu_ShowMoreButtons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OVR.
        /// </summary>
        public static string OVR {
            get {
                return ResourceManager.GetString("OVR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Q.
        /// </summary>
        public static string QuickCustomizeToolKeyTip {
            get {
                return ResourceManager.GetString("QuickCustomizeToolKeyTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toolbar Options.
        /// </summary>
        public static string QuickCustomizeToolTip2000 {
            get {
                return ResourceManager.GetString("QuickCustomizeToolTip2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toolbar Options.
        /// </summary>
        public static string QuickCustomizeToolTipXP {
            get {
                return ResourceManager.GetString("QuickCustomizeToolTipXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show description.
        /// </summary>
        public static string ShowDescription {
            get {
                return ResourceManager.GetString("ShowDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add remove buttons.
        /// </summary>
        public static string UltraToolbarManager_AddRemoveButtons {
            get {
                return ResourceManager.GetString("UltraToolbarManager_AddRemoveButtons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock toolbars.
        /// </summary>
        public static string UltraToolbarManager_LockToolbars {
            get {
                return ResourceManager.GetString("UltraToolbarManager_LockToolbars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset toolbar.
        /// </summary>
        public static string UltraToolbarManager_ResetToolbar {
            get {
                return ResourceManager.GetString("UltraToolbarManager_ResetToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use default.
        /// </summary>
        public static string UseDefault {
            get {
                return ResourceManager.GetString("UseDefault", resourceCulture);
            }
        }
    }
}
