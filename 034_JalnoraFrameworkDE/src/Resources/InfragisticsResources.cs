/*
 * Replaces built-in interface text of several Infragistics WinForms libraries (explorer bar,
 * toolbars, tabbed MDI, dock manager, shared tab controls and grid) with strings from
 * InternalMessages. Each library has its own static flag and Load method. The method gets that
 * library's ResourceCustomizer, registers each override under the resource name the library uses,
 * and then sets the flag. The methods do not depend on each other, so callers may run any subset
 * in any order. After a method has once run to the end, further calls return without touching the
 * customizer.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using UltraWinExplorerBarResources = Infragistics.Win.UltraWinExplorerBar.Resources;
using UltraWinToolbarsResources = Infragistics.Win.UltraWinToolbars.Resources;
using UltraWinTabbedMdiResources = Infragistics.Win.UltraWinTabbedMdi.Resources;
using UltraWinDockResources = Infragistics.Win.UltraWinDock.Resources;
using WinResources = Infragistics.Win.Resources;
using UltraWinGridResources = Infragistics.Win.UltraWinGrid.Resources;

namespace Jalnora.FrameworkDE.Resources
{
	public static class InfragisticsResources
	{
		#region Static Members

		
		/// <summary>
		/// Set only after every explorer bar override has been registered, so a call that throws
		/// partway leaves it false and the next call registers all of the strings again.
		/// </summary>
		private static bool m_UltrawinExplorerBarResourcesLoad;
		/// <summary>
		/// Registers eighteen explorer bar strings: the navigation context menu, the navigation
		/// pane options dialog with its accessible descriptions, and the quick customize menu and
		/// button.
		/// </summary>
		public static void LoadUltraWinExplorerBarResources()
		{
			if (!m_UltrawinExplorerBarResourcesLoad)
			{
				// Customizer is a static property of the library's Resources class, so these
				// overrides apply process-wide rather than to one control instance.
				ResourceCustomizer resCustomizer = UltraWinExplorerBarResources.Customizer;
				// The first argument is the library's own resource key and must match it exactly;
				// the second is the replacement text.
				resCustomizer.SetCustomizedString("NavigationContextMenu_NavigationPaneOptions", InternalMessages.NavigationContextMenu_NavigationPaneOptions);
				resCustomizer.SetCustomizedString("NavigationContextMenu_OpenInNewWindow", InternalMessages.NavigationContextMenu_OpenInNewWindow);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_AccessibleDescription", InternalMessages.NavigationPaneOptionsDialog_AccessibleDescription);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_CancelButton", InternalMessages.NavigationPaneOptionsDialog_CancelButton);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_Caption", InternalMessages.NavigationPaneOptionsDialog_Caption);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_Label", InternalMessages.NavigationPaneOptionsDialog_Label);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_MoveDownButton", InternalMessages.NavigationPaneOptionsDialog_MoveDownButton);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_MoveDownButton_AccessibleDescription", InternalMessages.NavigationPaneOptionsDialog_MoveDownButton_AccessibleDescription);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_MoveUpButton", InternalMessages.NavigationPaneOptionsDialog_MoveUpButton);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_MoveUpButton_AccessibleDescription", InternalMessages.NavigationPaneOptionsDialog_MoveUpButton_AccessibleDescription);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_OKButton", InternalMessages.NavigationPaneOptionsDialog_OKButton);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_ResetButton", InternalMessages.NavigationPaneOptionsDialog_ResetButton);
				resCustomizer.SetCustomizedString("NavigationPaneOptionsDialog_ResetButton_AccessibleDescription", InternalMessages.NavigationPaneOptionsDialog_ResetButton_AccessibleDescription);
				resCustomizer.SetCustomizedString("NavigationQuickCustomizeMenu_ShowFewerButtons", InternalMessages.NavigationQuickCustomizeMenu_ShowFewerButtons);
				resCustomizer.SetCustomizedString("NavigationQuickCustomizeButton_Tooltip", InternalMessages.NavigationQuickCustomizeButton_Tooltip);
				resCustomizer.SetCustomizedString("NavigationQuickCustomizeMenu_AddOrRemoveButtons", InternalMessages.NavigationQuickCustomizeMenu_AddOrRemoveButtons);
				resCustomizer.SetCustomizedString("NavigationQuickCustomizeMenu_NavigationPaneOptions", InternalMessages.NavigationQuickCustomizeMenu_NavigationPaneOptions);
				resCustomizer.SetCustomizedString("NavigationQuickCustomizeMenu_ShowMoreButtons", InternalMessages.NavigationQuickCustomizeMenu_ShowMoreButtons);
				m_UltrawinExplorerBarResourcesLoad = true;
			}			
		}

		/// <summary>
		/// Guards the toolbar overrides in the same way, staying false until all six toolbar
		/// strings have been registered.
		/// </summary>
		private static bool m_UltraToolbarManagerResourcesLoad;
		public static void LoadUltraToolbarManagerResources()
		{
			if (!m_UltraToolbarManagerResourcesLoad)
			{
				// Six toolbar strings are overridden here; resource names that are not listed are
				// left untouched by this method.
				ResourceCustomizer resCustomizer = UltraWinToolbarsResources.Customizer;
				resCustomizer.SetCustomizedString("AddRemoveButtons", InternalMessages.UltraToolbarManager_AddRemoveButtons);
				resCustomizer.SetCustomizedString("LockToolbars", InternalMessages.UltraToolbarManager_LockToolbars);
				resCustomizer.SetCustomizedString("QuickCustomizeToolKeyTip", InternalMessages.QuickCustomizeToolKeyTip);
				resCustomizer.SetCustomizedString("QuickCustomizeToolTip2000", InternalMessages.QuickCustomizeToolTip2000);
				resCustomizer.SetCustomizedString("QuickCustomizeToolTipXP", InternalMessages.QuickCustomizeToolTipXP);
				resCustomizer.SetCustomizedString("ResetToolbar", InternalMessages.UltraToolbarManager_ResetToolbar);
				m_UltraToolbarManagerResourcesLoad = true;
			}
		}

		/// <summary>
		/// Guard for the tabbed MDI overrides; like the other guards, nothing in this class ever
		/// sets it back to false.
		/// </summary>
		private static bool m_UltraWinTabbedMdiResourcesLoad;
		public static void LoadUltraWinTabbedMdiResources()
		{
			if (!m_UltraWinTabbedMdiResourcesLoad)
			{
				// Overrides the seven MenuItem keys, taking their text from InternalMessages
				// entries that carry the Infragistics_TabbedMdi_ prefix.
				ResourceCustomizer resCustomizer = UltraWinTabbedMdiResources.Customizer;
				resCustomizer.SetCustomizedString("MenuItemCancel", InternalMessages.Infragistics_TabbedMdi_MenuItemCancel);
				resCustomizer.SetCustomizedString("MenuItemClose", InternalMessages.Infragistics_TabbedMdi_MenuItemClose);
				resCustomizer.SetCustomizedString("MenuItemMaximize", InternalMessages.Infragistics_TabbedMdi_MenuItemMaximize);
				resCustomizer.SetCustomizedString("MenuItemMoveToNextGroup", InternalMessages.Infragistics_TabbedMdi_MenuItemMoveToNextGroup);
				resCustomizer.SetCustomizedString("MenuItemMoveToPreviousGroup", InternalMessages.Infragistics_TabbedMdi_MenuItemMoveToPreviousGroup);
				resCustomizer.SetCustomizedString("MenuItemNewHorizontalGroup", InternalMessages.Infragistics_TabbedMdi_MenuItemNewHorizontalGroup);
				resCustomizer.SetCustomizedString("MenuItemNewVerticalGroup", InternalMessages.Infragistics_TabbedMdi_MenuItemNewVerticalGroup);
				m_UltraWinTabbedMdiResourcesLoad = true;
			}
		}

		/// <summary>
		/// Guard for the dock manager overrides, set only after all four ContextMenu strings have
		/// been registered.
		/// </summary>
		private static bool m_UltraWinDockManagerResourcesLoad;
		public static void LoadUltraWinDockManagerResources()
		{
			if (!m_UltraWinDockManagerResourcesLoad)
			{
				// The four ContextMenu keys are overridden through the dock library's own
				// Customizer, separate from the ones used by the other Load methods.
				ResourceCustomizer resCustomizer = UltraWinDockResources.Customizer;
				resCustomizer.SetCustomizedString("ContextMenuAutoHide", InternalMessages.Infragistics_DockManager_ContextMenuAutoHide);
				resCustomizer.SetCustomizedString("ContextMenuDockable", InternalMessages.Infragistics_DockManager_ContextMenuDockable);
				resCustomizer.SetCustomizedString("ContextMenuFloating", InternalMessages.Infragistics_DockManager_ContextMenuFloating);
				resCustomizer.SetCustomizedString("ContextMenuHide", InternalMessages.Infragistics_DockManager_ContextMenuHide);
				m_UltraWinDockManagerResourcesLoad = true;
			}
		}

		/// <summary>
		/// Unlike the four flags above, this one and m_WinGridResourcesLoad are public. Other code
		/// can read whether the strings were applied, or set the flag back to false so that the
		/// next call registers them again.
		/// </summary>
		public static bool m_WinResourcesLoad;
		public static void LoadWinResources()
		{
			if (!m_WinResourcesLoad)
			{
				// Uses the Infragistics.Win Resources through its alias; the eight TabManager keys
				// set here are the only overrides this class makes there.
				ResourceCustomizer resCustomizer = WinResources.Customizer;
				resCustomizer.SetCustomizedString("TabManagerCloseButton", InternalMessages.Infragistics_TabManagerCloseButton);
				resCustomizer.SetCustomizedString("TabManagerScrollFirst", InternalMessages.Infragistics_TabManagerScrollFirst);
				resCustomizer.SetCustomizedString("TabManagerScrollLast", InternalMessages.Infragistics_TabManagerScrollLast);
				resCustomizer.SetCustomizedString("TabManagerScrollNext", InternalMessages.Infragistics_TabManagerScrollNext);
				resCustomizer.SetCustomizedString("TabManagerScrollNextPage", InternalMessages.Infragistics_TabManagerScrollNextPage);
				resCustomizer.SetCustomizedString("TabManagerScrollPrevious", InternalMessages.Infragistics_TabManagerScrollPrevious);
				resCustomizer.SetCustomizedString("TabManagerScrollPreviousPage", InternalMessages.Infragistics_TabManagerScrollPreviousPage);
				resCustomizer.SetCustomizedString("TabManagerTabListButton", InternalMessages.Infragistics_TabManagerTabListButton);
				m_WinResourcesLoad = true;
			}
		}

		/// <summary>
		/// Public guard for the grid overrides. With twenty strings this is the largest set in the
		/// class, and the flag still changes only after the last one is registered.
		/// </summary>
		public static bool m_WinGridResourcesLoad;
		public static void LoadWinGridResources()
		{
			if (!m_WinGridResourcesLoad)
			{
				// By key name, the overrides cover the add-new and group-by box prompts, data
				// error messages for cell, row and delete failures, delete confirmation prompts,
				// and row filter dialog and drop-down items.
				ResourceCustomizer resCustomizer = UltraWinGridResources.Customizer;
				resCustomizer.SetCustomizedString("AddNewBoxDefaultPrompt", InternalMessages.InfragisticsAddNewBoxDefaultPrompt);
				resCustomizer.SetCustomizedString("DataErrorCellUpdateDateNotInMinMaxRange", InternalMessages.InfragisticsDataErrorCellUpdateDateNotInMinMaxRange);
				resCustomizer.SetCustomizedString("DataErrorCellUpdateEmptyValueNotAllowed", InternalMessages.InfragisticsDataErrorCellUpdateEmptyValueNotAllowed);
				resCustomizer.SetCustomizedString("DataErrorCellUpdateInvalidDataValue", InternalMessages.InfragisticsDataErrorCellUpdateInvalidDataValue);
				resCustomizer.SetCustomizedString("DataErrorCellUpdateInvalidDateFormat", InternalMessages.InfragisticsDataErrorCellUpdateInvalidDateFormat);
				resCustomizer.SetCustomizedString("DataErrorCellUpdateUnableToConvert", InternalMessages.InfragisticsDataErrorCellUpdateUnableToConvert);
				resCustomizer.SetCustomizedString("DataErrorCellUpdateUnableToUpdateValue", InternalMessages.InfragisticsDataErrorCellUpdateUnableToUpdateValue);
				resCustomizer.SetCustomizedString("DataErrorDeleteRowUnableToDelete", InternalMessages.InfragisticsDataErrorDeleteRowUnableToDelete);
				resCustomizer.SetCustomizedString("DataErrorMessageTitle", InternalMessages.InfragisticsDataErrorMessageTitle);
				resCustomizer.SetCustomizedString("DataErrorRowAddMessage", InternalMessages.InfragisticsDataErrorRowAddMessage);
				resCustomizer.SetCustomizedString("DataErrorRowUpdateUnableToUpdateRow", InternalMessages.InfragisticsDataErrorRowUpdateUnableToUpdateRow);
				resCustomizer.SetCustomizedString("DeleteMultipleRowsPrompt", InternalMessages.InfragisticsDeleteMultipleRowsPrompt);
				resCustomizer.SetCustomizedString("DeleteRowsMessageTitle", InternalMessages.InfragisticsDeleteRowsMessageTitle);
				resCustomizer.SetCustomizedString("DeleteSingleRowPrompt", InternalMessages.InfragisticsDeleteSingleRowPrompt);
				resCustomizer.SetCustomizedString("GroupByBoxDefaultPrompt", InternalMessages.InfragisticsGroupByBoxDefaultPrompt);
				resCustomizer.SetCustomizedString("RowFilterDialogBlanksItem", InternalMessages.InfragisticsRowFilterDialogBlanksItem);
				resCustomizer.SetCustomizedString("RowFilterDialogEmptyTextItem", InternalMessages.InfragisticsRowFilterDialogEmptyTextItem);
				resCustomizer.SetCustomizedString("RowFilterDropDownAllItem", InternalMessages.InfragisticsRowFilterDropDownAllItem);
				resCustomizer.SetCustomizedString("RowFilterDropDownBlanksItem", InternalMessages.InfragisticsRowFilterDropDownBlanksItem);
				resCustomizer.SetCustomizedString("RowFilterDropDownCustomItem", InternalMessages.InfragisticsRowFilterDropDownCustomItem);
				m_WinGridResourcesLoad = true;
			}
		}
		#endregion Static Members
	}
}
