/*
 * Static gateway that exposes each UI service interface as a property. Every typed getter asks the
 * shared Services registry for the object under a key from UIServicesGuid and converts it with as.
 * Every Is...Available getter passes the same key to TryGetService and compares the result with
 * null. Nothing is cached here, so each read does a fresh lookup and sees whatever is registered
 * at that moment. KBObjectsOptionProvider and the report items go through KB and Objects to reach
 * the current model and the object cache, and DirectoryUITypeEditor reads Environment for its
 * dialog owner.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Models;


namespace Jalnora.Architecture.UI.Framework.Services
{
	public static class UIServices
	{
		#region Services
		/// <summary>
		/// Because of the as conversion, this is null when the object registered under SKBService
		/// does not implement IKBService, instead of a cast exception.
		/// </summary>
		public static IKBService KB
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SKBService) as IKBService; }
		}

		/// <summary>
		/// Tests only that something is registered under the key, not its type, so an object of
		/// another type makes this true while KB still returns null.
		/// </summary>
		public static bool IsKBAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SKBService); }
		}

		/// <summary>
		/// Looked up again on every read; keep the result in a local when several calls must reach
		/// the same dispatcher.
		/// </summary>
		public static ICommandDispatcherService CommandDispatcher
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SCommandDispatcherService) as ICommandDispatcherService; }
		}

		/// <summary>
		/// Lets a caller test for the dispatcher through TryGetService without going through
		/// GetService.
		/// </summary>
		public static bool IsCommandDispatcherAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SCommandDispatcherService); }
		}

		/// <summary>
		/// Yields null if the object under SListViewService does not implement IListViewService.
		/// </summary>
		public static IListViewService ListView
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SListViewService) as IListViewService; }
		}

		public static bool IsListViewAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SListViewService); }
		}

		/// <summary>
		/// Report view lookup keyed by SReportViewService; its result is not held between reads.
		/// </summary>
		public static IReportViewService ReportView
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SReportViewService) as IReportViewService; }
		}

		public static bool IsReportViewAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SReportViewService); }
		}

		/// <summary>
		/// Start page lookup; as with every getter here, a changed key in UIServicesGuid makes it
		/// stop finding the registered service.
		/// </summary>
		public static IStartPageService StartPage
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SStartPageService) as IStartPageService; }
		}

		public static bool IsStartPageAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SStartPageService); }
		}

		/// <summary>
		/// Status bar lookup by SStatusBarService, converted with as.
		/// </summary>
		public static IStatusBarService StatusBar
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SStatusBarService) as IStatusBarService; }
		}

		public static bool IsStatusBarAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SStatusBarService); }
		}

		/// <summary>
		/// Document manager lookup; read IsDocumentManagerAvailable first where the service may not
		/// be registered yet.
		/// </summary>
		public static IDocumentManagerService DocumentManager
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SDocumentManagerService) as IDocumentManagerService; }
		}

		public static bool IsDocumentManagerAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SDocumentManagerService); }
		}

		/// <summary>
		/// Editor manager lookup by SEditorManagerService.
		/// </summary>
		public static IEditorManagerService EditorManager
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SEditorManagerService) as IEditorManagerService; }
		}

		public static bool IsEditorManagerAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SEditorManagerService); }
		}

		/// <summary>
		/// New object dialog lookup; null when the registered object is not an
		/// INewObjectDialogService.
		/// </summary>
		public static INewObjectDialogService NewObjectDialog
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SNewObjectDialogService) as INewObjectDialogService; }
		}

		public static bool IsNewObjectDialogAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SNewObjectDialogService); }
		}

		/// <summary>
		/// Used by KBObjectReportItem.OnContextMenu to show the object context menu, which that
		/// method does without checking IsMenuAvailable.
		/// </summary>
		public static IMenuService Menu
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SMenuService) as IMenuService; }
		}

		public static bool IsMenuAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SMenuService); }
		}

		/// <summary>
		/// Property service lookup, converted with as.
		/// </summary>
		public static IPropertyService Property
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SPropertyService) as IPropertyService; }
		}

		public static bool IsPropertyAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SPropertyService); }
		}

		/// <summary>
		/// Navigator lookup by SNavigatorService.
		/// </summary>
		public static INavigatorService Navigator
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SNavigatorService) as INavigatorService; }
		}

		public static bool IsNavigatorAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SNavigatorService); }
		}

		/// <summary>
		/// Tool windows lookup; every read repeats the registry query.
		/// </summary>
		public static IToolWindowsService ToolWindows
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SToolWindowsService) as IToolWindowsService; }
		}

		public static bool IsToolWindowsAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SToolWindowsService); }
		}

		/// <summary>
		/// Track selection lookup by STrackSelectionService.
		/// </summary>
		public static ITrackSelectionService TrackSelection
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.STrackSelectionService) as ITrackSelectionService; }
		}

		public static bool IsTrackSelectionAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.STrackSelectionService); }
		}

		/// <summary>
		/// Toolbox lookup; null if the registered object has another type.
		/// </summary>
		public static IToolboxService Toolbox
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SToolboxService) as IToolboxService; }
		}

		public static bool IsToolboxAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SToolboxService); }
		}

		/// <summary>
		/// Outliner lookup by SOutlinerService.
		/// </summary>
		public static IOutlinerService Outliner
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SOutlinerService) as IOutlinerService; }
		}

		public static bool IsOutlinerAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SOutlinerService); }
		}

		/// <summary>
		/// DirectoryUITypeEditor passes Environment.MainWindow as its dialog owner without checking
		/// IsEnvironmentAvailable, so that editor needs this to resolve to a non-null service.
		/// </summary>
		public static IEnvironmentService Environment
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SEnvironmentService) as IEnvironmentService; }
		}

		public static bool IsEnvironmentAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SEnvironmentService); }
		}

		/// <summary>
		/// Navigator view lookup by SNavigatorViewService.
		/// </summary>
		public static INavigatorViewService NavigatorView
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SNavigatorViewService) as INavigatorViewService; }
		}

		public static bool IsNavigatorViewAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SNavigatorViewService); }
		}

		/// <summary>
		/// Model tree service lookup, resolved again on each read.
		/// </summary>
		public static IModelTreeService ModelTree
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SModelTreeService) as IModelTreeService; }
		}

		public static bool IsModelTreeAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SModelTreeService); }
		}

		/// <summary>
		/// Select object dialog lookup by SSelectObjectDialogService.
		/// </summary>
		public static ISelectObjectDialogService SelectObjectDialog
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SSelectObjectDialogService) as ISelectObjectDialogService; }
		}

		public static bool IsSelectObjectDialogAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SSelectObjectDialogService); }
		}

		/// <summary>
		/// Drag and drop service lookup by SDragAndDropService.
		/// </summary>
		public static IDragAndDropService DragAndDrop
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SDragAndDropService) as IDragAndDropService; }
		}

		public static bool IsDragAndDropAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SDragAndDropService); }
		}

		/// <summary>
		/// Recent KBs lookup; converted with as like the rest.
		/// </summary>
		public static IRecentKBsService RecentKBs
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SRecentKBsService) as IRecentKBsService; }
		}

		public static bool IsRecentKBsAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SRecentKBsService); }
		}

		/// <summary>
		/// Tools options lookup by SToolsOptionsService.
		/// </summary>
		public static IToolsOptionsService ToolsOptions
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SToolsOptionsService) as IToolsOptionsService; }
		}

		public static bool IsToolsOptionsAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SToolsOptionsService); }
		}

		/// <summary>
		/// History manager lookup by SHistoryManagerService.
		/// </summary>
		public static IHistoryManagerService HistoryManager
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SHistoryManagerService) as IHistoryManagerService; }
		}

		public static bool IsHistoryManagerAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SHistoryManagerService); }
		}

		/// <summary>
		/// Call browser lookup; its availability check below tests registration only.
		/// </summary>
		public static ICallBrowserService CallBrowser
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SCallBrowserService) as ICallBrowserService; }
		}

		public static bool IsCallBrowserAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SCallBrowserService); }
		}

		/// <summary>
		/// Supplies the object cache read by KBObjectsOptionProvider and the Open call used by
		/// KBObjectReportItem.OnDoubleClick.
		/// </summary>
		public static IObjectsService Objects
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SObjectsService) as IObjectsService; }
		}

		/// <summary>
		/// Checks only for registration; the option provider tests Objects.Cache.IsAvailable
		/// instead of this.
		/// </summary>
		public static bool IsObjectsAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SObjectsService); }
		}

		/// <summary>
		/// Help service lookup by SHelpService.
		/// </summary>
		public static IHelpService Help
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SHelpService) as IHelpService; }
		}

		public static bool IsHelpAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SHelpService); }
		}

		/// <summary>
		/// Tasks service lookup by STasksService.
		/// </summary>
		public static ITasksService Tasks
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.STasksService) as ITasksService; }
		}

		public static bool IsTasksAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.STasksService); }
		}

		/// <summary>
		/// Tooltip service lookup, converted with as.
		/// </summary>
		public static IToolTipService ToolTip
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SToolTipService) as IToolTipService; }
		}

		public static bool IsToolTipAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SToolTipService); }
		}

		/// <summary>
		/// Clipboard service lookup; this is separate from System.Windows.Forms.Clipboard, which
		/// the file also imports.
		/// </summary>
		public static IClipboardService Clipboard
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SClipboardService) as IClipboardService; }
		}

		public static bool IsClipboardAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SClipboardService); }
		}

		/// <summary>
		/// Find and replace lookup by SFindReplaceService.
		/// </summary>
		public static IFindReplaceService FindReplace
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SFindReplaceService) as IFindReplaceService; }
		}

		public static bool IsFindReplaceAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SFindReplaceService); }
		}

		/// <summary>
		/// Create KB dialog lookup by SCreateKBDialogService.
		/// </summary>
		public static ICreateKBDialogService CreateKBDialog
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SCreateKBDialogService) as ICreateKBDialogService; }
		}

		public static bool IsCreateKBDialogAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SCreateKBDialogService); }
		}

		/// <summary>
		/// Product info lookup by SProductInfoService.
		/// </summary>
		public static IProductInfoService ProductInfo
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SProductInfoService) as IProductInfoService; }
		}

		public static bool IsProductInfoAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SProductInfoService); }
		}

		/// <summary>
		/// Wiki service lookup by SWikiService.
		/// </summary>
		public static IWikiService Wiki
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SWikiService) as IWikiService; }
		}

		public static bool IsWikiAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SWikiService); }
		}

		/// <summary>
		/// Web form service lookup by SWebFormService.
		/// </summary>
		public static IWebFormService WebForm
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SWebFormService) as IWebFormService; }
		}

		public static bool IsWebFormAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SWebFormService); }
		}

		/// <summary>
		/// Language service lookup; null if the registered object is not an ILanguageService.
		/// </summary>
		public static ILanguageService Language
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SLanguageService) as ILanguageService; }
		}

		public static bool IsLanguageAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SLanguageService); }
		}

		/// <summary>
		/// Comparer service lookup by SComparerService.
		/// </summary>
		public static IComparerService Comparer
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.SComparerService) as IComparerService; }
		}

		public static bool IsComparerAvailable
		{
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.SComparerService); }
		}

		/// <summary>
		/// Team development client lookup, the last property pair; a new service follows the same
		/// getter and availability pattern.
		/// </summary>
		public static ITeamDevClientService TeamDevClient
		{
			get { return Architecture.Common.Services.Services.GetService(UIServicesGuid.STeamDevClientService) as ITeamDevClientService; }
		}

		public static bool IsTeamDevClientAvailable
		{
			// As with every check here, true means only that TryGetService found some object under
			// the key.
			get { return null != Architecture.Common.Services.Services.TryGetService(UIServicesGuid.STeamDevClientService); }
		}
		
		#endregion
	}
}
