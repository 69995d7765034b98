using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Commands
{
	/// <summary>
	/// Entry point for every command identifier in the environment. Each group below is a nested
	/// class exposed through one static instance, so callers write CommandKeys.Core.Save or
	/// CommandKeys.Wiki.Back. A key is the pair (package, name). The same name may appear in two
	/// groups without clashing because the package differs.
	/// </summary>
	public static class CommandKeys
	{
		#region CoreCommandKeys

		/// <summary>
		/// Keys owned by the core package. The string passed to each CommandKey is the command's
		/// identity; the property name and summary text are only for callers. Renaming a property
		/// is source-breaking only, but changing a string creates a different key for everything
		/// that looks the command up by name.
		/// </summary>
		public class CoreCommandKeys
		{
			/// <summary>
			/// Fields are initialized once per CoreCommandKeys instance, so each getter always
			/// returns the same CommandKey object for that instance.
			/// </summary>
			private CommandKey m_EditConnection = new CommandKey(UIPackageGuid.Core, "EditConnection");
			/// <summary>
			/// EditConnection Command Key
			/// </summary>
			public CommandKey EditConnection 
			{ 
				get { return m_EditConnection; } 
			}

			private CommandKey m_NewKnowledgeBase = new CommandKey(UIPackageGuid.Core, "NewKnowledgeBase");
			/// <summary>
			/// NewKnowledgeBase - Command Key
			/// </summary>
			public CommandKey NewKnowledgeBase
			{
				get { return m_NewKnowledgeBase; }
			}
    
			private CommandKey m_NewModel = new CommandKey(UIPackageGuid.Core, "NewModel");
			/// <summary>
			/// NewModel - Command Key
			/// </summary>
			public CommandKey NewModel
			{
				get { return m_NewModel; }
			}
    
			private CommandKey m_OpenScript = new CommandKey(UIPackageGuid.Core, "OpenScript");
			/// <summary>
			/// OpenScript - Command Key
			/// </summary>
			public CommandKey OpenScript
			{
				get { return m_OpenScript; }
			}
    
			private CommandKey m_NewObject = new CommandKey(UIPackageGuid.Core, "NewObject");
			/// <summary>
			/// NewObject - Command Key
			/// </summary>
			public CommandKey NewObject
			{
				get { return m_NewObject; }
			}
    
			private CommandKey m_NewModule = new CommandKey(UIPackageGuid.Core, "NewModule");
			/// <summary>
			/// NewModule - Command Key
			/// </summary>
			public CommandKey NewModule
			{
				get { return m_NewModule; }
			}
    
			private CommandKey m_NewFolder = new CommandKey(UIPackageGuid.Core, "NewFolder");
			/// <summary>
			/// NewFolder - Command Key
			/// </summary>
			public CommandKey NewFolder
			{
				get { return m_NewFolder; }
			}
    
			private CommandKey m_ConvertToModule = new CommandKey(UIPackageGuid.Core, "ConvertToModule");
			/// <summary>
			/// ConvertToModule - Command Key
			/// </summary>
			public CommandKey ConvertToModule
			{
				get { return m_ConvertToModule; }
			}

			private CommandKey m_ConvertToFolder = new CommandKey(UIPackageGuid.Core, "ConvertToFolder");
			/// <summary>
			/// ConvertToFolder - Command Key
			/// </summary>
			public CommandKey ConvertToFolder
			{
				get { return m_ConvertToFolder; }
			}
    
			private CommandKey m_NewCategory = new CommandKey(UIPackageGuid.Core, "NewCategory");
			/// <summary>
			/// NewCategory - Command Key
			/// </summary>
			public CommandKey NewCategory
			{
				get { return m_NewCategory; }
			}
    
			private CommandKey m_UndoCloseDocument = new CommandKey(UIPackageGuid.Core, "UndoCloseDocument");
			/// <summary>
			/// UndoCloseDocument - Command Key
			/// </summary>
			public CommandKey UndoCloseDocument
			{
				get { return m_UndoCloseDocument; }
			}
    
			private CommandKey m_OpenKnowledgeBase = new CommandKey(UIPackageGuid.Core, "OpenKnowledgeBase");
			/// <summary>
			/// OpenKnowledgeBase - Command Key
			/// </summary>
			public CommandKey OpenKnowledgeBase
			{
				get { return m_OpenKnowledgeBase; }
			}

			private CommandKey m_OpenObject = new CommandKey(UIPackageGuid.Core, "OpenObject");
			/// <summary>
			/// OpenObject - Command Key
			/// </summary>
			public CommandKey OpenObject
			{
				get { return m_OpenObject; }
			}
    
			private CommandKey m_ViewHistory = new CommandKey(UIPackageGuid.Core, "ViewHistory");
			/// <summary>
			/// ViewHistory - Command Key
			/// </summary>
			public CommandKey ViewHistory
			{
				get { return m_ViewHistory; }
			}
    
			private CommandKey m_ViewObjects = new CommandKey(UIPackageGuid.Core, "ViewObjects");
			/// <summary>
			/// ViewObjects - Command Key
			/// </summary>
			public CommandKey ViewObjects
			{
				get { return m_ViewObjects; }
			}
    
			private CommandKey m_ViewKBInformation = new CommandKey(UIPackageGuid.Core, "ViewKBInformation");
			/// <summary>
			/// ViewKBInformation - Command Key
			/// </summary>
			public CommandKey ViewKBInformation
			{
				get { return m_ViewKBInformation; }
			}
    
			private CommandKey m_OpenSelectedObject = new CommandKey(UIPackageGuid.Core, "OpenSelectedObject");
			/// <summary>
			/// OpenSelectedObject - Command Key
			/// </summary>
			public CommandKey OpenSelectedObject
			{
				get { return m_OpenSelectedObject; }
			}
    
			private CommandKey m_References = new CommandKey(UIPackageGuid.Core, "References");
			/// <summary>
			/// References - Command Key
			/// </summary>
			public CommandKey References
			{
				get { return m_References; }
			}
    
			private CommandKey m_SaveAs = new CommandKey(UIPackageGuid.Core, "SaveAs");
			/// <summary>
			/// SaveAs - Command Key
			/// </summary>
			public CommandKey SaveAs
			{
				get { return m_SaveAs; }
			}
    
			private CommandKey m_OpenSelectedObjectPart = new CommandKey(UIPackageGuid.Core, "OpenSelectedObjectPart");
			/// <summary>
			/// OpenSelectedObjectPart - Command Key
			/// </summary>
			public CommandKey OpenSelectedObjectPart
			{
				get { return m_OpenSelectedObjectPart; }
			}
    
			private CommandKey m_Options = new CommandKey(UIPackageGuid.Core, "Options");
			/// <summary>
			/// Options - Command Key
			/// </summary>
			public CommandKey Options
			{
				get { return m_Options; }
			}
    
			private CommandKey m_ExploreTargetEnvironmentDirectory = new CommandKey(UIPackageGuid.Core, "ExploreTargetEnvironmentDirectory");
			/// <summary>
			/// ExploreTargetEnvironmentDirectory - Command Key
			/// </summary>
			public CommandKey ExploreTargetEnvironmentDirectory
			{
				get { return m_ExploreTargetEnvironmentDirectory; }
			}
    
			private CommandKey m_ExploreKnowledgeBaseDirectory = new CommandKey(UIPackageGuid.Core, "ExploreKnowledgeBaseDirectory");
			/// <summary>
			/// ExploreKnowledgeBaseDirectory - Command Key
			/// </summary>
			public CommandKey ExploreKnowledgeBaseDirectory
			{
				get { return m_ExploreKnowledgeBaseDirectory; }
			}
    
			private CommandKey m_CloseKB = new CommandKey(UIPackageGuid.Core, "CloseKB");
			/// <summary>
			/// CloseKB - Command Key
			/// </summary>
			public CommandKey CloseKB
			{
				get { return m_CloseKB; }
			}
    
			private CommandKey m_Save = new CommandKey(UIPackageGuid.Core, "Save");
			/// <summary>
			/// Save - Command Key
			/// </summary>
			public CommandKey Save
			{
				get { return m_Save; }
			}
    
			private CommandKey m_SaveAll = new CommandKey(UIPackageGuid.Core, "SaveAll");
			/// <summary>
			/// SaveAll - Command Key
			/// </summary>
			public CommandKey SaveAll
			{
				get { return m_SaveAll; }
			}
    
			private CommandKey m_Properties = new CommandKey(UIPackageGuid.Core, "Properties");
			/// <summary>
			/// Properties - Command Key
			/// </summary>
			public CommandKey Properties
			{
				get { return m_Properties; }
			}
    
			private CommandKey m_Close = new CommandKey(UIPackageGuid.Core, "Close");
			/// <summary>
			/// Close - Command Key
			/// </summary>
			public CommandKey Close
			{
				get { return m_Close; }
			}
    
			private CommandKey m_Exit = new CommandKey(UIPackageGuid.Core, "Exit");
			/// <summary>
			/// Exit - Command Key
			/// </summary>
			public CommandKey Exit
			{
				get { return m_Exit; }
			}
    
			private CommandKey m_Undo = new CommandKey(UIPackageGuid.Core, "Undo");
			/// <summary>
			/// Undo - Command Key
			/// </summary>
			public CommandKey Undo
			{
				get { return m_Undo; }
			}
    
			private CommandKey m_Redo = new CommandKey(UIPackageGuid.Core, "Redo");
			/// <summary>
			/// Redo - Command Key
			/// </summary>
			public CommandKey Redo
			{
				get { return m_Redo; }
			}
    
			private CommandKey m_Cut = new CommandKey(UIPackageGuid.Core, "Cut");
			/// <summary>
			/// Cut - Command Key
			/// </summary>
			public CommandKey Cut
			{
				get { return m_Cut; }
			}
    
			private CommandKey m_Copy = new CommandKey(UIPackageGuid.Core, "Copy");
			/// <summary>
			/// Copy - Command Key
			/// </summary>
			public CommandKey Copy
			{
				get { return m_Copy; }
			}
    
			private CommandKey m_Paste = new CommandKey(UIPackageGuid.Core, "Paste");
			/// <summary>
			/// Paste - Command Key
			/// </summary>
			public CommandKey Paste
			{
				get { return m_Paste; }
			}
    
			private CommandKey m_Delete = new CommandKey(UIPackageGuid.Core, "Delete");
			/// <summary>
			/// Delete - Command Key
			/// </summary>
			public CommandKey Delete
			{
				get { return m_Delete; }
			}
    
			private CommandKey m_SelectAll = new CommandKey(UIPackageGuid.Core, "SelectAll");
			/// <summary>
			/// SelectAll - Command Key
			/// </summary>
			public CommandKey SelectAll
			{
				get { return m_SelectAll; }
			}
    
			private CommandKey m_SaveToFile = new CommandKey(UIPackageGuid.Core, "SaveToFile");
			/// <summary>
			/// SaveToFile - Command Key
			/// </summary>
			public CommandKey SaveToFile
			{
				get { return m_SaveToFile; }
			}
    
			private CommandKey m_Rename = new CommandKey(UIPackageGuid.Core, "Rename");
			/// <summary>
			/// Rename - Command Key
			/// </summary>
			public CommandKey Rename
			{
				get { return m_Rename; }
			}
    
			private CommandKey m_Find = new CommandKey(UIPackageGuid.Core, "Find");
			/// <summary>
			/// Find - Command Key
			/// </summary>
			public CommandKey Find
			{
				get { return m_Find; }
			}
    
			private CommandKey m_FindNext = new CommandKey(UIPackageGuid.Core, "FindNext");
			/// <summary>
			/// FindNext - Command Key
			/// </summary>
			public CommandKey FindNext
			{
				get { return m_FindNext; }
			}
    
			private CommandKey m_FindPrevious = new CommandKey(UIPackageGuid.Core, "FindPrevious");
			/// <summary>
			/// FindPrevious - Command Key
			/// </summary>
			public CommandKey FindPrevious
			{
				get { return m_FindPrevious; }
			}
    
			private CommandKey m_FindNextSelection = new CommandKey(UIPackageGuid.Core, "FindNextSelection");
			/// <summary>
			/// FindNextSelection - Command Key
			/// </summary>
			public CommandKey FindNextSelection
			{
				get { return m_FindNextSelection; }
			}
    
			private CommandKey m_FindPreviousSelection = new CommandKey(UIPackageGuid.Core, "FindPreviousSelection");
			/// <summary>
			/// FindPreviousSelection - Command Key
			/// </summary>
			public CommandKey FindPreviousSelection
			{
				get { return m_FindPreviousSelection; }
			}
    
			private CommandKey m_Replace = new CommandKey(UIPackageGuid.Core, "Replace");
			/// <summary>
			/// Replace - Command Key
			/// </summary>
			public CommandKey Replace
			{
				get { return m_Replace; }
			}
    
			private CommandKey m_GoToLine = new CommandKey(UIPackageGuid.Core, "GoToLine");
			/// <summary>
			/// GoToLine - Command Key
			/// </summary>
			public CommandKey GoToLine
			{
				get { return m_GoToLine; }
			}
    
			private CommandKey m_Indent = new CommandKey(UIPackageGuid.Core, "Indent");
			/// <summary>
			/// Indent - Command Key
			/// </summary>
			public CommandKey Indent
			{
				get { return m_Indent; }
			}

			private CommandKey m_Unindent = new CommandKey(UIPackageGuid.Core, "Unindent");
			/// <summary>
			/// Unindent - Command Key
			/// </summary>
			public CommandKey Unindent
			{
				get { return m_Unindent; }
			}
    
			private CommandKey m_CreateDefault = new CommandKey(UIPackageGuid.Core, "CreateDefault");
			/// <summary>
			/// CreateDefault - Command Key
			/// </summary>
			public CommandKey CreateDefault
			{
				get { return m_CreateDefault; }
			}
    
			private CommandKey m_CreateDefaultAll = new CommandKey(UIPackageGuid.Core, "CreateDefaultAll");
			/// <summary>
			/// CreateDefaultAll - Command Key
			/// </summary>
			public CommandKey CreateDefaultAll
			{
				get { return m_CreateDefaultAll; }
			}
    
			private CommandKey m_StatusBar = new CommandKey(UIPackageGuid.Core, "StatusBar");
			/// <summary>
			/// StatusBar - Command Key
			/// </summary>
			public CommandKey StatusBar
			{
				get { return m_StatusBar; }
			}
    
			private CommandKey m_WindowSplit = new CommandKey(UIPackageGuid.Core, "WindowSplit");
			/// <summary>
			/// WindowSplit - Command Key
			/// </summary>
			public CommandKey WindowSplit
			{
				get { return m_WindowSplit; }
			}
    
			private CommandKey m_TabbedDocuments = new CommandKey(UIPackageGuid.Core, "TabbedDocuments");
			/// <summary>
			/// TabbedDocuments - Command Key
			/// </summary>
			public CommandKey TabbedDocuments
			{
				get { return m_TabbedDocuments; }
			}

			private CommandKey m_WindowCloseAll = new CommandKey(UIPackageGuid.Core, "WindowCloseAll");
			/// <summary>
			/// WindowCloseAll - Command Key
			/// </summary>
			public CommandKey WindowCloseAll
			{
				get { return m_WindowCloseAll; }
			}
    
			private CommandKey m_WindowCloseAllButThis = new CommandKey(UIPackageGuid.Core, "WindowCloseAllButThis");
			/// <summary>
			/// WindowCloseAllButThis - Command Key
			/// </summary>
			public CommandKey WindowCloseAllButThis
			{
				get { return m_WindowCloseAllButThis; }
			}
    
			private CommandKey m_AboutApplication = new CommandKey(UIPackageGuid.Core, "AboutApplication");
			/// <summary>
			/// AboutApplication - Command Key
			/// </summary>
			public CommandKey AboutApplication
			{
				get { return m_AboutApplication; }
			}
    
			private CommandKey m_Contents = new CommandKey(UIPackageGuid.Core, "Contents");
			/// <summary>
			/// Contents - Command Key
			/// </summary>
			public CommandKey Contents
			{
				get { return m_Contents; }
			}
    
			private CommandKey m_EditContents = new CommandKey(UIPackageGuid.Core, "EditContents");
			/// <summary>
			/// EditContents - Command Key
			/// </summary>
			public CommandKey EditContents
			{
				get { return m_EditContents; }
			}
    
			private CommandKey m_SearchContents = new CommandKey(UIPackageGuid.Core, "SearchContents");
			/// <summary>
			/// SearchContents - Command Key
			/// </summary>
			public CommandKey SearchContents
			{
				get { return m_SearchContents; }
			}
    
			private CommandKey m_Bold = new CommandKey(UIPackageGuid.Core, "Bold");
			/// <summary>
			/// Bold - Command Key
			/// </summary>
			public CommandKey Bold
			{
				get { return m_Bold; }
			}
    
			private CommandKey m_Italic = new CommandKey(UIPackageGuid.Core, "Italic");
			/// <summary>
			/// Italic - Command Key
			/// </summary>
			public CommandKey Italic
			{
				get { return m_Italic; }
			}
    
			private CommandKey m_Underline = new CommandKey(UIPackageGuid.Core, "Underline");
			/// <summary>
			/// Underline - Command Key
			/// </summary>
			public CommandKey Underline
			{
				get { return m_Underline; }
			}
    
			private CommandKey m_AlignLeft = new CommandKey(UIPackageGuid.Core, "AlignLeft");
			/// <summary>
			/// AlignLeft - Command Key
			/// </summary>
			public CommandKey AlignLeft
			{
				get { return m_AlignLeft; }
			}
    
			private CommandKey m_AlignCenter = new CommandKey(UIPackageGuid.Core, "AlignCenter");
			/// <summary>
			/// AlignCenter - Command Key
			/// </summary>
			public CommandKey AlignCenter
			{
				get { return m_AlignCenter; }
			}
    
			private CommandKey m_AlignRight = new CommandKey(UIPackageGuid.Core, "AlignRight");
			/// <summary>
			/// AlignRight - Command Key
			/// </summary>
			public CommandKey AlignRight
			{
				get { return m_AlignRight; }
			}
    
			private CommandKey m_PageSetup = new CommandKey(UIPackageGuid.Core, "PageSetup");
			/// <summary>
			/// PageSetup - Command Key
			/// </summary>
			public CommandKey PageSetup
			{
				get { return m_PageSetup; }
			}
    
			private CommandKey m_Print = new CommandKey(UIPackageGuid.Core, "Print");
			/// <summary>
			/// Print - Command Key
			/// </summary>
			public CommandKey Print
			{
				get { return m_Print; }
			}

			private CommandKey m_PrintPreview = new CommandKey(UIPackageGuid.Core, "PrintPreview");
			/// <summary>
			/// PrintPreview - Command Key
			/// </summary>
			public CommandKey PrintPreview
			{
				get { return m_PrintPreview; }
			}
    
			private CommandKey m_wrdModelTreeTitle = new CommandKey(UIPackageGuid.Core, "wrdModelTreeTitle");
			/// <summary>
			/// wrdModelTreeTitle - Command Key
			/// </summary>
			public CommandKey wrdModelTreeTitle
			{
				get { return m_wrdModelTreeTitle; }
			}
    
			private CommandKey m_wrdListObjectTitle = new CommandKey(UIPackageGuid.Core, "wrdListObjectTitle");
			/// <summary>
			/// wrdListObjectTitle - Command Key
			/// </summary>
			public CommandKey wrdListObjectTitle
			{
				get { return m_wrdListObjectTitle; }
			}
    
			private CommandKey m_wrdPropertyInspectorTitle = new CommandKey(UIPackageGuid.Core, "wrdPropertyInspectorTitle");
			/// <summary>
			/// wrdPropertyInspectorTitle - Command Key
			/// </summary>
			public CommandKey wrdPropertyInspectorTitle
			{
				get { return m_wrdPropertyInspectorTitle; }
			}
    
			private CommandKey m_wrdToolboxTitle = new CommandKey(UIPackageGuid.Core, "wrdToolboxTitle");
			/// <summary>
			/// wrdToolboxTitle - Command Key
			/// </summary>
			public CommandKey wrdToolboxTitle
			{
				get { return m_wrdToolboxTitle; }
			}

			private CommandKey m_OpenFile = new CommandKey(UIPackageGuid.Core, "OpenFile");
			/// <summary>
			/// OpenFile - Command Key
			/// </summary>
			public CommandKey OpenFile
			{
				get { return m_OpenFile; }
			}
    
			private CommandKey m_ExtensionManager = new CommandKey(UIPackageGuid.Core, "ExtensionManager");
			/// <summary>
			/// ExtensionManager - Command Key
			/// </summary>
			public CommandKey ExtensionManager
			{
				get { return m_ExtensionManager; }
			}

			private CommandKey m_VersionManager = new CommandKey(UIPackageGuid.Core, "VersionManager");
			/// <summary>
			/// VersionManager - Command Key
			/// </summary>
			public CommandKey VersionManager
			{
				get { return m_VersionManager; }
			}
    
			private CommandKey m_FontName = new CommandKey(UIPackageGuid.Core, "FontName");
			/// <summary>
			/// FontName - Command Key
			/// </summary>
			public CommandKey FontName
			{
				get { return m_FontName; }
			}
    
			private CommandKey m_FontSize = new CommandKey(UIPackageGuid.Core, "FontSize");
			/// <summary>
			/// FontSize - Command Key
			/// </summary>
			public CommandKey FontSize
			{
				get { return m_FontSize; }
			}
    
			private CommandKey m_FontColor = new CommandKey(UIPackageGuid.Core, "FontColor");
			/// <summary>
			/// FontColor - Command Key
			/// </summary>
			public CommandKey FontColor
			{
				get { return m_FontColor; }
			}
    
			private CommandKey m_BackColor = new CommandKey(UIPackageGuid.Core, "BackColor");
			/// <summary>
			/// BackColor - Command Key
			/// </summary>
			public CommandKey BackColor
			{
				get { return m_BackColor; }
			}
    
			private CommandKey m_LocateInFolderView = new CommandKey(UIPackageGuid.Core, "LocateInFolderView");
			/// <summary>
			/// LocateInFolderView - Command Key
			/// </summary>
			public CommandKey LocateInFolderView
			{
				get { return m_LocateInFolderView; }
			}
    
			private CommandKey m_FullScreen = new CommandKey(UIPackageGuid.Core, "FullScreen");
			/// <summary>
			/// FullScreen - Command Key
			/// </summary>
			public CommandKey FullScreen
			{
				get { return m_FullScreen; }
			}
    
			private CommandKey m_SendToNavigator = new CommandKey(UIPackageGuid.Core, "SendToNavigator");
			/// <summary>
			/// SendToNavigator - Command Key
			/// </summary>
			public CommandKey SendToNavigator
			{
				get { return m_SendToNavigator; }
			}
    
			private CommandKey m_FocusToolWindow = new CommandKey(UIPackageGuid.Core, "FocusToolWindow");
			/// <summary>
			/// FocusToolWindow - Command Key
			/// </summary>
			public CommandKey FocusToolWindow
			{
				get { return m_FocusToolWindow; }
			}
    
			private CommandKey m_ZoomOut = new CommandKey(UIPackageGuid.Core, "ZoomOut");
			/// <summary>
			/// ZoomOut - Command Key
			/// </summary>
			public CommandKey ZoomOut
			{
				get { return m_ZoomOut; }
			}

			private CommandKey m_ZoomIn = new CommandKey(UIPackageGuid.Core, "ZoomIn");
			/// <summary>
			/// ZoomIn - Command Key
			/// </summary>
			public CommandKey ZoomIn
			{
				get { return m_ZoomIn; }
			}

			private CommandKey m_Zoom50 = new CommandKey(UIPackageGuid.Core, "Zoom50");
			/// <summary>
			/// Zoom50 - Command Key
			/// </summary>
			public CommandKey Zoom50
			{
				get { return m_Zoom50; }
			}
    
			private CommandKey m_Zoom100 = new CommandKey(UIPackageGuid.Core, "Zoom100");
			/// <summary>
			/// Zoom100 - Command Key
			/// </summary>
			public CommandKey Zoom100
			{
				get { return m_Zoom100; }
			}

			private CommandKey m_Zoom150 = new CommandKey(UIPackageGuid.Core, "Zoom150");
			/// <summary>
			/// Zoom150 - Command Key
			/// </summary>
			public CommandKey Zoom150
			{
				get { return m_Zoom150; }
			}
    
			private CommandKey m_Zoom200 = new CommandKey(UIPackageGuid.Core, "Zoom200");
			/// <summary>
			/// Zoom200 - Command Key
			/// </summary>
			public CommandKey Zoom200
			{
				get { return m_Zoom200; }
			}
    
			private CommandKey m_Zoom300 = new CommandKey(UIPackageGuid.Core, "Zoom300");
			/// <summary>
			/// Zoom300 - Command Key
			/// </summary>
			public CommandKey Zoom300
			{
				get { return m_Zoom300; }
			}
    
			private CommandKey m_Zoom400 = new CommandKey(UIPackageGuid.Core, "Zoom400");
			/// <summary>
			/// Zoom400 - Command Key
			/// </summary>
			public CommandKey Zoom400
			{
				get { return m_Zoom400; }
			}

			private CommandKey m_Zoom800 = new CommandKey(UIPackageGuid.Core, "Zoom800");
			/// <summary>
			/// Zoom800 - Command Key
			/// </summary>
			public CommandKey Zoom800
			{
				get { return m_Zoom800; }
			}
    
			private CommandKey m_ZoomFactor = new CommandKey(UIPackageGuid.Core, "ZoomFactor");
			/// <summary>
			/// ZoomFactor - Command Key
			/// </summary>
			public CommandKey ZoomFactor
			{
				get { return m_ZoomFactor; }
			}
    
			private CommandKey m_ShowGrid = new CommandKey(UIPackageGuid.Core, "ShowGrid");
			/// <summary>
			/// ShowGrid - Command Key
			/// </summary>
			public CommandKey ShowGrid
			{
				get { return m_ShowGrid; }
			}
    
			private CommandKey m_BringToFront = new CommandKey(UIPackageGuid.Core, "BringToFront");
			/// <summary>
			/// BringToFront - Command Key
			/// </summary>
			public CommandKey BringToFront
			{
				get { return m_BringToFront; }
			}

			private CommandKey m_SendToBack = new CommandKey(UIPackageGuid.Core, "SendToBack");
			/// <summary>
			/// SendToBack - Command Key
			/// </summary>
			public CommandKey SendToBack
			{
				get { return m_SendToBack; }
			}
    
			private CommandKey m_ControlsAlignLeft = new CommandKey(UIPackageGuid.Core, "ControlsAlignLeft");
			/// <summary>
			/// ControlsAlignLeft - Command Key
			/// </summary>
			public CommandKey ControlsAlignLeft
			{
				get { return m_ControlsAlignLeft; }
			}
    
			private CommandKey m_ControlsAlignCenter = new CommandKey(UIPackageGuid.Core, "ControlsAlignCenter");
			/// <summary>
			/// ControlsAlignCenter - Command Key
			/// </summary>
			public CommandKey ControlsAlignCenter
			{
				get { return m_ControlsAlignCenter; }
			}
    
			private CommandKey m_ControlsAlignRight = new CommandKey(UIPackageGuid.Core, "ControlsAlignRight");
			/// <summary>
			/// ControlsAlignRight - Command Key
			/// </summary>
			public CommandKey ControlsAlignRight
			{
				get { return m_ControlsAlignRight; }
			}
    
			private CommandKey m_ControlsAlignTop = new CommandKey(UIPackageGuid.Core, "ControlsAlignTop");
			/// <summary>
			/// ControlsAlignTop - Command Key
			/// </summary>
			public CommandKey ControlsAlignTop
			{
				get { return m_ControlsAlignTop; }
			}
    
			private CommandKey m_ControlsAlignMiddle = new CommandKey(UIPackageGuid.Core, "ControlsAlignMiddle");
			/// <summary>
			/// ControlsAlignMiddle - Command Key
			/// </summary>
			public CommandKey ControlsAlignMiddle
			{
				get { return m_ControlsAlignMiddle; }
			}
    
			private CommandKey m_ControlsAlignBottom = new CommandKey(UIPackageGuid.Core, "ControlsAlignBottom");
			/// <summary>
			/// ControlsAlignBottom - Command Key
			/// </summary>
			public CommandKey ControlsAlignBottom
			{
				get { return m_ControlsAlignBottom; }
			}

			private CommandKey m_HorizontalCenter = new CommandKey(UIPackageGuid.Core, "HorizontalCenter");
			/// <summary>
			/// HorizontalCenter - Command Key
			/// </summary>
			public CommandKey HorizontalCenter
			{
				get { return m_HorizontalCenter; }
			}
    
			private CommandKey m_VerticalCenter = new CommandKey(UIPackageGuid.Core, "VerticalCenter");
			/// <summary>
			/// VerticalCenter - Command Key
			/// </summary>
			public CommandKey VerticalCenter
			{
				get { return m_VerticalCenter; }
			}
    
			private CommandKey m_AlignToGrid = new CommandKey(UIPackageGuid.Core, "AlignToGrid");
			/// <summary>
			/// AlignToGrid - Command Key
			/// </summary>
			public CommandKey AlignToGrid
			{
				get { return m_AlignToGrid; }
			}
    
			private CommandKey m_SameWidth = new CommandKey(UIPackageGuid.Core, "SameWidth");
			/// <summary>
			/// SameWidth - Command Key
			/// </summary>
			public CommandKey SameWidth
			{
				get { return m_SameWidth; }
			}
    
			private CommandKey m_SameHeight = new CommandKey(UIPackageGuid.Core, "SameHeight");
			/// <summary>
			/// SameHeight - Command Key
			/// </summary>
			public CommandKey SameHeight
			{
				get { return m_SameHeight; }
			}
    
			private CommandKey m_SameSize = new CommandKey(UIPackageGuid.Core, "SameSize");
			/// <summary>
			/// SameSize - Command Key
			/// </summary>
			public CommandKey SameSize
			{
				get { return m_SameSize; }
			}

			private CommandKey m_SizeToGrid = new CommandKey(UIPackageGuid.Core, "SizeToGrid");
			/// <summary>
			/// SizeToGrid - Command Key
			/// </summary>
			public CommandKey SizeToGrid
			{
				get { return m_SizeToGrid; }
			}
    
			private CommandKey m_HorizontalMakeEqualSpace = new CommandKey(UIPackageGuid.Core, "HorizontalMakeEqualSpace");
			/// <summary>
			/// HorizontalMakeEqualSpace - Command Key
			/// </summary>
			public CommandKey HorizontalMakeEqualSpace
			{
				get { return m_HorizontalMakeEqualSpace; }
			}
    
			private CommandKey m_HorizontalIncreaseSpace = new CommandKey(UIPackageGuid.Core, "HorizontalIncreaseSpace");
			/// <summary>
			/// HorizontalIncreaseSpace - Command Key
			/// </summary>
			public CommandKey HorizontalIncreaseSpace
			{
				get { return m_HorizontalIncreaseSpace; }
			}

			private CommandKey m_HorizontalDecreaseSpace = new CommandKey(UIPackageGuid.Core, "HorizontalDecreaseSpace");
			/// <summary>
			/// HorizontalDecreaseSpace - Command Key
			/// </summary>
			public CommandKey HorizontalDecreaseSpace
			{
				get { return m_HorizontalDecreaseSpace; }
			}
    
			private CommandKey m_HorizontalRemoveSpace = new CommandKey(UIPackageGuid.Core, "HorizontalRemoveSpace");
			/// <summary>
			/// HorizontalRemoveSpace - Command Key
			/// </summary>
			public CommandKey HorizontalRemoveSpace
			{
				get { return m_HorizontalRemoveSpace; }
			}
    
			private CommandKey m_VerticalMakeEqualSpace = new CommandKey(UIPackageGuid.Core, "VerticalMakeEqualSpace");
			/// <summary>
			/// VerticalMakeEqualSpace - Command Key
			/// </summary>
			public CommandKey VerticalMakeEqualSpace
			{
				get { return m_VerticalMakeEqualSpace; }
			}
    
			private CommandKey m_VerticalIncreaseSpace = new CommandKey(UIPackageGuid.Core, "VerticalIncreaseSpace");
			/// <summary>
			/// VerticalIncreaseSpace - Command Key
			/// </summary>
			public CommandKey VerticalIncreaseSpace
			{
				get { return m_VerticalIncreaseSpace; }
			}
    
			private CommandKey m_VerticalDecreaseSpace = new CommandKey(UIPackageGuid.Core, "VerticalDecreaseSpace");
			/// <summary>
			/// VerticalDecreaseSpace - Command Key
			/// </summary>
			public CommandKey VerticalDecreaseSpace
			{
				get { return m_VerticalDecreaseSpace; }
			}

			private CommandKey m_VerticalRemoveSpace = new CommandKey(UIPackageGuid.Core, "VerticalRemoveSpace");
			/// <summary>
			/// VerticalRemoveSpace - Command Key
			/// </summary>
			public CommandKey VerticalRemoveSpace
			{
				get { return m_VerticalRemoveSpace; }
			}
    
			private CommandKey m_SetAsActive = new CommandKey(UIPackageGuid.Core, "SetAsActive");
			/// <summary>
			/// SetAsActive - Command Key
			/// </summary>
			public CommandKey SetAsActive
			{
				get { return m_SetAsActive; }
			}
    
			private CommandKey m_OpenPath = new CommandKey(UIPackageGuid.Core, "OpenPath");
			/// <summary>
			/// OpenPath - Command Key
			/// </summary>
			public CommandKey OpenPath
			{
				get { return m_OpenPath; }
			}
		}

		/// <summary>
		/// The static fields are initialized in textual order. Each group depends only on
		/// UIPackageGuid, so reordering the groups does not change any key. The nested class is
		/// public with an implicit public constructor, so new CoreCommandKeys() yields separate
		/// CommandKey objects; use this shared instance instead.
		/// </summary>
		private static CoreCommandKeys m_Core = new CoreCommandKeys();
		/// <summary>
		/// Shared core keys; the same object is returned on every call.
		/// </summary>
		public static CoreCommandKeys Core 
		{
			get { return m_Core; }
		}

		#endregion

		#region WikiCommandKeys

		/// <summary>
		/// Keys owned by the wiki package. Names such as History or Diff here are distinct from
		/// similarly named commands in other groups because the package half of the key differs.
		/// </summary>
		public class WikiCommandKeys
		{
			private CommandKey m_Back = new CommandKey(UIPackageGuid.Wiki, "Back");
			/// <summary>
			/// Back - Command Key
			/// </summary>
			public CommandKey Back
			{
				get { return m_Back; }
			}
    
			private CommandKey m_Forward = new CommandKey(UIPackageGuid.Wiki, "Forward");
			/// <summary>
			/// Forward - Command Key
			/// </summary>
			public CommandKey Forward
			{
				get { return m_Forward; }
			}
    
			private CommandKey m_Browse = new CommandKey(UIPackageGuid.Wiki, "Browse");
			/// <summary>
			/// Browse - Command Key
			/// </summary>
			public CommandKey Browse
			{
				get { return m_Browse; }
			}
    
			private CommandKey m_EditWikiPage = new CommandKey(UIPackageGuid.Wiki, "EditWikiPage");
			/// <summary>
			/// EditWikiPage - Command Key
			/// </summary>
			public CommandKey EditWikiPage
			{
				get { return m_EditWikiPage; }
			}
    
			private CommandKey m_History = new CommandKey(UIPackageGuid.Wiki, "History");
			/// <summary>
			/// History - Command Key
			/// </summary>
			public CommandKey History
			{
				get { return m_History; }
			}
    
			private CommandKey m_Backlinks = new CommandKey(UIPackageGuid.Wiki, "Backlinks");
			/// <summary>
			/// Backlinks - Command Key
			/// </summary>
			public CommandKey Backlinks
			{
				get { return m_Backlinks; }
			}
    
			private CommandKey m_AddFile = new CommandKey(UIPackageGuid.Wiki, "AddFile");
			/// <summary>
			/// AddFile - Command Key
			/// </summary>
			public CommandKey AddFile
			{
				get { return m_AddFile; }
			}
    
			private CommandKey m_ChangeFile = new CommandKey(UIPackageGuid.Wiki, "ChangeFile");
			/// <summary>
			/// ChangeFile - Command Key
			/// </summary>
			public CommandKey ChangeFile
			{
				get { return m_ChangeFile; }
			}
    
			private CommandKey m_AddImage = new CommandKey(UIPackageGuid.Wiki, "AddImage");
			/// <summary>
			/// AddImage - Command Key
			/// </summary>
			public CommandKey AddImage
			{
				get { return m_AddImage; }
			}
    
			private CommandKey m_ChangeImage = new CommandKey(UIPackageGuid.Wiki, "ChangeImage");
			/// <summary>
			/// ChangeImage - Command Key
			/// </summary>
			public CommandKey ChangeImage
			{
				get { return m_ChangeImage; }
			}
    
			private CommandKey m_GotoDocPage = new CommandKey(UIPackageGuid.Wiki, "GotoDocPage");
			/// <summary>
			/// GotoDocPage - Command Key
			/// </summary>
			public CommandKey GotoDocPage
			{
				get { return m_GotoDocPage; }
			}
    
			private CommandKey m_OpenInNewTab = new CommandKey(UIPackageGuid.Wiki, "OpenInNewTab");
			/// <summary>
			/// OpenInNewTab - Command Key
			/// </summary>
			public CommandKey OpenInNewTab
			{
				get { return m_OpenInNewTab; }
			}
    
			private CommandKey m_OpenObjectFromWiki = new CommandKey(UIPackageGuid.Wiki, "OpenObjectFromWiki");
			/// <summary>
			/// OpenObjectFromWiki - Command Key
			/// </summary>
			public CommandKey OpenObjectFromWiki
			{
				get { return m_OpenObjectFromWiki; }
			}
    
			private CommandKey m_BlobSaveAs = new CommandKey(UIPackageGuid.Wiki, "BlobSaveAs");
			/// <summary>
			/// BlobSaveAs - Command Key
			/// </summary>
			public CommandKey BlobSaveAs
			{
				get { return m_BlobSaveAs; }
			}
    
			private CommandKey m_GotoPage = new CommandKey(UIPackageGuid.Wiki, "GotoPage");
			/// <summary>
			/// GotoPage - Command Key
			/// </summary>
			public CommandKey GotoPage
			{
				get { return m_GotoPage; }
			}
    
			private CommandKey m_ViewVersion = new CommandKey(UIPackageGuid.Wiki, "ViewVersion");
			/// <summary>
			/// ViewVersion - Command Key
			/// </summary>
			public CommandKey ViewVersion
			{
				get { return m_ViewVersion; }
			}
    
			private CommandKey m_Diff = new CommandKey(UIPackageGuid.Wiki, "Diff");
			/// <summary>
			/// Diff - Command Key
			/// </summary>
			public CommandKey Diff
			{
				get { return m_Diff; }
			}
    
			private CommandKey m_Synchronization = new CommandKey(UIPackageGuid.Wiki, "Synchronization");
			/// <summary>
			/// Synchronization - Command Key
			/// </summary>
			public CommandKey Synchronization
			{
				get { return m_Synchronization; }
			}

		}

		/// <summary>
		/// Single shared instance of the wiki keys, created when CommandKeys is first initialized.
		/// </summary>
		private static WikiCommandKeys m_Wiki = new WikiCommandKeys();
		public static WikiCommandKeys Wiki 
		{
			get { return m_Wiki; }
		}

		#endregion

		#region GenexusUICommandKeys

		/// <summary>
		/// Keys owned by the GenexusUI package: build, run, deploy, database, import and export,
		/// versions and environment commands.
		/// </summary>
		public class GenexusUICommandKeys
		{
			private CommandKey m_NewModelWizard = new CommandKey(UIPackageGuid.GenexusUI, "NewModelWizard");
			/// <summary>
			/// NewModelWizard - Command Key
			/// </summary>
			public CommandKey NewModelWizard
			{
				get { return m_NewModelWizard; }
			}
    
			private CommandKey m_BuildAll = new CommandKey(UIPackageGuid.GenexusUI, "BuildAll");
			/// <summary>
			/// BuildAll - Command Key
			/// </summary>
			public CommandKey BuildAll
			{
				get { return m_BuildAll; }
			}

			private CommandKey m_BuildMainObject = new CommandKey(UIPackageGuid.GenexusUI, "BuildMainObject");
			/// <summary>
			/// BuildMainObject - Command Key
			/// </summary>
			public CommandKey BuildMainObject
			{
				get { return m_BuildMainObject; }
			}

			private CommandKey m_Cancel = new CommandKey(UIPackageGuid.GenexusUI, "Cancel");
			/// <summary>
			/// Cancel - Command Key
			/// </summary>
			public CommandKey Cancel
			{
				get { return m_Cancel; }
			}
    
			private CommandKey m_RebuildAll = new CommandKey(UIPackageGuid.GenexusUI, "RebuildAll");
			/// <summary>
			/// RebuildAll - Command Key
			/// </summary>
			public CommandKey RebuildAll
			{
				get { return m_RebuildAll; }
			}
    
			private CommandKey m_RebuildMainObject = new CommandKey(UIPackageGuid.GenexusUI, "RebuildMainObject");
			/// <summary>
			/// RebuildMainObject - Command Key
			/// </summary>
			public CommandKey RebuildMainObject
			{
				get { return m_RebuildMainObject; }
			}

			private CommandKey m_CreateDatabase = new CommandKey(UIPackageGuid.GenexusUI, "CreateDatabase");
			/// <summary>
			/// CreateDatabase - Command Key
			/// </summary>
			public CommandKey CreateDatabase
			{
				get { return m_CreateDatabase; }
			}
    
			private CommandKey m_ImpactDatabase = new CommandKey(UIPackageGuid.GenexusUI, "ImpactDatabase");
			/// <summary>
			/// ImpactDatabase - Command Key
			/// </summary>
			public CommandKey ImpactDatabase
			{
				get { return m_ImpactDatabase; }
			}

			private CommandKey m_Generate = new CommandKey(UIPackageGuid.GenexusUI, "Generate");
			/// <summary>
			/// Generate - Command Key
			/// </summary>
			public CommandKey Generate
			{
				get { return m_Generate; }
			}
    
			private CommandKey m_Touch = new CommandKey(UIPackageGuid.GenexusUI, "Touch");
			/// <summary>
			/// Touch - Command Key
			/// </summary>
			public CommandKey Touch
			{
				get { return m_Touch; }
			}
    
			private CommandKey m_ViewOneLastNavigation = new CommandKey(UIPackageGuid.GenexusUI, "ViewOneLastNavigation");
			/// <summary>
			/// ViewOneLastNavigation - Command Key
			/// </summary>
			public CommandKey ViewOneLastNavigation
			{
				get { return m_ViewOneLastNavigation; }
			}
    
			private CommandKey m_ViewNavigation = new CommandKey(UIPackageGuid.GenexusUI, "ViewNavigation");
			/// <summary>
			/// ViewNavigation - Command Key
			/// </summary>
			public CommandKey ViewNavigation
			{
				get { return m_ViewNavigation; }
			}
    
			private CommandKey m_SetAsStartup = new CommandKey(UIPackageGuid.GenexusUI, "SetAsStartup");
			/// <summary>
			/// SetAsStartup - Command Key
			/// </summary>
			public CommandKey SetAsStartup
			{
				get { return m_SetAsStartup; }
			}
    
			private CommandKey m_ViewLastImpact = new CommandKey(UIPackageGuid.GenexusUI, "ViewLastImpact");
			/// <summary>
			/// ViewLastImpact - Command Key
			/// </summary>
			public CommandKey ViewLastImpact
			{
				get { return m_ViewLastImpact; }
			}
    
			private CommandKey m_ViewLastNavigation = new CommandKey(UIPackageGuid.GenexusUI, "ViewLastNavigation");
			/// <summary>
			/// ViewLastNavigation - Command Key
			/// </summary>
			public CommandKey ViewLastNavigation
			{
				get { return m_ViewLastNavigation; }
			}
    
			private CommandKey m_ViewListDatabase = new CommandKey(UIPackageGuid.GenexusUI, "ViewListDatabase");
			/// <summary>
			/// ViewListDatabase - Command Key
			/// </summary>
			public CommandKey ViewListDatabase
			{
				get { return m_ViewListDatabase; }
			}
    
			private CommandKey m_ShowQRCodes = new CommandKey(UIPackageGuid.GenexusUI, "ShowQRCodes");
			/// <summary>
			/// ShowQRCodes - Command Key
			/// </summary>
			public CommandKey ShowQRCodes
			{
				get { return m_ShowQRCodes; }
			}
    
			private CommandKey m_ListTable = new CommandKey(UIPackageGuid.GenexusUI, "ListTable");
			/// <summary>
			/// ListTable - Command Key
			/// </summary>
			public CommandKey ListTable
			{
				get { return m_ListTable; }
			}
    
			/// <summary>
			/// The key name is "RunSelectedObject"; the shorter summary text plays no part in
			/// matching.
			/// </summary>
			private CommandKey m_RunSelectedObject = new CommandKey(UIPackageGuid.GenexusUI, "RunSelectedObject");
			/// <summary>
			/// Run - Command Key
			/// </summary>
			public CommandKey RunSelectedObject
			{
				get { return m_RunSelectedObject; }
			}

			private CommandKey m_RunWithoutBuildSelectedObject = new CommandKey(UIPackageGuid.GenexusUI, "RunWithoutBuildSelectedObject");
			/// <summary>
			/// RunWithoutBuildSelectedObject - Command Key
			/// </summary>
			public CommandKey RunWithoutBuildSelectedObject
			{
				get { return m_RunWithoutBuildSelectedObject; }
			}

			/// <summary>
			/// The key name is "RunSelectedObjectOnly", whatever the summary says.
			/// </summary>
			private CommandKey m_RunSelectedObjectOnly = new CommandKey(UIPackageGuid.GenexusUI, "RunSelectedObjectOnly");
			/// <summary>
			/// RunOnly - Command Key
			/// </summary>
			public CommandKey RunSelectedObjectOnly
			{
				get { return m_RunSelectedObjectOnly; }
			}

			private CommandKey m_RunMainObject = new CommandKey(UIPackageGuid.GenexusUI, "RunMainObject");
			/// <summary>
			/// RunMainObject - Command Key
			/// </summary>
			public CommandKey RunMainObject
			{
				get { return m_RunMainObject; }
			}

			private CommandKey m_RunWithoutBuildMainObject = new CommandKey(UIPackageGuid.GenexusUI, "RunWithoutBuildMainObject");
			/// <summary>
			/// RunWithoutBuildMainObject - Command Key
			/// </summary>
			public CommandKey RunWithoutBuildMainObject
			{
				get { return m_RunWithoutBuildMainObject; }
			}
    
			/// <summary>
			/// The key name is "BuildSelectedObject"; only the string identifies the command.
			/// </summary>
			private CommandKey m_BuildSelectedObject = new CommandKey(UIPackageGuid.GenexusUI, "BuildSelectedObject");
			/// <summary>
			/// Build - Command Key
			/// </summary>
			public CommandKey BuildSelectedObject
			{
				get { return m_BuildSelectedObject; }
			}

			private CommandKey m_RebuildSelectedObject = new CommandKey(UIPackageGuid.GenexusUI, "RebuildSelectedObject");
			/// <summary>
			/// Rebuild - Command Key
			/// </summary>
			public CommandKey RebuildSelectedObject
			{
				get { return m_RebuildSelectedObject; }
			}

			private CommandKey m_BuildSelectedObjectOnly = new CommandKey(UIPackageGuid.GenexusUI, "BuildSelectedObjectOnly");
			/// <summary>
			/// BuildOnly - Command Key
			/// </summary>
			public CommandKey BuildSelectedObjectOnly
			{
				get { return m_BuildSelectedObjectOnly; }
			}
    
			private CommandKey m_SDImpactSelectedObject = new CommandKey(UIPackageGuid.GenexusUI, "SDImpactSelectedObject");
			/// <summary>
			/// SDImpactSelectedObject - Command Key
			/// </summary>
			public CommandKey SDImpactSelectedObject
			{
				get { return m_SDImpactSelectedObject; }
			}
    
			private CommandKey m_ExecuteReorganization = new CommandKey(UIPackageGuid.GenexusUI, "ExecuteReorganization");
			/// <summary>
			/// ExecuteReorganization - Command Key
			/// </summary>
			public CommandKey ExecuteReorganization
			{
				get { return m_ExecuteReorganization; }
			}

			private CommandKey m_Compile = new CommandKey(UIPackageGuid.GenexusUI, "Compile");
			/// <summary>
			/// Compile - Command Key
			/// </summary>
			public CommandKey Compile
			{
				get { return m_Compile; }
			}
    
			private CommandKey m_Execute = new CommandKey(UIPackageGuid.GenexusUI, "Execute");
			/// <summary>
			/// Execute - Command Key
			/// </summary>
			public CommandKey Execute
			{
				get { return m_Execute; }
			}
    
			private CommandKey m_CopyModel = new CommandKey(UIPackageGuid.GenexusUI, "CopyModel");
			/// <summary>
			/// CopyModel - Command Key
			/// </summary>
			public CommandKey CopyModel
			{
				get { return m_CopyModel; }
			}
    
			private CommandKey m_SetCurrentModel = new CommandKey(UIPackageGuid.GenexusUI, "SetCurrentModel");
			/// <summary>
			/// SetCurrentModel - Command Key
			/// </summary>
			public CommandKey SetCurrentModel
			{
				get { return m_SetCurrentModel; }
			}
    
			private CommandKey m_ClearOutput = new CommandKey(UIPackageGuid.GenexusUI, "ClearOutput");
			/// <summary>
			/// ClearOutput - Command Key
			/// </summary>
			public CommandKey ClearOutput
			{
				get { return m_ClearOutput; }
			}
    
			private CommandKey m_Export = new CommandKey(UIPackageGuid.GenexusUI, "Export");
			/// <summary>
			/// Export - Command Key
			/// </summary>
			public CommandKey Export
			{
				get { return m_Export; }
			}
    
			private CommandKey m_ExportObject = new CommandKey(UIPackageGuid.GenexusUI, "ExportObject");
			/// <summary>
			/// ExportObject - Command Key
			/// </summary>
			public CommandKey ExportObject
			{
				get { return m_ExportObject; }
			}

			private CommandKey m_Import = new CommandKey(UIPackageGuid.GenexusUI, "Import");
			/// <summary>
			/// Import - Command Key
			/// </summary>
			public CommandKey Import
			{
				get { return m_Import; }
			}
    
			private CommandKey m_ViewLastImportLog = new CommandKey(UIPackageGuid.GenexusUI, "ViewLastImportLog");
			/// <summary>
			/// ViewLastImportLog - Command Key
			/// </summary>
			public CommandKey ViewLastImportLog
			{
				get { return m_ViewLastImportLog; }
			}
    
			private CommandKey m_ShowBorders = new CommandKey(UIPackageGuid.GenexusUI, "ShowBorders");
			/// <summary>
			/// ShowBorders - Command Key
			/// </summary>
			public CommandKey ShowBorders
			{
				get { return m_ShowBorders; }
			}
    
			private CommandKey m_ShowDetails = new CommandKey(UIPackageGuid.GenexusUI, "ShowDetails");
			/// <summary>
			/// ShowDetails - Command Key
			/// </summary>
			public CommandKey ShowDetails
			{
				get { return m_ShowDetails; }
			}

			private CommandKey m_ShowHotTrack = new CommandKey(UIPackageGuid.GenexusUI, "ShowHotTrack");
			/// <summary>
			/// ShowHotTrack - Command Key
			/// </summary>
			public CommandKey ShowHotTrack
			{
				get { return m_ShowHotTrack; }
			}
    
			private CommandKey m_ViewDifference = new CommandKey(UIPackageGuid.GenexusUI, "ViewDifference");
			/// <summary>
			/// ViewDifference - Command Key
			/// </summary>
			public CommandKey ViewDifference
			{
				get { return m_ViewDifference; }
			}
    
			private CommandKey m_NewTheme = new CommandKey(UIPackageGuid.GenexusUI, "NewTheme");
			/// <summary>
			/// NewTheme - Command Key
			/// </summary>
			public CommandKey NewTheme
			{
				get { return m_NewTheme; }
			}
    
			private CommandKey m_NewThemeForSD = new CommandKey(UIPackageGuid.GenexusUI, "NewThemeForSD");
			/// <summary>
			/// NewThemeForSD - Command Key
			/// </summary>
			public CommandKey NewThemeForSD
			{
				get { return m_NewThemeForSD; }
			}
    
			private CommandKey m_NewImage = new CommandKey(UIPackageGuid.GenexusUI, "NewImage");
			/// <summary>
			/// NewImage - Command Key
			/// </summary>
			public CommandKey NewImage
			{
				get { return m_NewImage; }
			}
    
			private CommandKey m_RssFeed = new CommandKey(UIPackageGuid.GenexusUI, "RssFeed");
			/// <summary>
			/// RssFeed - Command Key
			/// </summary>
			public CommandKey RssFeed
			{
				get { return m_RssFeed; }
			}
    
			private CommandKey m_SelectObjects = new CommandKey(UIPackageGuid.GenexusUI, "SelectObjects");
			/// <summary>
			/// SelectObjects - Command Key
			/// </summary>
			public CommandKey SelectObjects
			{
				get { return m_SelectObjects; }
			}
    
			private CommandKey m_SelectAttributes = new CommandKey(UIPackageGuid.GenexusUI, "SelectAttributes");
			/// <summary>
			/// SelectAttributes - Command Key
			/// </summary>
			public CommandKey SelectAttributes
			{
				get { return m_SelectAttributes; }
			}
    
			private CommandKey m_SelectDomains = new CommandKey(UIPackageGuid.GenexusUI, "SelectDomains");
			/// <summary>
			/// SelectDomains - Command Key
			/// </summary>
			public CommandKey SelectDomains
			{
				get { return m_SelectDomains; }
			}
    
			private CommandKey m_SelectVariables = new CommandKey(UIPackageGuid.GenexusUI, "SelectVariables");
			/// <summary>
			/// SelectVariables - Command Key
			/// </summary>
			public CommandKey SelectVariables
			{
				get { return m_SelectVariables; }
			}
    
			private CommandKey m_SelectFunctions = new CommandKey(UIPackageGuid.GenexusUI, "SelectFunctions");
			/// <summary>
			/// SelectFunctions - Command Key
			/// </summary>
			public CommandKey SelectFunctions
			{
				get { return m_SelectFunctions; }
			}
    
			private CommandKey m_SelectEvents = new CommandKey(UIPackageGuid.GenexusUI, "SelectEvents");
			/// <summary>
			/// SelectEvents - Command Key
			/// </summary>
			public CommandKey SelectEvents
			{
				get { return m_SelectEvents; }
			}
    
			private CommandKey m_SelectRules = new CommandKey(UIPackageGuid.GenexusUI, "SelectRules");
			/// <summary>
			/// SelectRules - Command Key
			/// </summary>
			public CommandKey SelectRules
			{
				get { return m_SelectRules; }
			}
    
			private CommandKey m_SelectCommands = new CommandKey(UIPackageGuid.GenexusUI, "SelectCommands");
			/// <summary>
			/// SelectCommands - Command Key
			/// </summary>
			public CommandKey SelectCommands
			{
				get { return m_SelectCommands; }
			}
    
			private CommandKey m_InsertToolboxItem = new CommandKey(UIPackageGuid.GenexusUI, "InsertToolboxItem");
			/// <summary>
			/// InsertToolboxItem - Command Key
			/// </summary>
			public CommandKey InsertToolboxItem
			{
				get { return m_InsertToolboxItem; }
			}
    
			private CommandKey m_Versions = new CommandKey(UIPackageGuid.GenexusUI, "Versions");
			/// <summary>
			/// Versions - Command Key
			/// </summary>
			public CommandKey Versions
			{
				get { return m_Versions; }
			}
    
			/// <summary>
			/// The key name is "FreezeModel" in the GenexusUI package. It is a different key from
			/// TeamDevClientUI.Freeze, whose name is "Freeze".
			/// </summary>
			private CommandKey m_FreezeModel = new CommandKey(UIPackageGuid.GenexusUI, "FreezeModel");
			/// <summary>
			/// Freeze - Command Key
			/// </summary>
			public CommandKey FreezeModel
			{
				get { return m_FreezeModel; }
			}
    
			private CommandKey m_BranchModel = new CommandKey(UIPackageGuid.GenexusUI, "BranchModel");
			/// <summary>
			/// BranchModel - Command Key
			/// </summary>
			public CommandKey BranchModel
			{
				get { return m_BranchModel; }
			}
    
			private CommandKey m_ImpactModel = new CommandKey(UIPackageGuid.GenexusUI, "ImpactModel");
			/// <summary>
			/// ImpactModel - Command Key
			/// </summary>
			public CommandKey ImpactModel
			{
				get { return m_ImpactModel; }
			}
    
			/// <summary>
			/// The key name is "SetActive" in GenexusUI. It is a different key from
			/// Core.SetAsActive, whose name is "SetAsActive".
			/// </summary>
			private CommandKey m_SetActive = new CommandKey(UIPackageGuid.GenexusUI, "SetActive");
			/// <summary>
			/// SetActive - Command Key
			/// </summary>
			public CommandKey SetActive
			{
				get { return m_SetActive; }
			}
    
			private CommandKey m_Revert = new CommandKey(UIPackageGuid.GenexusUI, "Revert");
			/// <summary>
			/// Revert - Command Key
			/// </summary>
			public CommandKey Revert
			{
				get { return m_Revert; }
			}
    
			private CommandKey m_RenameKBVersion = new CommandKey(UIPackageGuid.GenexusUI, "RenameKBVersion");
			/// <summary>
			/// RenameKBVersion - Command Key
			/// </summary>
			public CommandKey RenameKBVersion
			{
				get { return m_RenameKBVersion; }
			}
    
			private CommandKey m_SetAsTarget = new CommandKey(UIPackageGuid.GenexusUI, "SetAsTarget");
			/// <summary>
			/// SetAsTarget - Command Key
			/// </summary>
			public CommandKey SetAsTarget
			{
				get { return m_SetAsTarget; }
			}

			private CommandKey m_NewEnvironment = new CommandKey(UIPackageGuid.GenexusUI, "NewEnvironment");
			/// <summary>
			/// NewEnvironment - Command Key
			/// </summary>
			public CommandKey NewEnvironment
			{
				get { return m_NewEnvironment; }
			}
    
			private CommandKey m_SetAsReorg = new CommandKey(UIPackageGuid.GenexusUI, "SetAsReorg");
			/// <summary>
			/// SetAsReorg - Command Key
			/// </summary>
			public CommandKey SetAsReorg
			{
				get { return m_SetAsReorg; }
			}
    
			private CommandKey m_NewDataStore = new CommandKey(UIPackageGuid.GenexusUI, "NewDataStore");
			/// <summary>
			/// NewDataStore - Command Key
			/// </summary>
			public CommandKey NewDataStore
			{
				get { return m_NewDataStore; }
			}
    
			private CommandKey m_ChangeDataStore = new CommandKey(UIPackageGuid.GenexusUI, "ChangeDataStore");
			/// <summary>
			/// ChangeDataStore - Command Key
			/// </summary>
			public CommandKey ChangeDataStore
			{
				get { return m_ChangeDataStore; }
			}
    
			private CommandKey m_NewGenerator = new CommandKey(UIPackageGuid.GenexusUI, "NewGenerator");
			/// <summary>
			/// NewGenerator - Command Key
			/// </summary>
			public CommandKey NewGenerator
			{
				get { return m_NewGenerator; }
			}
    
			private CommandKey m_ChangeGenerator = new CommandKey(UIPackageGuid.GenexusUI, "ChangeGenerator");
			/// <summary>
			/// ChangeGenerator - Command Key
			/// </summary>
			public CommandKey ChangeGenerator
			{
				get { return m_ChangeGenerator; }
			}
    
			private CommandKey m_Inspect = new CommandKey(UIPackageGuid.GenexusUI, "Inspect");
			/// <summary>
			/// Inspect - Command Key
			/// </summary>
			public CommandKey Inspect
			{
				get { return m_Inspect; }
			}
    
			private CommandKey m_TargetEnvironment = new CommandKey(UIPackageGuid.GenexusUI, "TargetEnvironment");
			/// <summary>
			/// TargetEnvironment - Command Key
			/// </summary>
			public CommandKey TargetEnvironment
			{
				get { return m_TargetEnvironment; }
			}

			private CommandKey m_GeneratedApplicationHelp = new CommandKey(UIPackageGuid.GenexusUI, "GeneratedApplicationHelp");
			/// <summary>
			/// GeneratedApplicationHelp - Command Key
			/// </summary>
			public CommandKey GeneratedApplicationHelp
			{
				get { return m_GeneratedApplicationHelp; }
			}
    
			private CommandKey m_JavaDeploymentWizard = new CommandKey(UIPackageGuid.GenexusUI, "JavaDeploymentWizard");
			/// <summary>
			/// JavaDeploymentWizard - Command Key
			/// </summary>
			public CommandKey JavaDeploymentWizard
			{
				get { return m_JavaDeploymentWizard; }
			}
    
			private CommandKey m_JavaExportReorganization = new CommandKey(UIPackageGuid.GenexusUI, "JavaExportReorganization");
			/// <summary>
			/// JavaExportReorganization - Command Key
			/// </summary>
			public CommandKey JavaExportReorganization
			{
				get { return m_JavaExportReorganization; }
			}
    
			private CommandKey m_JavaDeployToAmazon = new CommandKey(UIPackageGuid.GenexusUI, "JavaDeployToAmazon");
			/// <summary>
			/// JavaDeployToAmazon - Command Key
			/// </summary>
			public CommandKey JavaDeployToAmazon
			{
				get { return m_JavaDeployToAmazon; }
			}

			private CommandKey m_JavaCreateAS400StoredProcedures = new CommandKey(UIPackageGuid.GenexusUI, "JavaCreateAS400StoredProcedures");
			/// <summary>
			/// JavaCreateAS400StoredProcedures - Command Key
			/// </summary>
			public CommandKey JavaCreateAS400StoredProcedures
			{
				get { return m_JavaCreateAS400StoredProcedures; }
			}
    
			private CommandKey m_CSharpCreateAS400StoredProcedures = new CommandKey(UIPackageGuid.GenexusUI, "CSharpCreateAS400StoredProcedures");
			/// <summary>
			/// CSharpCreateAS400StoredProcedures - Command Key
			/// </summary>
			public CommandKey CSharpCreateAS400StoredProcedures
			{
				get { return m_CSharpCreateAS400StoredProcedures; }
			}
    
			private CommandKey m_JavaRebuildRedundancy = new CommandKey(UIPackageGuid.GenexusUI, "JavaRebuildRedundancy");
			/// <summary>
			/// JavaRebuildRedundancy - Command Key
			/// </summary>
			public CommandKey JavaRebuildRedundancy
			{
				get { return m_JavaRebuildRedundancy; }
			}

			private CommandKey m_JavaRunApplicationServer = new CommandKey(UIPackageGuid.GenexusUI, "JavaRunApplicationServer");
			/// <summary>
			/// JavaRunApplicationServer - Command Key
			/// </summary>
			public CommandKey JavaRunApplicationServer
			{
				get { return m_JavaRunApplicationServer; }
			}
    
			private CommandKey m_ShowStartPage = new CommandKey(UIPackageGuid.GenexusUI, "ShowStartPage");
			/// <summary>
			/// ShowStartPage - Command Key
			/// </summary>
			public CommandKey ShowStartPage
			{
				get { return m_ShowStartPage; }
			}
    
			private CommandKey m_ShowMyGX = new CommandKey(UIPackageGuid.GenexusUI, "ShowMyGX");
			/// <summary>
			/// ShowMyGX - Command Key
			/// </summary>
			public CommandKey ShowMyGX
			{
				get { return m_ShowMyGX; }
			}

			private CommandKey m_ShowAttributes = new CommandKey(UIPackageGuid.GenexusUI, "ShowAttributes");
			/// <summary>
			/// ShowAttributes - Command Key
			/// </summary>
			public CommandKey ShowAttributes
			{
				get { return m_ShowAttributes; }
			}
    
			private CommandKey m_ShowDomains = new CommandKey(UIPackageGuid.GenexusUI, "ShowDomains");
			/// <summary>
			/// ShowDomains - Command Key
			/// </summary>
			public CommandKey ShowDomains
			{
				get { return m_ShowDomains; }
			}
    
			private CommandKey m_ShowTables = new CommandKey(UIPackageGuid.GenexusUI, "ShowTables");
			/// <summary>
			/// ShowTables - Command Key
			/// </summary>
			public CommandKey ShowTables
			{
				get { return m_ShowTables; }
			}
    
			private CommandKey m_ShowThemes = new CommandKey(UIPackageGuid.GenexusUI, "ShowThemes");
			/// <summary>
			/// ShowThemes - Command Key
			/// </summary>
			public CommandKey ShowThemes
			{
				get { return m_ShowThemes; }
			}
    
			private CommandKey m_ShowImages = new CommandKey(UIPackageGuid.GenexusUI, "ShowImages");
			/// <summary>
			/// ShowImages - Command Key
			/// </summary>
			public CommandKey ShowImages
			{
				get { return m_ShowImages; }
			}
    
			private CommandKey m_IgnoreDbReorganization = new CommandKey(UIPackageGuid.GenexusUI, "IgnoreDbReorganization");
			/// <summary>
			/// IgnoreDbReorganization - Command Key
			/// </summary>
			public CommandKey IgnoreDbReorganization
			{
				get { return m_IgnoreDbReorganization; }
			}
    
			private CommandKey m_ApplyDefaultWinForm = new CommandKey(UIPackageGuid.GenexusUI, "ApplyDefaultWinForm");
			/// <summary>
			/// ApplyDefaultWinForm - Command Key
			/// </summary>
			public CommandKey ApplyDefaultWinForm
			{
				get { return m_ApplyDefaultWinForm; }
			}

			private CommandKey m_ApplyDefaultWebForm = new CommandKey(UIPackageGuid.GenexusUI, "ApplyDefaultWebForm");
			/// <summary>
			/// ApplyDefaultWebForm - Command Key
			/// </summary>
			public CommandKey ApplyDefaultWebForm
			{
				get { return m_ApplyDefaultWebForm; }
			}
    
			private CommandKey m_ExportTranslationsFile = new CommandKey(UIPackageGuid.GenexusUI, "ExportTranslationsFile");
			/// <summary>
			/// ExportTranslationsFile - Command Key
			/// </summary>
			public CommandKey ExportTranslationsFile
			{
				get { return m_ExportTranslationsFile; }
			}
    
			private CommandKey m_ImportTranslationsFile = new CommandKey(UIPackageGuid.GenexusUI, "ImportTranslationsFile");
			/// <summary>
			/// ImportTranslationsFile - Command Key
			/// </summary>
			public CommandKey ImportTranslationsFile
			{
				get { return m_ImportTranslationsFile; }
			}
    
			private CommandKey m_IDELanguage = new CommandKey(UIPackageGuid.GenexusUI, "IDELanguage");
			/// <summary>
			/// IDELanguage - Command Key
			/// </summary>
			public CommandKey IDELanguage
			{
				get { return m_IDELanguage; }
			}
    
			private CommandKey m_IDEVersions = new CommandKey(UIPackageGuid.GenexusUI, "IDEVersions");
			/// <summary>
			/// IDEVersions - Command Key
			/// </summary>
			public CommandKey IDEVersions
			{
				get { return m_IDEVersions; }
			}

			private CommandKey m_OpenExportItem = new CommandKey(UIPackageGuid.GenexusUI, "OpenExportItem");
			/// <summary>
			/// OpenExportItem - Command Key
			/// </summary>
			public CommandKey OpenExportItem
			{
				get { return m_OpenExportItem; }
			}
    
			private CommandKey m_CompareExportItemWithCurrentRevision = new CommandKey(UIPackageGuid.GenexusUI, "CompareExportItemWithCurrentRevision");
			/// <summary>
			/// CompareExportItemWithCurrentRevision - Command Key
			/// </summary>
			public CommandKey CompareExportItemWithCurrentRevision
			{
				get { return m_CompareExportItemWithCurrentRevision; }
			}

			private CommandKey m_PropagateChanges = new CommandKey(UIPackageGuid.GenexusUI, "PropagateChanges");
			/// <summary>
			/// PropagateChanges - Command Key
			/// </summary>
			public CommandKey PropagateChanges
			{
				get { return m_PropagateChanges; }
			}

			private CommandKey m_PropagateVersion = new CommandKey(UIPackageGuid.GenexusUI, "PropagateVersion");
			/// <summary>
			/// PropagateVersion - Command Key
			/// </summary>
			public CommandKey PropagateVersion
			{
				get { return m_PropagateVersion; }
			}

			private CommandKey m_AddToNavigationView = new CommandKey(UIPackageGuid.GenexusUI, "AddToNavigationView");
			/// <summary>
			/// AddToNavigationView - Command Key
			/// </summary>
			public CommandKey AddToNavigationView
			{
				get { return m_AddToNavigationView; }
			}

			private CommandKey m_RemoveAllFromNavigationView = new CommandKey(UIPackageGuid.GenexusUI, "RemoveAllFromNavigationView");
			/// <summary>
			/// RemoveAllFromNavigationView - Command Key
			/// </summary>
			public CommandKey RemoveAllFromNavigationView
			{
				get { return m_RemoveAllFromNavigationView; }
			}

			private CommandKey m_DeployAzure = new CommandKey(UIPackageGuid.GenexusUI, "DeployAzure");
			/// <summary>
			/// DeployAzure - Command Key
			/// </summary>
			public CommandKey DeployAzure
			{
				get { return m_DeployAzure; }
			}

			private CommandKey m_DeployAmazon = new CommandKey(UIPackageGuid.GenexusUI, "DeployAmazon");
			/// <summary>
			/// DeployAmazon - Command Key
			/// </summary>
			public CommandKey DeployAmazon
			{
				get { return m_DeployAmazon; }
			}

			private CommandKey m_CreateDeployPackage = new CommandKey(UIPackageGuid.GenexusUI, "CreateDeployPackage");
			/// <summary>
			/// CreateDeployPackage - Command Key
			/// </summary>
			public CommandKey CreateDeployPackage
			{
				get { return m_CreateDeployPackage; }
			}

			private CommandKey m_GXtechnicalUser = new CommandKey(UIPackageGuid.GenexusUI, "GXtechnicalUser");
			/// <summary>
			/// GXtechnicalUser - Command Key
			/// </summary>
			public CommandKey GXtechnicalUser
			{
				get { return m_GXtechnicalUser; }
			}

			/// <summary>
			/// The key name is "EditConnection2" under GenexusUI. It is a separate key from
			/// Core.EditConnection, whose name is "EditConnection" under the core package.
			/// </summary>
			private CommandKey m_EditConnection2 = new CommandKey(UIPackageGuid.GenexusUI, "EditConnection2");
			/// <summary>
			/// EditConnection2 - Command Key
			/// </summary>
			public CommandKey EditConnection2 
			{ 
				get { return m_EditConnection2; } 
			}

			private CommandKey m_SetDMAsStartup = new CommandKey(UIPackageGuid.GenexusUI, "SetDMAsStartup");
			/// <summary>
			/// SetDMAsStartup - Command Key
			/// </summary>
			public CommandKey SetDMAsStartup
			{
				get { return m_SetDMAsStartup; }
			}
		}

		/// <summary>
		/// Single shared instance of the GenexusUI keys.
		/// </summary>
		private static GenexusUICommandKeys m_GenexusUI = new GenexusUICommandKeys();
		public static GenexusUICommandKeys GenexusUI 
		{
			get { return m_GenexusUI; }
		}

		/// <summary>
		/// The same keys under the name the build and run commands of the IDE use.
		/// </summary>
		public static GenexusUICommandKeys ElderenUI
		{
			get { return m_GenexusUI; }
		}

		#endregion 

		#region WebEditorCommandKeys
		/// <summary>
		/// Keys owned by the web form editor package. GoToEvent here is distinct from
		/// WinFormEditor.WinGoToEvent and Patterns.WWD_GoToEvent because both the package and the
		/// name differ.
		/// </summary>
		public class WebEditorCommandKeys
		{
			private CommandKey m_DropAsAttribute = new CommandKey(UIPackageGuid.WebEditor, "DropAsAttribute");
			/// <summary>
			/// DropAsAttribute - Command Key
			/// </summary>
			public CommandKey DropAsAttribute
			{
				get { return m_DropAsAttribute; }
			}
    
			private CommandKey m_DropAsTable = new CommandKey(UIPackageGuid.WebEditor, "DropAsTable");
			/// <summary>
			/// DropAsTable - Command Key
			/// </summary>
			public CommandKey DropAsTable
			{
				get { return m_DropAsTable; }
			}
    
			private CommandKey m_DropAsGrid = new CommandKey(UIPackageGuid.WebEditor, "DropAsGrid");
			/// <summary>
			/// DropAsGrid - Command Key
			/// </summary>
			public CommandKey DropAsGrid
			{
				get { return m_DropAsGrid; }
			}

			private CommandKey m_DropAsFreeStyleGrid = new CommandKey(UIPackageGuid.WebEditor, "DropAsFreeStyleGrid");
			/// <summary>
			/// DropAsFreeStyleGrid - Command Key
			/// </summary>
			public CommandKey DropAsFreeStyleGrid
			{
				get { return m_DropAsFreeStyleGrid; }
			}

			private CommandKey m_EditCaption = new CommandKey(UIPackageGuid.WebEditor, "EditCaption");
			/// <summary>
			/// EditCaption - Command Key
			/// </summary>
			public CommandKey EditCaption
			{
				get { return m_EditCaption; }
			}

			private CommandKey m_EditContent = new CommandKey(UIPackageGuid.WebEditor, "EditContent");
			/// <summary>
			/// EditContent - Command Key
			/// </summary>
			public CommandKey EditContent
			{
				get { return m_EditContent; }
			}

			private CommandKey m_InsertImage = new CommandKey(UIPackageGuid.WebEditor, "InsertImage");
			/// <summary>
			/// InsertImage - Command Key
			/// </summary>
			public CommandKey InsertImage
			{
				get { return m_InsertImage; }
			}

			private CommandKey m_ViewSource = new CommandKey(UIPackageGuid.WebEditor, "ViewSource");
			/// <summary>
			/// ViewSource - Command Key
			/// </summary>
			public CommandKey ViewSource
			{
				get { return m_ViewSource; }
			}

			private CommandKey m_Columns = new CommandKey(UIPackageGuid.WebEditor, "Columns");
			/// <summary>
			/// Columns - Command Key
			/// </summary>
			public CommandKey Columns
			{
				get { return m_Columns; }
			}
    
			private CommandKey m_InsertGridColumn = new CommandKey(UIPackageGuid.WebEditor, "InsertGridColumn");
			/// <summary>
			/// InsertGridColumn - Command Key
			/// </summary>
			public CommandKey InsertGridColumn
			{
				get { return m_InsertGridColumn; }
			}
    
			private CommandKey m_DeleteGridColumn = new CommandKey(UIPackageGuid.WebEditor, "DeleteGridColumn");
			/// <summary>
			/// DeleteGridColumn - Command Key
			/// </summary>
			public CommandKey DeleteGridColumn
			{
				get { return m_DeleteGridColumn; }
			}

			private CommandKey m_GoToEvent = new CommandKey(UIPackageGuid.WebEditor, "GoToEvent");
			/// <summary>
			/// GoToEvent - Command Key
			/// </summary>
			public CommandKey GoToEvent
			{
				get { return m_GoToEvent; }
			}

			private CommandKey m_AddRootForm = new CommandKey(UIPackageGuid.WebEditor, "AddRootForm");
			/// <summary>
			/// AddRootForm - Command Key
			/// </summary>
			public CommandKey AddRootForm
			{
				get { return m_AddRootForm; }
			}
    
			private CommandKey m_SetAsRootForm = new CommandKey(UIPackageGuid.WebEditor, "SetAsRootForm");
			/// <summary>
			/// SetAsRootForm - Command Key
			/// </summary>
			public CommandKey SetAsRootForm
			{
				get { return m_SetAsRootForm; }
			}
    
			private CommandKey m_ConvertToLayout = new CommandKey(UIPackageGuid.WebEditor, "ConvertToLayout");
			/// <summary>
			/// ConvertToLayout - Command Key
			/// </summary>
			public CommandKey ConvertToLayout
			{
				get { return m_ConvertToLayout; }
			}
		}

		/// <summary>
		/// Single shared instance of the web editor keys.
		/// </summary>
		private static WebEditorCommandKeys m_WebEditor = new WebEditorCommandKeys();
		public static WebEditorCommandKeys WebEditor 
		{
			get { return m_WebEditor; }
		}

		#endregion

		#region WinFormEditorCommandKeys
		/// <summary>
		/// Keys owned by the WinForm editor package. The names carry a "Win" prefix, so they differ
		/// from the web editor names even apart from the package.
		/// </summary>
		public class WinFormEditorCommandKeys
		{
			private CommandKey m_WinColumns = new CommandKey(UIPackageGuid.WinFormEditor, "WinColumns");
			/// <summary>
			/// WinColumns - Command Key
			/// </summary>
			public CommandKey WinColumns
			{
				get { return m_WinColumns; }
			}
    
			private CommandKey m_WinInsertGridColumn = new CommandKey(UIPackageGuid.WinFormEditor, "WinInsertGridColumn");
			/// <summary>
			/// WinInsertGridColumn - Command Key
			/// </summary>
			public CommandKey WinInsertGridColumn
			{
				get { return m_WinInsertGridColumn; }
			}

			private CommandKey m_WinGoToEvent = new CommandKey(UIPackageGuid.WinFormEditor, "WinGoToEvent");
			/// <summary>
			/// WinGoToEvent - Command Key
			/// </summary>
			public CommandKey WinGoToEvent
			{
				get { return m_WinGoToEvent; }
			}
		}

		/// <summary>
		/// Single shared instance of the WinForm editor keys.
		/// </summary>
		private static WinFormEditorCommandKeys m_WinFormEditor = new WinFormEditorCommandKeys();
		public static WinFormEditorCommandKeys WinFormEditor 
		{
			get { return m_WinFormEditor; }
		}

		#endregion 

		#region StructEditorCommandKeys
		/// <summary>
		/// Keys owned by the structure editor package.
		/// </summary>
		public class StructEditorCommandKeys
		{
			private CommandKey m_MoveUp = new CommandKey(UIPackageGuid.StructEditor, "MoveUp");
			/// <summary>
			/// MoveUp - Command Key
			/// </summary>
			public CommandKey MoveUp
			{
				get { return m_MoveUp; }
			}
    
			private CommandKey m_MoveDown = new CommandKey(UIPackageGuid.StructEditor, "MoveDown");
			/// <summary>
			/// MoveDown - Command Key
			/// </summary>
			public CommandKey MoveDown
			{
				get { return m_MoveDown; }
			}
		}

		/// <summary>
		/// Single shared instance of the structure editor keys.
		/// </summary>
		private static StructEditorCommandKeys m_StructEditor = new StructEditorCommandKeys();
		public static StructEditorCommandKeys StructEditor 
		{
			get { return m_StructEditor; }
		}

		#endregion 

		#region TransactionEditorCommandKeys
		/// <summary>
		/// Keys owned by the transaction editor package. The names with a DS infix are the literal
		/// key strings. The longer names in their summaries are not used for matching.
		/// </summary>
		public class TransactionEditorCommandKeys
		{
			private CommandKey m_InsertAttribute = new CommandKey(UIPackageGuid.TransactionEditor, "InsertAttribute");
			/// <summary>
			/// InsertAttribute - Command Key
			/// </summary>
			public CommandKey InsertAttribute
			{
				get { return m_InsertAttribute; }
			}
    
			private CommandKey m_InsertLevel = new CommandKey(UIPackageGuid.TransactionEditor, "InsertLevel");
			/// <summary>
			/// InsertLevel - Command Key
			/// </summary>
			public CommandKey InsertLevel
			{
				get { return m_InsertLevel; }
			}
    
			private CommandKey m_InsertSiblingLevel = new CommandKey(UIPackageGuid.TransactionEditor, "InsertSiblingLevel");
			/// <summary>
			/// InsertSiblingLevel - Command Key
			/// </summary>
			public CommandKey InsertSiblingLevel
			{
				get { return m_InsertSiblingLevel; }
			}
    
			private CommandKey m_ToggleKey = new CommandKey(UIPackageGuid.TransactionEditor, "ToggleKey");
			/// <summary>
			/// ToggleKey - Command Key
			/// </summary>
			public CommandKey ToggleKey
			{
				get { return m_ToggleKey; }
			}
    
			private CommandKey m_IndentNewLevel = new CommandKey(UIPackageGuid.TransactionEditor, "IndentNewLevel");
			/// <summary>
			/// IndentNewLevel - Command Key
			/// </summary>
			public CommandKey IndentNewLevel
			{
				get { return m_IndentNewLevel; }
			}
    
			private CommandKey m_ToggleDescriptionAttribute = new CommandKey(UIPackageGuid.TransactionEditor, "ToggleDescriptionAttribute");
			/// <summary>
			/// ToggleDescriptionAttribute - Command Key
			/// </summary>
			public CommandKey ToggleDescriptionAttribute
			{
				get { return m_ToggleDescriptionAttribute; }
			}
    
			private CommandKey m_DefaultLevelDescriptionAttribute = new CommandKey(UIPackageGuid.TransactionEditor, "DefaultLevelDescriptionAttribute");
			/// <summary>
			/// DefaultLevelDescriptionAttribute - Command Key
			/// </summary>
			public CommandKey DefaultLevelDescriptionAttribute
			{
				get { return m_DefaultLevelDescriptionAttribute; }
			}
    
			private CommandKey m_ClearLevelDescriptionAttribute = new CommandKey(UIPackageGuid.TransactionEditor, "ClearLevelDescriptionAttribute");
			/// <summary>
			/// ClearLevelDescriptionAttribute - Command Key
			/// </summary>
			public CommandKey ClearLevelDescriptionAttribute
			{
				get { return m_ClearLevelDescriptionAttribute; }
			}
    
			private CommandKey m_ToggleImageAttribute = new CommandKey(UIPackageGuid.TransactionEditor, "ToggleImageAttribute");
			/// <summary>
			/// ToggleImageAttribute - Command Key
			/// </summary>
			public CommandKey ToggleImageAttribute
			{
				get { return m_ToggleImageAttribute; }
			}
    
			private CommandKey m_DefaultLevelImageAttribute = new CommandKey(UIPackageGuid.TransactionEditor, "DefaultLevelImageAttribute");
			/// <summary>
			/// DefaultLevelImageAttribute - Command Key
			/// </summary>
			public CommandKey DefaultLevelImageAttribute
			{
				get { return m_DefaultLevelImageAttribute; }
			}
    
			private CommandKey m_ClearLevelImageAttribute = new CommandKey(UIPackageGuid.TransactionEditor, "ClearLevelImageAttribute");
			/// <summary>
			/// ClearLevelImageAttribute - Command Key
			/// </summary>
			public CommandKey ClearLevelImageAttribute
			{
				get { return m_ClearLevelImageAttribute; }
			}
    
			private CommandKey m_CreateBCFromAttributes = new CommandKey(UIPackageGuid.TransactionEditor, "CreateBCFromAttributes");
			/// <summary>
			/// CreateBCFromAttributes - Command Key
			/// </summary>
			public CommandKey CreateBCFromAttributes
			{
				get { return m_CreateBCFromAttributes; }
			}
    
			/// <summary>
			/// The key name is "InsertDSAttParam"; the summary's longer wording is not part of the
			/// key.
			/// </summary>
			private CommandKey m_InsertDSAttParam = new CommandKey(UIPackageGuid.TransactionEditor, "InsertDSAttParam");
			/// <summary>
			/// InsertDataSelectorAttribParam - Command Key
			/// </summary>
			public CommandKey InsertDSAttParam
			{
				get { return m_InsertDSAttParam; }
			}
    
			private CommandKey m_InsertDSVarParam = new CommandKey(UIPackageGuid.TransactionEditor, "InsertDSVarParam");
			/// <summary>
			/// InsertDataSelectorVariableParam - Command Key
			/// </summary>
			public CommandKey InsertDSVarParam
			{
				get { return m_InsertDSVarParam; }
			}
    
			private CommandKey m_InsertDSCondition = new CommandKey(UIPackageGuid.TransactionEditor, "InsertDSCondition");
			/// <summary>
			/// InsertDataSelectorCondition - Command Key
			/// </summary>
			public CommandKey InsertDSCondition
			{
				get { return m_InsertDSCondition; }
			}

			private CommandKey m_InsertDSOrder = new CommandKey(UIPackageGuid.TransactionEditor, "InsertDSOrder");
			/// <summary>
			/// InsertDataSelectorOrder - Command Key
			/// </summary>
			public CommandKey InsertDSOrder
			{
				get { return m_InsertDSOrder; }
			}
    
			private CommandKey m_InsertDSAttribute = new CommandKey(UIPackageGuid.TransactionEditor, "InsertDSAttribute");
			/// <summary>
			/// InsertDataSelectorAttribute - Command Key
			/// </summary>
			public CommandKey InsertDSAttribute
			{
				get { return m_InsertDSAttribute; }
			}
    
			private CommandKey m_GrpInsertAsSupertypes = new CommandKey(UIPackageGuid.TransactionEditor, "GrpInsertAsSupertypes");
			/// <summary>
			/// GrpInsertAsSupertypes - Command Key
			/// </summary>
			public CommandKey GrpInsertAsSupertypes
			{
				get { return m_GrpInsertAsSupertypes; }
			}
    
			private CommandKey m_GrpInsertAsSubtypes = new CommandKey(UIPackageGuid.TransactionEditor, "GrpInsertAsSubtypes");
			/// <summary>
			/// GrpInsertAsSubtypes - Command Key
			/// </summary>
			public CommandKey GrpInsertAsSubtypes
			{
				get { return m_GrpInsertAsSubtypes; }
			}

			private CommandKey m_OpenVariableHelp = new CommandKey(UIPackageGuid.TransactionEditor, "OpenVariableHelp");
			/// <summary>
			/// OpenVariableHelp - Command Key
			/// </summary>
			public CommandKey OpenVariableHelp
			{
				get { return m_OpenVariableHelp; }
			}
    
			private CommandKey m_OpenVariableType = new CommandKey(UIPackageGuid.TransactionEditor, "OpenVariableType");
			/// <summary>
			/// OpenVariableType - Command Key
			/// </summary>
			public CommandKey OpenVariableType
			{
				get { return m_OpenVariableType; }
			}
    
			private CommandKey m_OpenContainingGroup = new CommandKey(UIPackageGuid.TransactionEditor, "OpenContainingGroup");
			/// <summary>
			/// OpenContainingGroup - Command Key
			/// </summary>
			public CommandKey OpenContainingGroup
			{
				get { return m_OpenContainingGroup; }
			}
		}

		/// <summary>
		/// Single shared instance of the transaction editor keys.
		/// </summary>
		private static TransactionEditorCommandKeys m_TransactionEditor = new TransactionEditorCommandKeys();
		public static TransactionEditorCommandKeys TransactionEditor 
		{
			get { return m_TransactionEditor; }
		}

		#endregion 

		#region TextEditorCommandKeys
		/// <summary>
		/// Keys owned by the text editor package.
		/// </summary>
		public class TextEditorCommandKeys
		{
			private CommandKey m_MakeUppercase = new CommandKey(UIPackageGuid.TextEditor, "MakeUppercase");
			/// <summary>
			/// MakeUppercase - Command Key
			/// </summary>
			public CommandKey MakeUppercase
			{
				get { return m_MakeUppercase; }
			}
    
			private CommandKey m_MakeLowercase = new CommandKey(UIPackageGuid.TextEditor, "MakeLowercase");
			/// <summary>
			/// MakeLowercase - Command Key
			/// </summary>
			public CommandKey MakeLowercase
			{
				get { return m_MakeLowercase; }
			}
    
			private CommandKey m_CommentSelection = new CommandKey(UIPackageGuid.TextEditor, "CommentSelection");
			/// <summary>
			/// CommentSelection - Command Key
			/// </summary>
			public CommandKey CommentSelection
			{
				get { return m_CommentSelection; }
			}
    
			private CommandKey m_UncommentSelection = new CommandKey(UIPackageGuid.TextEditor, "UncommentSelection");
			/// <summary>
			/// UncommentSelection - Command Key
			/// </summary>
			public CommandKey UncommentSelection
			{
				get { return m_UncommentSelection; }
			}
    
			private CommandKey m_EnableBookmark = new CommandKey(UIPackageGuid.TextEditor, "EnableBookmark");
			/// <summary>
			/// EnableBookmark - Command Key
			/// </summary>
			public CommandKey EnableBookmark
			{
				get { return m_EnableBookmark; }
			}
    
			private CommandKey m_ClearBookmarks = new CommandKey(UIPackageGuid.TextEditor, "ClearBookmarks");
			/// <summary>
			/// ClearBookmarks - Command Key
			/// </summary>
			public CommandKey ClearBookmarks
			{
				get { return m_ClearBookmarks; }
			}
    
			private CommandKey m_NextBookmark = new CommandKey(UIPackageGuid.TextEditor, "NextBookmark");
			/// <summary>
			/// NextBookmark - Command Key
			/// </summary>
			public CommandKey NextBookmark
			{
				get { return m_NextBookmark; }
			}
    
			private CommandKey m_PreviousBookmark = new CommandKey(UIPackageGuid.TextEditor, "PreviousBookmark");
			/// <summary>
			/// PreviousBookmark - Command Key
			/// </summary>
			public CommandKey PreviousBookmark
			{
				get { return m_PreviousBookmark; }
			}
    
			private CommandKey m_ToggleBookmark = new CommandKey(UIPackageGuid.TextEditor, "ToggleBookmark");
			/// <summary>
			/// ToggleBookmark - Command Key
			/// </summary>
			public CommandKey ToggleBookmark
			{
				get { return m_ToggleBookmark; }
			}
    
			private CommandKey m_ExpandAll = new CommandKey(UIPackageGuid.TextEditor, "ExpandAll");
			/// <summary>
			/// ExpandAll - Command Key
			/// </summary>
			public CommandKey ExpandAll
			{
				get { return m_ExpandAll; }
			}
    
			private CommandKey m_CollapseAll = new CommandKey(UIPackageGuid.TextEditor, "CollapseAll");
			/// <summary>
			/// CollapseAll - Command Key
			/// </summary>
			public CommandKey CollapseAll
			{
				get { return m_CollapseAll; }
			}

			private CommandKey m_DefineSelectedObject = new CommandKey(UIPackageGuid.TextEditor, "DefineSelectedObject");
			/// <summary>
			/// DefineSelectedObject - Command Key
			/// </summary>
			public CommandKey DefineSelectedObject
			{
				get { return m_DefineSelectedObject; }
			}

			private CommandKey m_AddVariable = new CommandKey(UIPackageGuid.TextEditor, "AddVariable");
			/// <summary>
			/// AddVariable - Command Key
			/// </summary>
			public CommandKey AddVariable
			{
				get { return m_AddVariable; }
			}
		}

		/// <summary>
		/// Single shared instance of the text editor keys.
		/// </summary>
		private static TextEditorCommandKeys m_TextEditor = new TextEditorCommandKeys();
		public static TextEditorCommandKeys TextEditor 
		{
			get { return m_TextEditor; }
		}

		#endregion 

		#region PatternsCommandKeys
		/// <summary>
		/// Keys owned by the patterns package. Names with the WWD_ prefix are the literal key
		/// strings; their summaries drop the prefix. Several of these repeat command names from
		/// other groups, such as WWD_AddRootForm and WebEditor.AddRootForm. They stay distinct keys
		/// because both the package and the name differ.
		/// </summary>
		public class PatternsCommandKeys
		{
			private CommandKey m_ApplyPatternOnInstance = new CommandKey(UIPackageGuid.Patterns, "ApplyPatternOnInstance");
			/// <summary>
			/// ApplyPatternOnInstance - Command Key
			/// </summary>
			public CommandKey ApplyPatternOnInstance
			{
				get { return m_ApplyPatternOnInstance; }
			}

			private CommandKey m_ApplyPatternOnParent = new CommandKey(UIPackageGuid.Patterns, "ApplyPatternOnParent");
			/// <summary>
			/// ApplyPatternOnParent - Command Key
			/// </summary>
			public CommandKey ApplyPatternOnParent
			{
				get { return m_ApplyPatternOnParent; }
			}

			private CommandKey m_DeveloperToolApplyPattern = new CommandKey(UIPackageGuid.Patterns, "DeveloperToolApplyPattern");
			/// <summary>
			/// DeveloperToolApplyPattern - Command Key
			/// </summary>
			public CommandKey DeveloperToolApplyPattern
			{
				get { return m_DeveloperToolApplyPattern; }
			}

			private CommandKey m_DeveloperToolRebuildPattern = new CommandKey(UIPackageGuid.Patterns, "DeveloperToolRebuildPattern");
			/// <summary>
			/// DeveloperToolRebuildPattern - Command Key
			/// </summary>
			public CommandKey DeveloperToolRebuildPattern
			{
				get { return m_DeveloperToolRebuildPattern; }
			}

			private CommandKey m_ImportPatternInstances = new CommandKey(UIPackageGuid.Patterns, "ImportPatternInstances");
			/// <summary>
			/// ImportPatternInstances - Command Key
			/// </summary>
			public CommandKey ImportPatternInstances
			{
				get { return m_ImportPatternInstances; }
			}

			private CommandKey m_AddElement = new CommandKey(UIPackageGuid.Patterns, "AddElement");
			/// <summary>
			/// AddElement - Command Key
			/// </summary>
			public CommandKey AddElement
			{
				get { return m_AddElement; }
			}
    
			private CommandKey m_AddElementFromDefault = new CommandKey(UIPackageGuid.Patterns, "AddElementFromDefault");
			/// <summary>
			/// AddElementFromDefault - Command Key
			/// </summary>
			public CommandKey AddElementFromDefault
			{
				get { return m_AddElementFromDefault; }
			}
    
			private CommandKey m_AddElementSelectObjects = new CommandKey(UIPackageGuid.Patterns, "AddElementSelectObjects");
			/// <summary>
			/// AddElementSelectObjects - Command Key
			/// </summary>
			public CommandKey AddElementSelectObjects
			{
				get { return m_AddElementSelectObjects; }
			}
    
			private CommandKey m_AddElementDropObjects = new CommandKey(UIPackageGuid.Patterns, "AddElementDropObjects");
			/// <summary>
			/// AddElementDropObjects - Command Key
			/// </summary>
			public CommandKey AddElementDropObjects
			{
				get { return m_AddElementDropObjects; }
			}
    
			private CommandKey m_ExpandAllNodes = new CommandKey(UIPackageGuid.Patterns, "ExpandAllNodes");
			/// <summary>
			/// ExpandAllNodes - Command Key
			/// </summary>
			public CommandKey ExpandAllNodes
			{
				get { return m_ExpandAllNodes; }
			}
    
			private CommandKey m_CollapseAllNodes = new CommandKey(UIPackageGuid.Patterns, "CollapseAllNodes");
			/// <summary>
			/// CollapseAllNodes - Command Key
			/// </summary>
			public CommandKey CollapseAllNodes
			{
				get { return m_CollapseAllNodes; }
			}

			private CommandKey m_OpenGeneratedObject = new CommandKey(UIPackageGuid.Patterns, "OpenGeneratedObject");
			/// <summary>
			/// OpenGeneratedObject - Command Key
			/// </summary>
			public CommandKey OpenGeneratedObject
			{
				get { return m_OpenGeneratedObject; }
			}

			private CommandKey m_CustomCommand = new CommandKey(UIPackageGuid.Patterns, "CustomCommand");
			/// <summary>
			/// CustomCommand - Command Key
			/// </summary>
			public CommandKey CustomCommand
			{
				get { return m_CustomCommand; }
			}
    
			private CommandKey m_CustomPlaceholder = new CommandKey(UIPackageGuid.Patterns, "CustomPlaceholder");
			/// <summary>
			/// CustomPlaceholder - Command Key
			/// </summary>
			public CommandKey CustomPlaceholder
			{
				get { return m_CustomPlaceholder; }
			}
    
			/// <summary>
			/// The key name keeps the "WWD_" prefix even though the summary omits it.
			/// </summary>
			private CommandKey m_WWD_InsertAttribute = new CommandKey(UIPackageGuid.Patterns, "WWD_InsertAttribute");
			/// <summary>
			/// InsertPatternAttribute - Command Key
			/// </summary>
			public CommandKey WWD_InsertAttribute
			{
				get { return m_WWD_InsertAttribute; }
			}
    
			private CommandKey m_WWD_InsertVariable = new CommandKey(UIPackageGuid.Patterns, "WWD_InsertVariable");
			/// <summary>
			/// InsertPatternVariable - Command Key
			/// </summary>
			public CommandKey WWD_InsertVariable
			{
				get { return m_WWD_InsertVariable; }
			}
    
			private CommandKey m_WWD_InsertAction = new CommandKey(UIPackageGuid.Patterns, "WWD_InsertAction");
			/// <summary>
			/// InsertPatternAction - Command Key
			/// </summary>
			public CommandKey WWD_InsertAction
			{
				get { return m_WWD_InsertAction; }
			}
    
			private CommandKey m_WWD_GoToEvent = new CommandKey(UIPackageGuid.Patterns, "WWD_GoToEvent");
			/// <summary>
			/// GoToEvent - Command Key
			/// </summary>
			public CommandKey WWD_GoToEvent
			{
				get { return m_WWD_GoToEvent; }
			}

			private CommandKey m_WWD_RemoveLabel = new CommandKey(UIPackageGuid.Patterns, "WWD_RemoveLabel");
			/// <summary>
			/// RemoveLabel - Command Key
			/// </summary>
			public CommandKey WWD_RemoveLabel
			{
				get { return m_WWD_RemoveLabel; }
			}
    
			private CommandKey m_WWD_InsertTabPage = new CommandKey(UIPackageGuid.Patterns, "WWD_InsertTabPage");
			/// <summary>
			/// InsertTabPage - Command Key
			/// </summary>
			public CommandKey WWD_InsertTabPage
			{
				get { return m_WWD_InsertTabPage; }
			}
    
			private CommandKey m_WWD_InsertTableRowBefore = new CommandKey(UIPackageGuid.Patterns, "WWD_InsertTableRowBefore");
			/// <summary>
			/// InsertTableRowBefore - Command Key
			/// </summary>
			public CommandKey WWD_InsertTableRowBefore
			{
				get { return m_WWD_InsertTableRowBefore; }
			}

			private CommandKey m_WWD_InsertTableRowAfter = new CommandKey(UIPackageGuid.Patterns, "WWD_InsertTableRowAfter");
			/// <summary>
			/// InsertTableRowAfter - Command Key
			/// </summary>
			public CommandKey WWD_InsertTableRowAfter
			{
				get { return m_WWD_InsertTableRowAfter; }
			}
    
			private CommandKey m_WWD_InsertTableColumnBefore = new CommandKey(UIPackageGuid.Patterns, "WWD_InsertTableColumnBefore");
			/// <summary>
			/// InsertTableColumnBefore - Command Key
			/// </summary>
			public CommandKey WWD_InsertTableColumnBefore
			{
				get { return m_WWD_InsertTableColumnBefore; }
			}
    
			private CommandKey m_WWD_InsertTableColumnAfter = new CommandKey(UIPackageGuid.Patterns, "WWD_InsertTableColumnAfter");
			/// <summary>
			/// InsertTableColumnAfter - Command Key
			/// </summary>
			public CommandKey WWD_InsertTableColumnAfter
			{
				get { return m_WWD_InsertTableColumnAfter; }
			}

			private CommandKey m_WWD_DeleteTabPage = new CommandKey(UIPackageGuid.Patterns, "WWD_DeleteTabPage");
			/// <summary>
			/// DeleteTabPage - Command Key
			/// </summary>
			public CommandKey WWD_DeleteTabPage
			{
				get { return m_WWD_DeleteTabPage; }
			}
    
			private CommandKey m_WWD_DeleteTableRow = new CommandKey(UIPackageGuid.Patterns, "WWD_DeleteTableRow");
			/// <summary>
			/// DeleteTableRow - Command Key
			/// </summary>
			public CommandKey WWD_DeleteTableRow
			{
				get { return m_WWD_DeleteTableRow; }
			}
    
			private CommandKey m_WWD_DeleteTableColumn = new CommandKey(UIPackageGuid.Patterns, "WWD_DeleteTableColumn");
			/// <summary>
			/// DeleteTableColumn - Command Key
			/// </summary>
			public CommandKey WWD_DeleteTableColumn
			{
				get { return m_WWD_DeleteTableColumn; }
			}

			private CommandKey m_WWD_MoveTabLeft = new CommandKey(UIPackageGuid.Patterns, "WWD_MoveTabLeft");
			/// <summary>
			/// MoveTabLeft - Command Key
			/// </summary>
			public CommandKey WWD_MoveTabLeft
			{
				get { return m_WWD_MoveTabLeft; }
			}
    
			private CommandKey m_WWD_MoveTabRight = new CommandKey(UIPackageGuid.Patterns, "WWD_MoveTabRight");
			/// <summary>
			/// MoveTabRight - Command Key
			/// </summary>
			public CommandKey WWD_MoveTabRight
			{
				get { return m_WWD_MoveTabRight; }
			}
    
			private CommandKey m_WWD_SelectNamedLayout = new CommandKey(UIPackageGuid.Patterns, "WWD_SelectNamedLayout");
			/// <summary>
			/// SelectNamedLayout - Command Key
			/// </summary>
			public CommandKey WWD_SelectNamedLayout
			{
				get { return m_WWD_SelectNamedLayout; }
			}
    
			private CommandKey m_WWD_SetDefaultNamedLayout = new CommandKey(UIPackageGuid.Patterns, "WWD_SetDefaultNamedLayout");
			/// <summary>
			/// SetDefaultNamedLayout - Command Key
			/// </summary>
			public CommandKey WWD_SetDefaultNamedLayout
			{
				get { return m_WWD_SetDefaultNamedLayout; }
			}
    
			private CommandKey m_WWD_AddNamedLayout = new CommandKey(UIPackageGuid.Patterns, "WWD_AddNamedLayout");
			/// <summary>
			/// AddNamedLayout - Command Key
			/// </summary>
			public CommandKey WWD_AddNamedLayout
			{
				get { return m_WWD_AddNamedLayout; }
			}
    
			private CommandKey m_WWD_RenameNamedLayout = new CommandKey(UIPackageGuid.Patterns, "WWD_RenameNamedLayout");
			/// <summary>
			/// RenameNamedLayout - Command Key
			/// </summary>
			public CommandKey WWD_RenameNamedLayout
			{
				get { return m_WWD_RenameNamedLayout; }
			}

			private CommandKey m_WWD_DeleteNamedLayout = new CommandKey(UIPackageGuid.Patterns, "WWD_DeleteNamedLayout");
			/// <summary>
			/// DeleteNamedLayout - Command Key
			/// </summary>
			public CommandKey WWD_DeleteNamedLayout
			{
				get { return m_WWD_DeleteNamedLayout; }
			}
    
			private CommandKey m_WWD_ConvertAbsolute = new CommandKey(UIPackageGuid.Patterns, "WWD_ConvertAbsolute");
			/// <summary>
			/// ConvertAbsolute - Command Key
			/// </summary>
			public CommandKey WWD_ConvertAbsolute
			{
				get { return m_WWD_ConvertAbsolute; }
			}

			private CommandKey m_WWD_ConvertResponsive = new CommandKey(UIPackageGuid.Patterns, "WWD_ConvertResponsive");
			/// <summary>
			/// ConvertResponsive - Command Key
			/// </summary>
			public CommandKey WWD_ConvertResponsive
			{
				get { return m_WWD_ConvertResponsive; }
			}
    
			private CommandKey m_WWD_AddRootForm = new CommandKey(UIPackageGuid.Patterns, "WWD_AddRootForm");
			/// <summary>
			/// AddRootForm - Command Key
			/// </summary>
			public CommandKey WWD_AddRootForm
			{
				get { return m_WWD_AddRootForm; }
			}
    
			private CommandKey m_WWD_SetAsRootForm = new CommandKey(UIPackageGuid.Patterns, "WWD_SetAsRootForm");
			/// <summary>
			/// SetAsRootForm - Command Key
			/// </summary>
			public CommandKey WWD_SetAsRootForm
			{
				get { return m_WWD_SetAsRootForm; }
			}
    
			private CommandKey m_WWD_SelectActionGroup = new CommandKey(UIPackageGuid.Patterns, "WWD_SelectActionGroup");
			/// <summary>
			/// SelectActionGroup - Command Key
			/// </summary>
			public CommandKey WWD_SelectActionGroup
			{
				get { return m_WWD_SelectActionGroup; }
			}

			private CommandKey m_WWD_AddActionGroup = new CommandKey(UIPackageGuid.Patterns, "WWD_AddActionGroup");
			/// <summary>
			/// AddActionGroup - Command Key
			/// </summary>
			public CommandKey WWD_AddActionGroup
			{
				get { return m_WWD_AddActionGroup; }
			}
    
			private CommandKey m_WWD_DeleteActionGroup = new CommandKey(UIPackageGuid.Patterns, "WWD_DeleteActionGroup");
			/// <summary>
			/// DeleteActionGroup - Command Key
			/// </summary>
			public CommandKey WWD_DeleteActionGroup
			{
				get { return m_WWD_DeleteActionGroup; }
			}
    
			private CommandKey m_WWD_GoToEventTouch = new CommandKey(UIPackageGuid.Patterns, "WWD_GoToEventTouch");
			/// <summary>
			/// GoToEventTouch - Command Key
			/// </summary>
			public CommandKey WWD_GoToEventTouch
			{
				get { return m_WWD_GoToEventTouch; }
			}
    
			/// <summary>
			/// The key name is "WWD_BringToFront" under the patterns package. It is not the same
			/// key as Core.BringToFront.
			/// </summary>
			private CommandKey m_WWD_BringToFront = new CommandKey(UIPackageGuid.Patterns, "WWD_BringToFront");
			/// <summary>
			/// WebPattern_BringToFront - Command Key
			/// </summary>
			public CommandKey WWD_BringToFront
			{
				get { return m_WWD_BringToFront; }
			}
    
			private CommandKey m_WWD_SendToBack = new CommandKey(UIPackageGuid.Patterns, "WWD_SendToBack");
			/// <summary>
			/// WebPattern_SendToBack - Command Key
			/// </summary>
			public CommandKey WWD_SendToBack
			{
				get { return m_WWD_SendToBack; }
			}
    
			private CommandKey m_WWD_ResponsiveSizes = new CommandKey(UIPackageGuid.Patterns, "WWD_ResponsiveSizes");
			/// <summary>
			/// WebPattern_ResponsiveSizes - Command Key
			/// </summary>
			public CommandKey WWD_ResponsiveSizes
			{
				get { return m_WWD_ResponsiveSizes; }
			}
		}

		/// <summary>
		/// Single shared instance of the pattern keys.
		/// </summary>
		private static PatternsCommandKeys m_Patterns = new PatternsCommandKeys();
		public static PatternsCommandKeys Patterns 
		{
			get { return m_Patterns; }
		}
		#endregion 

		#region ReportEditorCommandKeys
		/// <summary>
		/// Keys owned by the report editor package.
		/// </summary>
		public class ReportEditorCommandKeys
		{
			private CommandKey m_InsertPrintblock = new CommandKey(UIPackageGuid.ReportEditor, "InsertPrintblock");
			/// <summary>
			/// InsertPrintblock - Command Key
			/// </summary>
			public CommandKey InsertPrintblock
			{
				get { return m_InsertPrintblock; }
			}
    
			private CommandKey m_BandMoveUp = new CommandKey(UIPackageGuid.ReportEditor, "BandMoveUp");
			/// <summary>
			/// BandMoveUp - Command Key
			/// </summary>
			public CommandKey BandMoveUp
			{
				get { return m_BandMoveUp; }
			}
    
			private CommandKey m_BandMoveDown = new CommandKey(UIPackageGuid.ReportEditor, "BandMoveDown");
			/// <summary>
			/// BandMoveDown - Command Key
			/// </summary>
			public CommandKey BandMoveDown
			{
				get { return m_BandMoveDown; }
			}
    
			private CommandKey m_ToggleTextMode = new CommandKey(UIPackageGuid.ReportEditor, "ToggleTextMode");
			/// <summary>
			/// ToggleTextMode - Command Key
			/// </summary>
			public CommandKey ToggleTextMode
			{
				get { return m_ToggleTextMode; }
			}
    
			private CommandKey m_SaveRPT = new CommandKey(UIPackageGuid.ReportEditor, "SaveRPT");
			/// <summary>
			/// SaveRPT - Command Key
			/// </summary>
			public CommandKey SaveRPT
			{
				get { return m_SaveRPT; }
			}
    
			private CommandKey m_LoadRPT = new CommandKey(UIPackageGuid.ReportEditor, "LoadRPT");
			/// <summary>
			/// LoadRPT - Command Key
			/// </summary>
			public CommandKey LoadRPT
			{
				get { return m_LoadRPT; }
			}
    
			private CommandKey m_Show = new CommandKey(UIPackageGuid.ReportEditor, "Show");
			/// <summary>
			/// Show - Command Key
			/// </summary>
			public CommandKey Show
			{
				get { return m_Show; }
			}
		}

		/// <summary>
		/// Single shared instance of the report editor keys.
		/// </summary>
		private static ReportEditorCommandKeys m_ReportEditor = new ReportEditorCommandKeys();
		public static ReportEditorCommandKeys ReportEditor 
		{
			get { return m_ReportEditor; }
		}
		#endregion 

		#region ComparerUICommandKeys
		/// <summary>
		/// Keys owned by the comparer package.
		/// </summary>
		public class ComparerUICommandKeys
		{
			private CommandKey m_SelectLeftSideToCompare = new CommandKey(UIPackageGuid.ComparerUI, "SelectLeftSideToCompare");
			/// <summary>
			/// SelectLeftSideToCompare - Command Key
			/// </summary>
			public CommandKey SelectLeftSideToCompare
			{
				get { return m_SelectLeftSideToCompare; }
			}

			private CommandKey m_CompareWithOtherSelected = new CommandKey(UIPackageGuid.ComparerUI, "CompareWithOtherSelected");
			/// <summary>
			/// CompareWithOtherSelected - Command Key
			/// </summary>
			public CommandKey CompareWithOtherSelected
			{
				get { return m_CompareWithOtherSelected; }
			}

			private CommandKey m_CompareSelectedObjects = new CommandKey(UIPackageGuid.ComparerUI, "CompareSelectedObjects");
			/// <summary>
			/// CompareSelectedObjects - Command Key
			/// </summary>
			public CommandKey CompareSelectedObjects
			{
				get { return m_CompareSelectedObjects; }
			}

			/// <summary>
			/// The name "CompareWithCurrentRevision" also appears in TeamDevClientUI. The two are
			/// separate keys because their packages differ.
			/// </summary>
			private CommandKey m_CompareWithCurrentRevision = new CommandKey(UIPackageGuid.ComparerUI, "CompareWithCurrentRevision");
			/// <summary>
			/// CompareWithCurrentRevision - Command Key
			/// </summary>
			public CommandKey CompareWithCurrentRevision
			{
				get { return m_CompareWithCurrentRevision; }
			}

			private CommandKey m_SelectMergeBase = new CommandKey(UIPackageGuid.ComparerUI, "SelectMergeBase");
			/// <summary>
			/// SelectMergeBase - Command Key
			/// </summary>
			public CommandKey SelectMergeBase
			{
				get { return m_SelectMergeBase; }
			}
    
			private CommandKey m_SelectMergeLeft = new CommandKey(UIPackageGuid.ComparerUI, "SelectMergeLeft");
			/// <summary>
			/// SelectMergeLeft - Command Key
			/// </summary>
			public CommandKey SelectMergeLeft
			{
				get { return m_SelectMergeLeft; }
			}
    
			private CommandKey m_MergeWithSelection = new CommandKey(UIPackageGuid.ComparerUI, "MergeWithSelection");
			/// <summary>
			/// MergeWithSelection - Command Key
			/// </summary>
			public CommandKey MergeWithSelection
			{
				get { return m_MergeWithSelection; }
			}
    
			private CommandKey m_SelectLeftVersion = new CommandKey(UIPackageGuid.ComparerUI, "SelectLeftVersion");
			/// <summary>
			/// SelectLeftVersion - Command Key
			/// </summary>
			public CommandKey SelectLeftVersion
			{
				get { return m_SelectLeftVersion; }
			}

			private CommandKey m_CompareWithOtherVersion = new CommandKey(UIPackageGuid.ComparerUI, "CompareWithOtherVersion");
			/// <summary>
			/// CompareWithOtherVersion - Command Key
			/// </summary>
			public CommandKey CompareWithOtherVersion
			{
				get { return m_CompareWithOtherVersion; }
			}
    
			private CommandKey m_CompareSelectedVersions = new CommandKey(UIPackageGuid.ComparerUI, "CompareSelectedVersions");
			/// <summary>
			/// CompareSelectedVersions - Command Key
			/// </summary>
			public CommandKey CompareSelectedVersions
			{
				get { return m_CompareSelectedVersions; }
			}
    
			private CommandKey m_CompareWithActiveVersion = new CommandKey(UIPackageGuid.ComparerUI, "CompareWithActiveVersion");
			/// <summary>
			/// CompareWithActiveVersion - Command Key
			/// </summary>
			public CommandKey CompareWithActiveVersion
			{
				get { return m_CompareWithActiveVersion; }
			}
    
			private CommandKey m_MergeVersions = new CommandKey(UIPackageGuid.ComparerUI, "MergeVersions");
			/// <summary>
			/// MergeVersions - Command Key
			/// </summary>
			public CommandKey MergeVersions
			{
				get { return m_MergeVersions; }
			}
    
			private CommandKey m_GoToFirstDiff = new CommandKey(UIPackageGuid.ComparerUI, "GoToFirstDiff");
			/// <summary>
			/// GoToFirstDiff - Command Key
			/// </summary>
			public CommandKey GoToFirstDiff
			{
				get { return m_GoToFirstDiff; }
			}
    
			private CommandKey m_GoToPrevDiff = new CommandKey(UIPackageGuid.ComparerUI, "GoToPrevDiff");
			/// <summary>
			/// GoToPrevDiff - Command Key
			/// </summary>
			public CommandKey GoToPrevDiff
			{
				get { return m_GoToPrevDiff; }
			}
    
			private CommandKey m_GoToNextDiff = new CommandKey(UIPackageGuid.ComparerUI, "GoToNextDiff");
			/// <summary>
			/// GoToNextDiff - Command Key
			/// </summary>
			public CommandKey GoToNextDiff
			{
				get { return m_GoToNextDiff; }
			}
    
			private CommandKey m_GoToLastDiff = new CommandKey(UIPackageGuid.ComparerUI, "GoToLastDiff");
			/// <summary>
			/// GoToLastDiff - Command Key
			/// </summary>
			public CommandKey GoToLastDiff
			{
				get { return m_GoToLastDiff; }
			}
		}

		/// <summary>
		/// Single shared instance of the comparer keys.
		/// </summary>
		private static ComparerUICommandKeys m_ComparerUI = new ComparerUICommandKeys();
		public static ComparerUICommandKeys ComparerUI 
		{
			get { return m_ComparerUI; }
		}

		#endregion 

		#region GxReportEditorCommandKeys
		/// <summary>
		/// Keys owned by the GxReportEditor package, which is separate from the ReportEditor
		/// package above.
		/// </summary>
		public class GxReportEditorCommandKeys
		{
			private CommandKey m_OpenRPT = new CommandKey(UIPackageGuid.GxReportEditor, "OpenRPT");
			/// <summary>
			/// Edits the associated RPT source file
			/// </summary>
			public CommandKey OpenRPT
			{
				get { return m_OpenRPT; }
			}

			private CommandKey m_DocumentOutliner = new CommandKey(UIPackageGuid.GxReportEditor, "DocumentOutliner");
			/// <summary>
			/// Command for editing the RPT document tree
			/// </summary>
			public CommandKey DocumentOutliner
			{
				get { return m_DocumentOutliner; }
			}
		}

		/// <summary>
		/// Single shared instance of the GxReportEditor keys.
		/// </summary>
		private static GxReportEditorCommandKeys m_GxReportEditor = new GxReportEditorCommandKeys();
		public static GxReportEditorCommandKeys GxReportEditor 
		{
			get { return m_GxReportEditor; }
		}

		#endregion 

		#region TeamDevClientUICommandKeys

		/// <summary>
		/// Keys owned by the team development client package: publishing, update, commit, locks,
		/// revisions, versions and conflict handling.
		/// </summary>
		public class TeamDevClientUICommandKeys
		{
			private CommandKey m_PublishKnowledgeBase = new CommandKey(UIPackageGuid.TeamDevClientUI, "PublishKnowledgeBase");
			/// <summary>
			/// PublishKnowledgeBase - Command Key
			/// </summary>
			public CommandKey PublishKnowledgeBase
			{
				get { return m_PublishKnowledgeBase; }
			}
			private CommandKey m_CreateKnowledgeBaseFromGXserver = new CommandKey(UIPackageGuid.TeamDevClientUI, "CreateKnowledgeBaseFromGXserver");
			/// <summary>
			/// CreateKnowledgeBaseFromGXserver - Command Key
			/// </summary>
			public CommandKey CreateKnowledgeBaseFromGXserver
			{
				get { return m_CreateKnowledgeBaseFromGXserver; }
			}
			private CommandKey m_TeamDevelopmentDialog = new CommandKey(UIPackageGuid.TeamDevClientUI, "TeamDevelopmentDialog");
			/// <summary>
			/// TeamDevelopmentDialog - Command Key
			/// </summary>
			public CommandKey TeamDevelopmentDialog
			{
				get { return m_TeamDevelopmentDialog; }
			}
			private CommandKey m_NewVersionFromServer = new CommandKey(UIPackageGuid.TeamDevClientUI, "NewVersionFromServer");
			/// <summary>
			/// NewVersionFromServer - Command Key
			/// </summary>
			public CommandKey NewVersionFromServer
			{
				get { return m_NewVersionFromServer; }
			}
			private CommandKey m_AddToIgnoreOnCommit = new CommandKey(UIPackageGuid.TeamDevClientUI, "AddToIgnoreOnCommit");
			/// <summary>
			/// AddToIgnoreOnCommit - Command Key
			/// </summary>
			public CommandKey AddToIgnoreOnCommit
			{
				get { return m_AddToIgnoreOnCommit; }
			}
			private CommandKey m_RemoveFromIgnoreOnCommit = new CommandKey(UIPackageGuid.TeamDevClientUI, "RemoveFromIgnoreOnCommit");
			/// <summary>
			/// RemoveFromIgnoreOnCommit - Command Key
			/// </summary>
			public CommandKey RemoveFromIgnoreOnCommit
			{
				get { return m_RemoveFromIgnoreOnCommit; }
			}
			private CommandKey m_AddToIgnoreOnUpdate = new CommandKey(UIPackageGuid.TeamDevClientUI, "AddToIgnoreOnUpdate");
			/// <summary>
			/// AddToIgnoreOnUpdate - Command Key
			/// </summary>
			public CommandKey AddToIgnoreOnUpdate
			{
				get { return m_AddToIgnoreOnUpdate; }
			}
			private CommandKey m_RemoveFromIgnoreOnUpdate = new CommandKey(UIPackageGuid.TeamDevClientUI, "RemoveFromIgnoreOnUpdate");
			/// <summary>
			/// RemoveFromIgnoreOnUpdate - Command Key
			/// </summary>
			public CommandKey RemoveFromIgnoreOnUpdate
			{
				get { return m_RemoveFromIgnoreOnUpdate; }
			}
			private CommandKey m_RevertObject = new CommandKey(UIPackageGuid.TeamDevClientUI, "RevertObject");
			/// <summary>
			/// RevertObject - Command Key
			/// </summary>
			public CommandKey RevertObject
			{
				get { return m_RevertObject; }
			}
			private CommandKey m_ExportCommitMessage = new CommandKey(UIPackageGuid.TeamDevClientUI, "ExportCommitMessage");
			/// <summary>
			/// ExportCommitMessage - Command Key
			/// </summary>
			public CommandKey ExportCommitMessage
			{
				get { return m_ExportCommitMessage; }
			}
			private CommandKey m_DisconnectKB = new CommandKey(UIPackageGuid.TeamDevClientUI, "DisconnectKB");
			/// <summary>
			/// DisconnectKB - Command Key
			/// </summary>
			public CommandKey DisconnectKB
			{
				get { return m_DisconnectKB; }
			}
			private CommandKey m_ExploreRemoteKB = new CommandKey(UIPackageGuid.TeamDevClientUI, "ExploreRemoteKB");
			/// <summary>
			/// ExploreRemoteKB - Command Key
			/// </summary>
			public CommandKey ExploreRemoteKB
			{
				get { return m_ExploreRemoteKB; }
			}
    
			private CommandKey m_ImportRemoteChangesToCurrentVersion = new CommandKey(UIPackageGuid.TeamDevClientUI, "ImportRemoteChangesToCurrentVersion");
			/// <summary>
			/// ImportRemoteChangesToCurrentVersion - Command Key
			/// </summary>
			public CommandKey ImportRemoteChangesToCurrentVersion
			{
				get { return m_ImportRemoteChangesToCurrentVersion; }
			}
			private CommandKey m_BringRemoteChangesToCurrentVersion = new CommandKey(UIPackageGuid.TeamDevClientUI, "BringRemoteChangesToCurrentVersion");
			/// <summary>
			/// BringRemoteChangesToCurrentVersion - Command Key
			/// </summary>
			public CommandKey BringRemoteChangesToCurrentVersion
			{
				get { return m_BringRemoteChangesToCurrentVersion; }
			}

			private CommandKey m_RevertCommit = new CommandKey(UIPackageGuid.TeamDevClientUI, "RevertCommit");
			/// <summary>
			/// RevertCommit - Command Key
			/// </summary>
			public CommandKey RevertCommit
			{
				get { return m_RevertCommit; }
			}
			private CommandKey m_RemoveReminder = new CommandKey(UIPackageGuid.TeamDevClientUI, "RemoveReminder");
			/// <summary>
			/// RemoveReminder - Command Key
			/// </summary>
			public CommandKey RemoveReminder
			{
				get { return m_RemoveReminder; }
			}
			private CommandKey m_BringAllChangesUntilRevision = new CommandKey(UIPackageGuid.TeamDevClientUI, "BringAllChangesUntilRevision");
			/// <summary>
			/// BringAllChangesUntilRevision - Command Key
			/// </summary>
			public CommandKey BringAllChangesUntilRevision
			{
				get { return m_BringAllChangesUntilRevision; }
			}
			private CommandKey m_MergeServerObject = new CommandKey(UIPackageGuid.TeamDevClientUI, "MergeServerObject");
			/// <summary>
			/// MergeServerObject - Command Key
			/// </summary>
			public CommandKey MergeServerObject
			{
				get { return m_MergeServerObject; }
			}
    
			private CommandKey m_UpdateFromServer = new CommandKey(UIPackageGuid.TeamDevClientUI, "UpdateFromServer");
			/// <summary>
			/// UpdateFromServer - Command Key
			/// </summary>
			public CommandKey UpdateFromServer
			{
				get { return m_UpdateFromServer; }
			}
    
			private CommandKey m_PreviewFromServer = new CommandKey(UIPackageGuid.TeamDevClientUI, "PreviewFromServer");
			/// <summary>
			/// PreviewFromServer - Command Key
			/// </summary>
			public CommandKey PreviewFromServer
			{
				get { return m_PreviewFromServer; }
			}
    
			private CommandKey m_Commit = new CommandKey(UIPackageGuid.TeamDevClientUI, "Commit");
			/// <summary>
			/// Commit - Command Key
			/// </summary>
			public CommandKey Commit
			{
				get { return m_Commit; }
			}

			private CommandKey m_Lock = new CommandKey(UIPackageGuid.TeamDevClientUI, "Lock");
			/// <summary>
			/// Lock - Command Key
			/// </summary>
			public CommandKey Lock
			{
				get { return m_Lock; }
			}
			private CommandKey m_Unlock = new CommandKey(UIPackageGuid.TeamDevClientUI, "Unlock");
			/// <summary>
			/// Unlock - Command Key
			/// </summary>
			public CommandKey Unlock
			{
				get { return m_Unlock; }
			}
			private CommandKey m_StealLock = new CommandKey(UIPackageGuid.TeamDevClientUI, "StealLock");
			/// <summary>
			/// StealLock - Command Key
			/// </summary>
			public CommandKey StealLock
			{
				get { return m_StealLock; }
			}
			private CommandKey m_ForceEdit = new CommandKey(UIPackageGuid.TeamDevClientUI, "ForceEdit");
			/// <summary>
			/// ForceEdit - Command Key
			/// </summary>
			public CommandKey ForceEdit
			{
				get { return m_ForceEdit; }
			}
    
			private CommandKey m_OpenUpdatedObject = new CommandKey(UIPackageGuid.TeamDevClientUI, "OpenUpdatedObject");
			/// <summary>
			/// OpenUpdatedObject - Command Key
			/// </summary>
			public CommandKey OpenUpdatedObject
			{
				get { return m_OpenUpdatedObject; }
			}

			private CommandKey m_CompareServerObject = new CommandKey(UIPackageGuid.TeamDevClientUI, "CompareServerObject");
			/// <summary>
			/// CompareServerObject - Command Key
			/// </summary>
			public CommandKey CompareServerObject
			{
				get { return m_CompareServerObject; }
			}
			private CommandKey m_CompareServerProperties = new CommandKey(UIPackageGuid.TeamDevClientUI, "CompareServerProperties");
			/// <summary>
			/// CompareServerProperties - Command Key
			/// </summary>
			public CommandKey CompareServerProperties
			{
				get { return m_CompareServerProperties; }
			}
			private CommandKey m_CompareCommitObjectWithOriginalRevision = new CommandKey(UIPackageGuid.TeamDevClientUI, "CompareCommitObjectWithOriginalRevision");
			/// <summary>
			/// CompareCommitObjectWithOriginalRevision - Command Key
			/// </summary>
			public CommandKey CompareCommitObjectWithOriginalRevision
			{
				get { return m_CompareCommitObjectWithOriginalRevision; }
			}

			private CommandKey m_CompareWithPreviousRevision = new CommandKey(UIPackageGuid.TeamDevClientUI, "CompareWithPreviousRevision");
			/// <summary>
			/// CompareWithPreviousRevision - Command Key
			/// </summary>
			public CommandKey CompareWithPreviousRevision
			{
				get { return m_CompareWithPreviousRevision; }
			}
    
			private CommandKey m_ObjectRevisions = new CommandKey(UIPackageGuid.TeamDevClientUI, "ObjectRevisions");
			/// <summary>
			/// ObjectRevisions - Command Key
			/// </summary>
			public CommandKey ObjectRevisions
			{
				get { return m_ObjectRevisions; }
			}

			/// <summary>
			/// Same name as ComparerUI.CompareWithCurrentRevision but under the TeamDevClientUI
			/// package, so it is a different key.
			/// </summary>
			private CommandKey m_CompareWithCurrentRevision = new CommandKey(UIPackageGuid.TeamDevClientUI, "CompareWithCurrentRevision");
			/// <summary>
			/// CompareWithCurrentRevision - Command Key
			/// </summary>
			public CommandKey CompareWithCurrentRevision
			{
				get { return m_CompareWithCurrentRevision; }
			}
    
			private CommandKey m_ShowCommitChanges = new CommandKey(UIPackageGuid.TeamDevClientUI, "ShowCommitChanges");
			/// <summary>
			/// ShowCommitChanges - Command Key
			/// </summary>
			public CommandKey ShowCommitChanges
			{
				get { return m_ShowCommitChanges; }
			}
    
			private CommandKey m_PreviewMergeChanges = new CommandKey(UIPackageGuid.TeamDevClientUI, "PreviewMergeChanges");
			/// <summary>
			/// PreviewMergeChanges - Command Key
			/// </summary>
			public CommandKey PreviewMergeChanges
			{
				get { return m_PreviewMergeChanges; }
			}
    
			private CommandKey m_ShowDifferencesBetweenCommits = new CommandKey(UIPackageGuid.TeamDevClientUI, "ShowDifferencesBetweenCommits");
			/// <summary>
			/// ShowDifferencesBetweenCommits - Command Key
			/// </summary>
			public CommandKey ShowDifferencesBetweenCommits
			{
				get { return m_ShowDifferencesBetweenCommits; }
			}
    
			private CommandKey m_OpenCurrentVersion = new CommandKey(UIPackageGuid.TeamDevClientUI, "OpenCurrentVersion");
			/// <summary>
			/// OpenCurrentVersion - Command Key
			/// </summary>
			public CommandKey OpenCurrentVersion
			{
				get { return m_OpenCurrentVersion; }
			}
    
			private CommandKey m_MergeAllChanges = new CommandKey(UIPackageGuid.TeamDevClientUI, "MergeAllChanges");
			/// <summary>
			/// MergeAllChanges - Command Key
			/// </summary>
			public CommandKey MergeAllChanges
			{
				get { return m_MergeAllChanges; }
			}

			private CommandKey m_NewVersion = new CommandKey(UIPackageGuid.TeamDevClientUI, "NewVersion");
			/// <summary>
			/// NewVersion - Command Key
			/// </summary>
			public CommandKey NewVersion
			{
				get { return m_NewVersion; }
			}
			/// <summary>
			/// The key name is "Freeze" here. It is distinct from GenexusUI.FreezeModel, whose name
			/// is "FreezeModel".
			/// </summary>
			private CommandKey m_Freeze = new CommandKey(UIPackageGuid.TeamDevClientUI, "Freeze");
			/// <summary>
			/// Freeze - Command Key
			/// </summary>
			public CommandKey Freeze
			{
				get { return m_Freeze; }
			}
			private CommandKey m_DeleteVersion = new CommandKey(UIPackageGuid.TeamDevClientUI, "DeleteVersion");
			/// <summary>
			/// DeleteVersion - Command Key
			/// </summary>
			public CommandKey DeleteVersion
			{
				get { return m_DeleteVersion; }
			}

			private CommandKey m_EditServerCfg = new CommandKey(UIPackageGuid.TeamDevClientUI, "EditServerCfg");
			/// <summary>
			/// EditServerCfg - Command Key
			/// </summary>
			public CommandKey EditServerCfg
			{
				get { return m_EditServerCfg; }
			}
			private CommandKey m_RemoveServerCfg = new CommandKey(UIPackageGuid.TeamDevClientUI, "RemoveServerCfg");
			/// <summary>
			/// RemoveServerCfg - Command Key
			/// </summary>
			public CommandKey RemoveServerCfg
			{
				get { return m_RemoveServerCfg; }
			}
			private CommandKey m_MarkAsResolved = new CommandKey(UIPackageGuid.TeamDevClientUI, "MarkAsResolved");
			/// <summary>
			/// MarkAsResolved - Command Key
			/// </summary>
			public CommandKey MarkAsResolved
			{
				get { return m_MarkAsResolved; }
			}
			private CommandKey m_ChangesBeforeConflict = new CommandKey(UIPackageGuid.TeamDevClientUI, "ChangesBeforeConflict");
			/// <summary>
			/// ChangesBeforeConflict - Command Key
			/// </summary>
			public CommandKey ChangesBeforeConflict
			{
				get { return m_ChangesBeforeConflict; }
			}
			private CommandKey m_ChangesAfterConflict = new CommandKey(UIPackageGuid.TeamDevClientUI, "ChangesAfterConflict");
			/// <summary>
			/// ChangesAfterConflict - Command Key
			/// </summary>
			public CommandKey ChangesAfterConflict
			{
				get { return m_ChangesAfterConflict; }
			}

			private CommandKey m_ChangesBeforeAfterUpdate = new CommandKey(UIPackageGuid.TeamDevClientUI, "ChangesBeforeAfterUpdate");
			/// <summary>
			/// ChangesBeforeAfterUpdate - Command Key
			/// </summary>
			public CommandKey ChangesBeforeAfterUpdate
			{
				get { return m_ChangesBeforeAfterUpdate; }
			}

			private CommandKey m_GetExportFilefromCommit = new CommandKey(UIPackageGuid.TeamDevClientUI, "GetExportFilefromCommit");
			/// <summary>
			/// GetExportFilefromCommit - Command Key
			/// </summary>
			public CommandKey GetExportFilefromCommit
			{
				get { return m_GetExportFilefromCommit; }
			}
		}

		/// <summary>
		/// Single shared instance of the team development keys. It is the last static field
		/// initialized in CommandKeys.
		/// </summary>
		private static TeamDevClientUICommandKeys m_TeamDevClientUI = new TeamDevClientUICommandKeys();
		public static TeamDevClientUICommandKeys TeamDevClientUI 
		{
			get { return m_TeamDevClientUI; }
		}

		#endregion 
	}
}
