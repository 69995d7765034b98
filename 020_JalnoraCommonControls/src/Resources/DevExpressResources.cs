/*
 * Installs replacement DevExpress localizers for tree list column menus, editor text box menus and
 * one report print warning, so those strings come from Messages. Initialize assigns all three
 * Active localizers once, guarded by a static flag. Each nested localizer maps a few string ids to
 * Messages entries and hands every other id to its base class.
 */
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.Localization;

namespace Jalnora.Common.Controls.Resources
{
	public static class DevExpressResources
	{
		/// <summary>
		/// Set only after all three localizers are assigned, so later calls to Initialize leave the
		/// existing ones in place.
		/// </summary>
		private static bool m_Initialized = false;

		public static void Initialize()
		{
			if(!m_Initialized)
			{
				// Active is a static setting of each library, so these assignments change strings
				// for every such control in the process.
				DevExpress.XtraTreeList.Localization.TreeListLocalizer.Active = new CustomTreeListLocalizer();
				DevExpress.XtraEditors.Controls.Localizer.Active = new CustomLocalizer();
				DevExpress.XtraReports.Localization.ReportLocalizer.Active = new CustomReportLocalizer();

				m_Initialized = true;
			}
		}

		private class CustomTreeListLocalizer : TreeListLocalizer
		{
			public override string GetLocalizedString(TreeListStringId id)
			{
				switch(id)
				{
					case TreeListStringId.MenuColumnBestFit :
						return Messages.DevExpress_BestFit;

					case TreeListStringId.MenuColumnBestFitAllColumns :
						return Messages.DevExpress_BestFitAllClumns;

					case TreeListStringId.MenuColumnColumnCustomization :
						return Messages.DevExpress_ColumnChooser;

					case TreeListStringId.MenuColumnSortAscending :
						return Messages.DevExpress_SortAscending;

					case TreeListStringId.MenuColumnSortDescending :
						return Messages.DevExpress_SortDescending;

					// Ids not listed here keep the library's own text.
					default :
						return base.GetLocalizedString(id);
				}
			}
		}


		private class CustomLocalizer : DevExpress.XtraEditors.Controls.Localizer
		{
			public override string GetLocalizedString(StringId id)
			{
				switch(id)
				{
					case StringId.TextBoxMenuCopy:
						return Messages.DevExpress_TextCopy;

					case StringId.TextBoxMenuCut:
						return Messages.DevExpress_TextCut;

					case StringId.TextBoxMenuDelete:
						return Messages.DevExpress_TextDelete;

					case StringId.TextBoxMenuPaste:
						return Messages.DevExpress_TextPaste;

					case StringId.TextBoxMenuSelectAll:
						return Messages.DevExpress_TextSelectAll;

					case StringId.TextBoxMenuUndo:
						return Messages.DevExpress_TextUndo;

					default:
						return base.GetLocalizedString(id);
				}
			}
		}

		private class CustomReportLocalizer : DevExpress.XtraReports.Localization.ReportLocalizer
		{
			public override string GetLocalizedString(ReportStringId id)
			{
				switch(id)
				{
					// Only this one report string is replaced; all others fall through to the base
					// localizer.
					case ReportStringId.PrintWarn_OutsideRightMargin:
						return Messages.DevExpress_PrintWarn_OutsideRightMargin;

					default:
						return base.GetLocalizedString(id);
				}
			}
		}
	}
}
