/*
 * Turns method calls into dispatched commands. A caller writes, for instance,
 * Commands.Core.Save(); the Core property returns the shared CoreCommands instance, and Save
 * builds an empty CommandData and passes it with CommandKeys.Core.Save to
 * UIServices.CommandDispatcher.Dispatch. The static class holds one instance of each of the
 * thirteen nested command classes, created by static field initializers, and exposes them through
 * read-only properties. Each nested class sends keys only from the CommandKeys member of the same
 * name, and each method dispatches exactly one command and returns nothing. The instances keep no
 * state, so the methods need no call order among themselves.
 */
using System;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;


namespace Jalnora.Architecture.UI.Framework.Commands
{
	/// <summary>
	/// Being static, this class cannot be instantiated or subclassed. It serves only as a fixed
	/// entry point, so callers reach every command group through its properties and never build a
	/// holder object of their own.
	/// </summary>
	public static class Commands
	{	static CoreCommands m_Core               = new CoreCommands();
/// <summary>
/// Static fields are private by default, and only their initializers assign them, so each property
/// below returns the same instance for the life of the type. None of the nested classes has fields,
/// so that shared instance carries nothing from one caller's call to the next.
/// </summary>
static WikiCommands m_Wiki               = new WikiCommands();
		static GenexusUICommands m_GenexusUI     = new GenexusUICommands();
		static WebEditorCommands m_WebEditor     = new WebEditorCommands();
		static WinFormEditorCommands m_WinFormEditor = new WinFormEditorCommands();
		static StructEditorCommands m_StructEditor = new StructEditorCommands();
		static TransactionEditorCommands m_TransactionEditor = new TransactionEditorCommands();
		static TextEditorCommands m_TextEditor   = new TextEditorCommands();
		static PatternsCommands m_Patterns       = new PatternsCommands();
		static ReportEditorCommands m_ReportEditor = new ReportEditorCommands();
		static ComparerUICommands m_ComparerUI   = new ComparerUICommands();
		static GxReportEditorCommands m_GxReportEditor = new GxReportEditorCommands();
		static TeamDevClientUICommands m_TeamDevClientUI = new TeamDevClientUICommands();

		/// <summary>
		/// The properties have getters only, so no caller can replace a group instance. A caller
		/// may keep the returned reference, because it stays the one the property hands out.
		/// </summary>
		public static CoreCommands Core                         { get { return m_Core; } }
		public static WikiCommands Wiki                         { get { return m_Wiki; } }
		public static GenexusUICommands GenexusUI               { get { return m_GenexusUI; } }
		public static WebEditorCommands WebEditor               { get { return m_WebEditor; } }
		public static WinFormEditorCommands WinFormEditor       { get { return m_WinFormEditor; } }
		public static StructEditorCommands StructEditor         { get { return m_StructEditor; } }
		public static TransactionEditorCommands TransactionEditor { get { return m_TransactionEditor; } }
		public static TextEditorCommands TextEditor             { get { return m_TextEditor; } }
		public static PatternsCommands Patterns                 { get { return m_Patterns; } }
		public static ReportEditorCommands ReportEditor         { get { return m_ReportEditor; } }
		public static ComparerUICommands ComparerUI             { get { return m_ComparerUI; } }
		public static GxReportEditorCommands GxReportEditor     { get { return m_GxReportEditor; } }
		public static TeamDevClientUICommands TeamDevClientUI   { get { return m_TeamDevClientUI; } }
		
		/// <summary>
		/// The nested classes are public and have implicit public parameterless constructors, so
		/// other code can create its own CoreCommands. Because the class is stateless, such a copy
		/// sends exactly the same commands as Commands.Core. Most of its methods send an empty
		/// CommandData. The few that take arguments wrap them in CommandData unchanged, with no
		/// validation here.
		/// </summary>
		public class CoreCommands
	    {
	        /// <summary>
	        /// UIServices.CommandDispatcher is read on every call rather than cached, so if that
	        /// property later returns a different dispatcher, later calls go to it. Any exception
	        /// from Dispatch or from reading the key reaches the caller, because nothing here
	        /// catches it.
	        /// </summary>
	        public void EditConnection()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.EditConnection, new CommandData()); }
            public void NewKnowledgeBase()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.NewKnowledgeBase, new CommandData()); }
            public void NewModel()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.NewModel, new CommandData()); }
            public void OpenScript()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.OpenScript, new CommandData()); }
		    /// <summary>
		    /// The descriptor goes into CommandData as given. A null type is not checked here, so
		    /// it reaches the dispatcher unchanged, and whatever handles NewObject decides what it
		    /// means.
		    /// </summary>
		    public void NewObject(KBObjectDescriptor type) { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.NewObject, new CommandData(type)); }
            public void NewModule()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.NewModule, new CommandData()); }
            public void NewFolder()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.NewFolder, new CommandData()); }
            public void ConvertToModule()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ConvertToModule, new CommandData()); }
            public void ConvertToFolder()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ConvertToFolder, new CommandData()); }
            public void NewCategory()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.NewCategory, new CommandData()); }
            /// <summary>
            /// UndoCloseDocument has its own key, separate from Undo further down. A handler bound
            /// to one of them never sees calls to the other.
            /// </summary>
            public void UndoCloseDocument()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.UndoCloseDocument, new CommandData()); }
            /// <summary>
            /// The uri string is neither parsed nor checked before it is wrapped. An empty string,
            /// a relative path or null is sent exactly as the caller passed it.
            /// </summary>
            public void OpenKnowledgeBase(string uri)    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.OpenKnowledgeBase, new CommandData(uri)); }
            public void OpenObject()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.OpenObject, new CommandData()); }
            public void ViewHistory()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ViewHistory, new CommandData()); }
            public void ViewObjects()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ViewObjects, new CommandData()); }
			public void ViewKBInformation()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ViewKBInformation, new CommandData()); }
            /// <summary>
            /// OpenSelectedObject sends no argument, so the object it targets is whatever the
            /// handler takes as the current selection. OpenSelectedObjectPart below adds a part
            /// type Guid to the same kind of request.
            /// </summary>
            public void OpenSelectedObject()             { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.OpenSelectedObject, new CommandData()); }
            public void References()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.References, new CommandData()); }
            public void SaveAs()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SaveAs, new CommandData()); }
            /// <summary>
            /// The Guid is wrapped as given. Guid.Empty is not rejected here, and what it selects
            /// is left to the handler of OpenSelectedObjectPart.
            /// </summary>
            public void OpenSelectedObjectPart(Guid partType) { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.OpenSelectedObjectPart, new CommandData(partType)); }
            public void Options()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Options, new CommandData()); }
            public void ExploreTargetEnvironmentDirectory() { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ExploreTargetEnvironmentDirectory, new CommandData()); }
            public void ExploreKnowledgeBaseDirectory()  { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ExploreKnowledgeBaseDirectory, new CommandData()); }
            /// <summary>
            /// CloseKB, Close and Exit each send a different key. A caller that wants the whole
            /// application to end must use Exit; the other two are separate commands.
            /// </summary>
            public void CloseKB()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.CloseKB, new CommandData()); }
            /// <summary>
            /// Save, SaveAll, SaveAs and SaveToFile are four distinct keys and none carries a file
            /// name. A handler that needs a path has to obtain it itself, because the call gives it
            /// none.
            /// </summary>
            public void Save()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Save, new CommandData()); }
            public void SaveAll()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SaveAll, new CommandData()); }
            public void Properties()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Properties, new CommandData()); }
            public void Close()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Close, new CommandData()); }
            public void Exit()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Exit, new CommandData()); }
            /// <summary>
            /// No undo history is kept in this class. Calling Redo twice sends two identical Redo
            /// commands, and nothing here counts or limits them.
            /// </summary>
            public void Undo()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Undo, new CommandData()); }
            public void Redo()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Redo, new CommandData()); }
            /// <summary>
            /// Cut, Copy, Paste and Delete do not touch the clipboard or any selection themselves.
            /// Each one only dispatches its Core key with empty data.
            /// </summary>
            public void Cut()                            { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Cut, new CommandData()); }
            public void Copy()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Copy, new CommandData()); }
            public void Paste()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Paste, new CommandData()); }
            public void Delete()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Delete, new CommandData()); }
            public void SelectAll()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SelectAll, new CommandData()); }
            public void SaveToFile()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SaveToFile, new CommandData()); }
            public void Rename()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Rename, new CommandData()); }
            /// <summary>
            /// None of the find methods carries search text, unlike SearchContents below. FindNext
            /// and FindNextSelection, and the two Previous methods, are four separate keys.
            /// </summary>
            public void Find()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Find, new CommandData()); }
            public void FindNext()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FindNext, new CommandData()); }
            public void FindPrevious()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FindPrevious, new CommandData()); }
            public void FindNextSelection()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FindNextSelection, new CommandData()); }
            public void FindPreviousSelection()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FindPreviousSelection, new CommandData()); }
            public void Replace()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Replace, new CommandData()); }
            /// <summary>
            /// GoToLine sends no line number; the key alone is dispatched. Indent and Unindent
            /// likewise carry no amount.
            /// </summary>
            public void GoToLine()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.GoToLine, new CommandData()); }
            public void Indent()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Indent, new CommandData()); }
            public void Unindent()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Unindent, new CommandData()); }
            public void CreateDefault()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.CreateDefault, new CommandData()); }
            public void CreateDefaultAll()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.CreateDefaultAll, new CommandData()); }
            /// <summary>
            /// StatusBar, WindowSplit and TabbedDocuments pass no on/off value, so repeated calls
            /// send identical commands. Any toggling is up to whatever handles the key.
            /// </summary>
            public void StatusBar()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.StatusBar, new CommandData()); }
            public void WindowSplit()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.WindowSplit, new CommandData()); }
            public void TabbedDocuments()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.TabbedDocuments, new CommandData()); }
            /// <summary>
            /// WindowCloseAllButThis names no window, so "this" is whatever the handler takes as
            /// the current one.
            /// </summary>
            public void WindowCloseAll()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.WindowCloseAll, new CommandData()); }
            public void WindowCloseAllButThis()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.WindowCloseAllButThis, new CommandData()); }
            public void AboutApplication()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.AboutApplication, new CommandData()); }
            public void Contents()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Contents, new CommandData()); }
            public void EditContents()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.EditContents, new CommandData()); }
            /// <summary>
            /// SearchContents is the only help-related method with an argument. The text is wrapped
            /// unchanged, and an empty string is sent as is.
            /// </summary>
            public void SearchContents(string text)      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SearchContents, new CommandData(text)); }
            /// <summary>
            /// Bold, Italic and Underline carry no flag. The font methods further down are the ones
            /// that carry a value.
            /// </summary>
            public void Bold()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Bold, new CommandData()); }
            public void Italic()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Italic, new CommandData()); }
            public void Underline()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Underline, new CommandData()); }
            /// <summary>
            /// These text alignment keys are separate from ControlsAlignLeft, ControlsAlignCenter
            /// and ControlsAlignRight further down. Calling the wrong family sends a key its
            /// intended handler does not receive.
            /// </summary>
            public void AlignLeft()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.AlignLeft, new CommandData()); }
            public void AlignCenter()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.AlignCenter, new CommandData()); }
            public void AlignRight()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.AlignRight, new CommandData()); }
            public void PageSetup()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.PageSetup, new CommandData()); }
            public void Print()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Print, new CommandData()); }
            public void PrintPreview()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.PrintPreview, new CommandData()); }
			/// <summary>
			/// The four wrd methods use their names as they stand and dispatch the Core keys of
			/// identical names, with empty data like their neighbours.
			/// </summary>
			public void wrdModelTreeTitle()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.wrdModelTreeTitle, new CommandData()); }
			public void wrdListObjectTitle()             { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.wrdListObjectTitle, new CommandData()); }
			public void wrdPropertyInspectorTitle()      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.wrdPropertyInspectorTitle, new CommandData()); }
			public void wrdToolboxTitle()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.wrdToolboxTitle, new CommandData()); }
			public void OpenFile()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.OpenFile, new CommandData()); }
			public void ExtensionManager()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ExtensionManager, new CommandData()); }
			public void VersionManager()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.VersionManager, new CommandData()); }
				/// <summary>
				/// The font name is wrapped as given, with no check that such a font exists. Null
				/// and empty strings reach the handler unchanged.
				/// </summary>
				public void FontName(string name)              { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FontName, new CommandData(name)); }
			/// <summary>
			/// The parameter name says points, but the value is not converted or range-checked.
			/// FontSize(12) sends CommandData(12) under the FontSize key, and FontSize(0) or a
			/// negative number is sent just the same.
			/// </summary>
			public void FontSize(int sizeInPoints)         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FontSize, new CommandData(sizeInPoints)); }
			/// <summary>
			/// FontColor and BackColor wrap the Color as given. Color.Empty is not treated
			/// specially here.
			/// </summary>
			public void FontColor(Color color)             { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FontColor, new CommandData(color)); }
			public void BackColor(Color color)             { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.BackColor, new CommandData(color)); }
	        public void LocateInFolderView()             { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.LocateInFolderView, new CommandData()); }
	        public void FullScreen()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FullScreen, new CommandData()); }
	        public void SendToNavigator()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SendToNavigator, new CommandData()); }
	        /// <summary>
	        /// FocusToolWindow is the only Core method taking an identifier. The Guid is wrapped
	        /// unchanged, so an unknown or empty id is sent anyway.
	        /// </summary>
	        public void FocusToolWindow(Guid toolWindowId) { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.FocusToolWindow, new CommandData(toolWindowId)); }
	        /// <summary>
	        /// ZoomOut and ZoomIn carry no step size. The size of each step is decided by whatever
	        /// handles these keys.
	        /// </summary>
	        public void ZoomOut()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ZoomOut, new CommandData()); }
	        public void ZoomIn()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ZoomIn, new CommandData()); }
	        /// <summary>
	        /// Zoom50 through Zoom800 are seven fixed levels, each with its own key and empty data.
	        /// Calling Zoom150 sends the Zoom150 key and no number at all.
	        /// </summary>
	        public void Zoom50()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Zoom50, new CommandData()); }
	        public void Zoom100()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Zoom100, new CommandData()); }
	        public void Zoom150()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Zoom150, new CommandData()); }
	        public void Zoom200()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Zoom200, new CommandData()); }
	        public void Zoom300()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Zoom300, new CommandData()); }
	        public void Zoom400()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Zoom400, new CommandData()); }
	        public void Zoom800()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.Zoom800, new CommandData()); }
			/// <summary>
			/// ZoomFactor is the one zoom method that sends a number. ZoomFactor(125) sends the
			/// ZoomFactor key with CommandData(125), a value no fixed-level method offers. Nothing
			/// here clamps it, so 0 or 10000 is passed on.
			/// </summary>
			public void ZoomFactor(int zoomFactor)       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ZoomFactor, new CommandData(zoomFactor)); }
	        public void ShowGrid()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ShowGrid, new CommandData()); }
	        /// <summary>
	        /// BringToFront and SendToBack are Core keys. The Patterns group has WWD_BringToFront
	        /// and WWD_SendToBack under separate keys.
	        /// </summary>
	        public void BringToFront()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.BringToFront, new CommandData()); }
	        public void SendToBack()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SendToBack, new CommandData()); }
	        /// <summary>
	        /// These six alignment methods, and the centring, sizing and spacing methods below,
	        /// pass no list of controls. What they act on is decided by whatever handles the keys.
	        /// </summary>
	        public void ControlsAlignLeft()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ControlsAlignLeft, new CommandData()); }
	        public void ControlsAlignCenter()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ControlsAlignCenter, new CommandData()); }
	        public void ControlsAlignRight()             { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ControlsAlignRight, new CommandData()); }
	        public void ControlsAlignTop()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ControlsAlignTop, new CommandData()); }
	        public void ControlsAlignMiddle()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ControlsAlignMiddle, new CommandData()); }
	        public void ControlsAlignBottom()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.ControlsAlignBottom, new CommandData()); }
	        public void HorizontalCenter()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.HorizontalCenter, new CommandData()); }
	        public void VerticalCenter()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.VerticalCenter, new CommandData()); }
	        public void AlignToGrid()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.AlignToGrid, new CommandData()); }
	        /// <summary>
	        /// SameWidth, SameHeight and SameSize are separate keys, and no reference control is
	        /// passed with any of them.
	        /// </summary>
	        public void SameWidth()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SameWidth, new CommandData()); }
	        public void SameHeight()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SameHeight, new CommandData()); }
	        public void SameSize()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SameSize, new CommandData()); }
	        public void SizeToGrid()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SizeToGrid, new CommandData()); }
	        /// <summary>
	        /// Each axis has four spacing commands: make equal, increase, decrease and remove.
	        /// Increase and decrease carry no amount.
	        /// </summary>
	        public void HorizontalMakeEqualSpace()       { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.HorizontalMakeEqualSpace, new CommandData()); }
	        public void HorizontalIncreaseSpace()        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.HorizontalIncreaseSpace, new CommandData()); }
	        public void HorizontalDecreaseSpace()        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.HorizontalDecreaseSpace, new CommandData()); }
	        public void HorizontalRemoveSpace()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.HorizontalRemoveSpace, new CommandData()); }
	        public void VerticalMakeEqualSpace()         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.VerticalMakeEqualSpace, new CommandData()); }
	        public void VerticalIncreaseSpace()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.VerticalIncreaseSpace, new CommandData()); }
	        public void VerticalDecreaseSpace()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.VerticalDecreaseSpace, new CommandData()); }
	        public void VerticalRemoveSpace()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.VerticalRemoveSpace, new CommandData()); }
	        /// <summary>
	        /// SetAsActive uses a Core key. GenexusUICommands.SetActive, despite the similar name,
	        /// dispatches under a different key group.
	        /// </summary>
	        public void SetAsActive()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.SetAsActive, new CommandData()); }

            /// <summary>
            /// OpenPath is the only Core method with two arguments. They go into CommandData in the
            /// order path, then arguments, so swapping them here would change what the command
            /// carries in each position. Null in either one is not checked.
            /// </summary>
            public void OpenPath(string path, string arguments) { UIServices.CommandDispatcher.Dispatch(CommandKeys.Core.OpenPath, new CommandData(path, arguments)); }

        }

        /// <summary>
        /// Every wiki method sends an empty CommandData under a CommandKeys.Wiki key, so the page,
        /// file or version involved is never named by the call itself.
        /// </summary>
        public class WikiCommands
		{
			/// <summary>
			/// Back and Forward carry no target or step count. One call sends one command.
			/// </summary>
			public void Back()						    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.Back, new CommandData()); }
			public void Forward()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.Forward, new CommandData()); }
			public void Browse()							{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.Browse, new CommandData()); }
			public void EditWikiPage()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.EditWikiPage, new CommandData()); }
			/// <summary>
			/// Wiki History is separate from Core ViewHistory. Both dispatch with empty data but
			/// under different key groups.
			/// </summary>
			public void History(){ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.History, new CommandData()); }
			public void Backlinks()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.Backlinks, new CommandData()); }
			/// <summary>
			/// AddFile, ChangeFile, AddImage and ChangeImage take no path or image. Any choice of
			/// file is left to the handler.
			/// </summary>
			public void AddFile()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.AddFile, new CommandData()); }
			public void ChangeFile()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.ChangeFile, new CommandData()); }
			public void AddImage()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.AddImage, new CommandData()); }
			public void ChangeImage()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.ChangeImage, new CommandData()); }
			/// <summary>
			/// GotoDocPage and GotoPage are different keys, and neither passes a page name.
			/// </summary>
			public void GotoDocPage()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.GotoDocPage, new CommandData()); }
			public void OpenInNewTab()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.OpenInNewTab, new CommandData()); }
			public void OpenObjectFromWiki()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.OpenObjectFromWiki, new CommandData()); }
			public void BlobSaveAs()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.BlobSaveAs, new CommandData()); }
			public void GotoPage()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.GotoPage, new CommandData()); }
			public void ViewVersion()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.ViewVersion, new CommandData()); }
			/// <summary>
			/// Diff here is a wiki key, separate from the comparison commands in
			/// ComparerUICommands.
			/// </summary>
			public void Diff()							{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.Diff, new CommandData()); }
			public void Synchronization()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Wiki.Synchronization, new CommandData()); }
		}		

		/// <summary>
		/// The members here range over build, run, database, model versions, environments,
		/// deployment and view options. Only NewDataStore, ChangeDataStore, NewGenerator,
		/// ChangeGenerator, Inspect, TargetEnvironment and InsertToolboxItem send data. The rest
		/// send empty CommandData under CommandKeys.GenexusUI keys.
		/// </summary>
		public class GenexusUICommands
	    {
            /// <summary>
            /// NewModelWizard is separate from Core NewModel. The two keys belong to different
            /// groups, so their handlers are matched independently.
            /// </summary>
            public void NewModelWizard()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.NewModelWizard, new CommandData()); }
            /// <summary>
            /// Build and rebuild come in all, main object, selected object and selected-object-only
            /// variants, spread over this class. Each variant has its own key.
            /// </summary>
            public void BuildAll()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.BuildAll, new CommandData()); }
            public void BuildMainObject()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.BuildMainObject, new CommandData()); }
            /// <summary>
            /// Cancel names no operation. It dispatches the key alone.
            /// </summary>
            public void Cancel()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Cancel, new CommandData()); }
            public void RebuildAll()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RebuildAll, new CommandData()); }
            public void RebuildMainObject()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RebuildMainObject, new CommandData()); }
            public void CreateDatabase()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.CreateDatabase, new CommandData()); }
            public void ImpactDatabase()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ImpactDatabase, new CommandData()); }
            public void Generate()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Generate, new CommandData()); }
            public void Touch()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Touch, new CommandData()); }
		    /// <summary>
		    /// ViewOneLastNavigation and ViewLastNavigation, a few lines apart, are distinct keys.
		    /// </summary>
		    public void ViewOneLastNavigation()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ViewOneLastNavigation, new CommandData()); }
		    public void ViewNavigation()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ViewNavigation, new CommandData()); }
		    public void SetAsStartup()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SetAsStartup, new CommandData()); }
		    public void ViewLastImpact()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ViewLastImpact, new CommandData()); }
		    public void ViewLastNavigation()             { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ViewLastNavigation, new CommandData()); }
            public void ViewListDatabase()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ViewListDatabase, new CommandData()); }
            public void ShowQRCodes()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowQRCodes, new CommandData()); }
            public void ListTable()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ListTable, new CommandData()); }
            /// <summary>
            /// The five run methods differ only in key: selected or main object, with or without
            /// build, and selected-only. No object reference is passed to any of them.
            /// </summary>
            public void RunSelectedObject()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RunSelectedObject, new CommandData()); }
            public void RunWithoutBuildSelectedObject()  { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RunWithoutBuildSelectedObject, new CommandData()); }
            public void RunSelectedObjectOnly()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RunSelectedObjectOnly, new CommandData()); }
            public void RunMainObject()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RunMainObject, new CommandData()); }
            public void RunWithoutBuildMainObject()      { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RunWithoutBuildMainObject, new CommandData()); }
            public void BuildSelectedObject()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.BuildSelectedObject, new CommandData()); }
            public void RebuildSelectedObject()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RebuildSelectedObject, new CommandData()); }
            public void BuildSelectedObjectOnly()        { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.BuildSelectedObjectOnly, new CommandData()); }
            /// <summary>
            /// SDImpactSelectedObject keeps its name as it stands and, like the other
            /// selected-object methods, passes no object.
            /// </summary>
            public void SDImpactSelectedObject()         { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SDImpactSelectedObject, new CommandData()); }
            /// <summary>
            /// ExecuteReorganization and IgnoreDbReorganization further down are opposing keys.
            /// Neither carries a flag, so the difference lies only in which key is sent.
            /// </summary>
            public void ExecuteReorganization()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ExecuteReorganization, new CommandData()); }
            public void Compile()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Compile, new CommandData()); }
            public void Execute()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Execute, new CommandData()); }
            public void CopyModel()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.CopyModel, new CommandData()); }
            public void SetCurrentModel()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SetCurrentModel, new CommandData()); }
            public void ClearOutput()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ClearOutput, new CommandData()); }
			/// <summary>
			/// Export, ExportObject and Import pass no file names or object lists.
			/// </summary>
			public void Export()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Export, new CommandData()); }
            public void ExportObject()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ExportObject, new CommandData()); }
			public void Import()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Import, new CommandData()); }
			public void ViewLastImportLog()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ViewLastImportLog, new CommandData()); }
            /// <summary>
            /// ShowBorders, ShowDetails and ShowHotTrack carry no on/off value, so repeated calls
            /// send identical commands.
            /// </summary>
            public void ShowBorders()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowBorders, new CommandData()); }
            public void ShowDetails()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowDetails, new CommandData()); }
            public void ShowHotTrack()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowHotTrack, new CommandData()); }
            public void ViewDifference()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ViewDifference, new CommandData()); }
            /// <summary>
            /// NewTheme and NewThemeForSD are distinct keys. NewImage, like them, names nothing in
            /// its data.
            /// </summary>
            public void NewTheme()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.NewTheme, new CommandData()); }
            public void NewThemeForSD()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.NewThemeForSD, new CommandData()); }
            public void NewImage()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.NewImage, new CommandData()); }
            public void RssFeed()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RssFeed, new CommandData()); }
            
            /// <summary>
            /// The eight Select methods each dispatch their own key with empty data. None returns
            /// the selection, because every method here is void.
            /// </summary>
            public void SelectObjects()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SelectObjects, new CommandData()); }
            public void SelectAttributes()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SelectAttributes, new CommandData()); }
            public void SelectDomains()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SelectDomains, new CommandData()); }
            public void SelectVariables()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SelectVariables, new CommandData()); }
            public void SelectFunctions()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SelectFunctions, new CommandData()); }
            public void SelectEvents()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SelectEvents, new CommandData()); }
            public void SelectRules()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SelectRules, new CommandData()); }
            public void SelectCommands()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SelectCommands, new CommandData()); }
            /// <summary>
            /// The toolbox item is the parameter, with its capitalised name as it stands. It is
            /// wrapped unchanged, and null is not checked here.
            /// </summary>
            public void InsertToolboxItem(IToolboxItem ToolboxItem) { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.InsertToolboxItem, new CommandData(ToolboxItem)); }

            /// <summary>
            /// Versions, FreezeModel, BranchModel, ImpactModel, Revert and RenameKBVersion name no
            /// version. TeamDevClientUICommands has its own Freeze and version keys, separate from
            /// these.
            /// </summary>
            public void Versions()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Versions, new CommandData()); }
            public void FreezeModel()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.FreezeModel, new CommandData()); }
            public void BranchModel()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.BranchModel, new CommandData()); }
            public void ImpactModel()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ImpactModel, new CommandData()); }
            /// <summary>
            /// SetActive is distinct from Core SetAsActive. It is easy to call the wrong one by
            /// name.
            /// </summary>
            public void SetActive()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SetActive, new CommandData()); }
            public void Revert()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Revert, new CommandData()); }
            public void RenameKBVersion()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RenameKBVersion, new CommandData()); }

            /// <summary>
            /// SetAsTarget, NewEnvironment and SetAsReorg pass no environment. TargetEnvironment
            /// below is the variant that names one.
            /// </summary>
            public void SetAsTarget()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SetAsTarget, new CommandData()); }
            public void NewEnvironment()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.NewEnvironment, new CommandData()); }
            public void SetAsReorg()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SetAsReorg, new CommandData()); }

			/// <summary>
			/// Three arguments go into CommandData in the order dbms, model, name. The int is not
			/// range-checked, and model or name may be null, so any such value reaches the handler
			/// unchanged.
			/// </summary>
			public void NewDataStore(int dbms, KBModel model, string name) { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.NewDataStore, new CommandData(dbms, model, name)); }
		    /// <summary>
		    /// ChangeDataStore sends only the int, with no model or name, unlike NewDataStore
		    /// above.
		    /// </summary>
		    public void ChangeDataStore(int dbms)                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ChangeDataStore, new CommandData(dbms)); }

		    /// <summary>
		    /// NewGenerator sends generator and then model, in that order. ChangeGenerator on the
		    /// next line sends the int alone.
		    /// </summary>
		    public void NewGenerator(int generator, KBModel model)      { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.NewGenerator, new CommandData(generator, model)); }
		    public void ChangeGenerator(int generator)                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ChangeGenerator, new CommandData(generator)); }
            /// <summary>
            /// The inspector string is wrapped as given and not checked against any list here.
            /// </summary>
            public void Inspect(string inspector)                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.Inspect, new CommandData(inspector)); }

            /// <summary>
            /// TargetEnvironment sends the target name. The empty string and null are passed on
            /// unchanged.
            /// </summary>
            public void TargetEnvironment(string targetName)             { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.TargetEnvironment, new CommandData(targetName)); }
            public void GeneratedApplicationHelp()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.GeneratedApplicationHelp, new CommandData()); }
            /// <summary>
            /// The Java-, CSharp- and Deploy-prefixed methods that follow each have their own key
            /// and pass no settings. Any options must come from the handler, because the call
            /// carries none.
            /// </summary>
            public void JavaDeploymentWizard()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.JavaDeploymentWizard, new CommandData()); }
            public void JavaExportReorganization()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.JavaExportReorganization, new CommandData()); }
            public void JavaDeployToAmazon()                             { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.JavaDeployToAmazon, new CommandData()); }
            public void JavaCreateAS400StoredProcedures()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.JavaCreateAS400StoredProcedures, new CommandData()); }
            public void CSharpCreateAS400StoredProcedures()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.CSharpCreateAS400StoredProcedures, new CommandData()); }
            public void JavaRebuildRedundancy()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.JavaRebuildRedundancy, new CommandData()); }
            public void JavaRunApplicationServer()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.JavaRunApplicationServer, new CommandData()); }
            /// <summary>
            /// ShowStartPage and ShowMyGX dispatch with empty data, like the five Show methods
            /// after them.
            /// </summary>
            public void ShowStartPage()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowStartPage, new CommandData()); }
            public void ShowMyGX()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowMyGX, new CommandData()); }

            /// <summary>
            /// ShowAttributes, ShowDomains, ShowTables, ShowThemes and ShowImages are five separate
            /// keys with empty data.
            /// </summary>
            public void ShowAttributes()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowAttributes, new CommandData()); }
            public void ShowDomains()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowDomains, new CommandData()); }
            public void ShowTables()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowTables, new CommandData()); }
            public void ShowThemes()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowThemes, new CommandData()); }
            public void ShowImages()                          { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ShowImages, new CommandData()); }

            
            public void IgnoreDbReorganization()         { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.IgnoreDbReorganization, new CommandData()); }
            /// <summary>
            /// ApplyDefaultWinForm and ApplyDefaultWebForm are separate from Core CreateDefault and
            /// CreateDefaultAll.
            /// </summary>
            public void ApplyDefaultWinForm()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ApplyDefaultWinForm, new CommandData()); }
            public void ApplyDefaultWebForm()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ApplyDefaultWebForm, new CommandData()); }
            /// <summary>
            /// The translation export and import methods pass no file path.
            /// </summary>
            public void ExportTranslationsFile()         { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ExportTranslationsFile, new CommandData()); }
            public void ImportTranslationsFile()         { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.ImportTranslationsFile, new CommandData()); }
            /// <summary>
            /// IDELanguage and IDEVersions carry no selection value.
            /// </summary>
            public void IDELanguage()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.IDELanguage, new CommandData()); }
            public void IDEVersions()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.IDEVersions, new CommandData()); }
            /// <summary>
            /// OpenExportItem and CompareExportItemWithCurrentRevision name no item, so the handler
            /// must know which export item is meant.
            /// </summary>
            public void OpenExportItem()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.OpenExportItem, new CommandData()); }
            public void CompareExportItemWithCurrentRevision() { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.CompareExportItemWithCurrentRevision, new CommandData()); }
            /// <summary>
            /// PropagateChanges and PropagateVersion are distinct keys with empty data.
            /// </summary>
            public void PropagateChanges() { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.PropagateChanges, new CommandData()); }
            public void PropagateVersion() { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.PropagateVersion, new CommandData()); }
            /// <summary>
            /// AddToNavigationView and RemoveAllFromNavigationView pass no objects.
            /// </summary>
            public void AddToNavigationView() { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.AddToNavigationView, new CommandData()); }
            public void RemoveAllFromNavigationView() { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.RemoveAllFromNavigationView, new CommandData()); }
            /// <summary>
            /// DeployAzure, DeployAmazon and CreateDeployPackage each dispatch a bare key. Nothing
            /// here chooses between them.
            /// </summary>
            public void DeployAzure()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.DeployAzure, new CommandData()); }
            public void DeployAmazon()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.DeployAmazon, new CommandData()); }
			public void CreateDeployPackage()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.CreateDeployPackage, new CommandData()); }
            /// <summary>
            /// GXtechnicalUser keeps its name as it stands.
            /// </summary>
            public void GXtechnicalUser()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.GXtechnicalUser, new CommandData()); }
            /// <summary>
            /// EditConnection2 dispatches under the GenexusUI key group, separate from Core
            /// EditConnection even though the names differ only by the suffix.
            /// </summary>
            public void EditConnection2()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.EditConnection2, new CommandData()); }
            /// <summary>
            /// SetDMAsStartup keeps its name as it stands and is distinct from SetAsStartup earlier
            /// in this class.
            /// </summary>
            public void SetDMAsStartup()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.GenexusUI.SetDMAsStartup, new CommandData()); }
        }

        /// <summary>
        /// Besides the Drop methods, every web editor method sends empty data. The keys come from
        /// CommandKeys.WebEditor, so same-named commands in other groups stay apart.
        /// </summary>
        public class WebEditorCommands
        {
            /// <summary>
            /// The four Drop methods are the only ones typed object. Any value is accepted, value
            /// types are boxed on the way in, and null passes unchecked. The variants differ only
            /// in key, so the same data dropped as a grid or as a table reaches different handlers.
            /// </summary>
            public void DropAsAttribute(object data)     { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.DropAsAttribute, new CommandData(data)); }
            public void DropAsTable(object data)         { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.DropAsTable, new CommandData(data)); }
            public void DropAsGrid(object data)          { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.DropAsGrid, new CommandData(data)); }
            public void DropAsFreeStyleGrid(object data) { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.DropAsFreeStyleGrid, new CommandData(data)); }

            /// <summary>
            /// EditCaption and EditContent name no control. They act on whatever the handler takes
            /// as current.
            /// </summary>
            public void EditCaption()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.EditCaption, new CommandData()); }
            public void EditContent()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.EditContent, new CommandData()); }
            public void InsertImage()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.InsertImage, new CommandData()); }
            public void ViewSource()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.ViewSource, new CommandData()); }
            /// <summary>
            /// Columns, InsertGridColumn and DeleteGridColumn are web keys. The Win-prefixed
            /// methods in WinFormEditorCommands are separate keys for the same kinds of action.
            /// </summary>
            public void Columns()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.Columns, new CommandData()); }
            public void InsertGridColumn()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.InsertGridColumn, new CommandData()); }
            public void DeleteGridColumn()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.DeleteGridColumn, new CommandData()); }
            /// <summary>
            /// GoToEvent here is the web key. WinGoToEvent, WWD_GoToEvent and WWD_GoToEventTouch
            /// are three further distinct keys.
            /// </summary>
            public void GoToEvent()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.GoToEvent, new CommandData()); }

            /// <summary>
            /// AddRootForm and SetAsRootForm are web keys, separate from WWD_AddRootForm and
            /// WWD_SetAsRootForm in PatternsCommands.
            /// </summary>
            public void AddRootForm()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.AddRootForm, new CommandData()); }
		    public void SetAsRootForm()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.SetAsRootForm, new CommandData()); }

            /// <summary>
            /// ConvertToLayout carries no target style. In the Patterns group, WWD_ConvertAbsolute
            /// and WWD_ConvertResponsive are separate keys.
            /// </summary>
            public void ConvertToLayout()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.WebEditor.ConvertToLayout, new CommandData()); }
		}       

        /// <summary>
        /// The Win prefix keeps these method names apart from the web editor's, and the keys come
        /// from CommandKeys.WinFormEditor. Both the names and the key groups differ.
        /// </summary>
        public class WinFormEditorCommands
        {
            public void WinColumns()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.WinFormEditor.WinColumns, new CommandData()); }
            public void WinInsertGridColumn()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.WinFormEditor.WinInsertGridColumn, new CommandData()); }
            public void WinGoToEvent()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.WinFormEditor.WinGoToEvent, new CommandData()); }
		}

		/// <summary>
		/// MoveUp and MoveDown carry no distance. Moving further takes repeated calls, each sending
		/// the same command.
		/// </summary>
		public class StructEditorCommands
        {
            public void MoveUp()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.StructEditor.MoveUp, new CommandData()); }
            public void MoveDown()                       { UIServices.CommandDispatcher.Dispatch(CommandKeys.StructEditor.MoveDown, new CommandData()); }
		}

		/// <summary>
		/// All transaction editor methods send empty data, so the attribute or level involved is
		/// whatever the handler takes as current.
		/// </summary>
		public class TransactionEditorCommands
		{
			/// <summary>
			/// InsertAttribute, InsertLevel and InsertSiblingLevel are separate keys.
			/// IndentNewLevel a few lines down is another.
			/// </summary>
			public void InsertAttribute()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.InsertAttribute, new CommandData()); }
			public void InsertLevel()							{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.InsertLevel, new CommandData()); }
			public void InsertSiblingLevel()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.InsertSiblingLevel, new CommandData()); }
			/// <summary>
			/// ToggleKey and the other Toggle methods pass no desired state, so two calls send the
			/// same command twice.
			/// </summary>
			public void ToggleKey()								{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.ToggleKey, new CommandData()); }
			public void IndentNewLevel()							{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.IndentNewLevel, new CommandData()); }
			public void ToggleDescriptionAttribute()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.ToggleDescriptionAttribute, new CommandData()); }
			/// <summary>
			/// The description and image attributes each have a Default and a Clear key in addition
			/// to their Toggle key.
			/// </summary>
			public void DefaultLevelDescriptionAttribute()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.DefaultLevelDescriptionAttribute, new CommandData()); }
			public void ClearLevelDescriptionAttribute()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.ClearLevelDescriptionAttribute, new CommandData()); }
			public void ToggleImageAttribute()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.ToggleImageAttribute, new CommandData()); }
			public void DefaultLevelImageAttribute()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.DefaultLevelImageAttribute, new CommandData()); }
			public void ClearLevelImageAttribute()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.ClearLevelImageAttribute, new CommandData()); }
			/// <summary>
			/// CreateBCFromAttributes keeps its name as it stands and passes no attribute list.
			/// </summary>
			public void CreateBCFromAttributes()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.CreateBCFromAttributes, new CommandData()); }
			/// <summary>
			/// The five InsertDS methods keep their prefix as it stands. Each is its own key with
			/// empty data.
			/// </summary>
			public void InsertDSAttParam()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.InsertDSAttParam, new CommandData()); }
			public void InsertDSVarParam()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.InsertDSVarParam, new CommandData()); }
			public void InsertDSCondition()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.InsertDSCondition, new CommandData()); }
			public void InsertDSOrder()							{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.InsertDSOrder, new CommandData()); }
			public void InsertDSAttribute()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.InsertDSAttribute, new CommandData()); }
			/// <summary>
			/// GrpInsertAsSupertypes and GrpInsertAsSubtypes differ only in key.
			/// </summary>
			public void GrpInsertAsSupertypes()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.GrpInsertAsSupertypes, new CommandData()); }
			public void GrpInsertAsSubtypes()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.GrpInsertAsSubtypes, new CommandData()); }
			/// <summary>
			/// OpenVariableHelp, OpenVariableType and OpenContainingGroup name no variable or
			/// group.
			/// </summary>
			public void OpenVariableHelp()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.OpenVariableHelp, new CommandData()); }
			public void OpenVariableType()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.OpenVariableType, new CommandData()); }
			public void OpenContainingGroup()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TransactionEditor.OpenContainingGroup, new CommandData()); }
		}

		/// <summary>
		/// Every text editor method sends empty data under a CommandKeys.TextEditor key.
		/// </summary>
		public class TextEditorCommands
		{
            /// <summary>
            /// MakeUppercase and MakeLowercase carry no text range. The text acted on is whatever
            /// the handler takes as the selection.
            /// </summary>
            public void MakeUppercase()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.MakeUppercase, new CommandData()); }
            public void MakeLowercase()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.MakeLowercase, new CommandData()); }
            /// <summary>
            /// CommentSelection and UncommentSelection are separate keys, not one toggle.
            /// </summary>
            public void CommentSelection()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.CommentSelection, new CommandData()); }
            public void UncommentSelection()             { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.UncommentSelection, new CommandData()); }
            /// <summary>
            /// The five bookmark methods send no line or bookmark id.
            /// </summary>
            public void EnableBookmark()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.EnableBookmark, new CommandData()); }
            public void ClearBookmarks()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.ClearBookmarks, new CommandData()); }
            public void NextBookmark()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.NextBookmark, new CommandData()); }
            public void PreviousBookmark()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.PreviousBookmark, new CommandData()); }
            public void ToggleBookmark()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.ToggleBookmark, new CommandData()); }
            /// <summary>
            /// ExpandAll and CollapseAll here are text editor keys. ExpandAllNodes and
            /// CollapseAllNodes in PatternsCommands are separate.
            /// </summary>
            public void ExpandAll()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.ExpandAll, new CommandData()); }
            public void CollapseAll()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.CollapseAll, new CommandData()); }
            /// <summary>
            /// DefineSelectedObject and AddVariable pass no name. Any name must come from the
            /// handler.
            /// </summary>
            public void DefineSelectedObject()           { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.DefineSelectedObject, new CommandData()); }
            public void AddVariable()                    { UIServices.CommandDispatcher.Dispatch(CommandKeys.TextEditor.AddVariable, new CommandData()); }
		}
		/// <summary>
		/// Patterns methods all send empty data. The WWD_-prefixed group keeps its names as they
		/// stand and dispatches keys of identical names from CommandKeys.Patterns.
		/// </summary>
		public class PatternsCommands
        {
            /// <summary>
            /// ApplyPatternOnInstance and ApplyPatternOnParent differ only in key. Neither names an
            /// instance.
            /// </summary>
            public void ApplyPatternOnInstance()         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.ApplyPatternOnInstance, new CommandData()); }
            public void ApplyPatternOnParent()           { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.ApplyPatternOnParent, new CommandData()); }
            /// <summary>
            /// The two DeveloperTool methods are separate from the Apply methods above.
            /// </summary>
            public void DeveloperToolApplyPattern()      { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.DeveloperToolApplyPattern, new CommandData()); }
            public void DeveloperToolRebuildPattern()    { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.DeveloperToolRebuildPattern, new CommandData()); }
            public void ImportPatternInstances()         { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.ImportPatternInstances, new CommandData()); }
            /// <summary>
            /// AddElement has three variants: from default, by selecting objects, and by dropping
            /// objects. None of them carries the objects, unlike WebEditorCommands' Drop methods,
            /// which take data.
            /// </summary>
            public void AddElement()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.AddElement, new CommandData()); }
            public void AddElementFromDefault()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.AddElementFromDefault, new CommandData()); }
            public void AddElementSelectObjects()        { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.AddElementSelectObjects, new CommandData()); }
            public void AddElementDropObjects()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.AddElementDropObjects, new CommandData()); }
            public void ExpandAllNodes()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.ExpandAllNodes, new CommandData()); }
            public void CollapseAllNodes()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.CollapseAllNodes, new CommandData()); }
            /// <summary>
            /// OpenGeneratedObject, CustomCommand and CustomPlaceholder each dispatch a bare key.
            /// CustomCommand names no command to run.
            /// </summary>
            public void OpenGeneratedObject()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.OpenGeneratedObject, new CommandData()); }
            public void CustomCommand()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.CustomCommand, new CommandData()); }
            public void CustomPlaceholder()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.CustomPlaceholder, new CommandData()); }
			/// <summary>
			/// WWD_InsertAttribute, WWD_InsertVariable and WWD_InsertAction name nothing to insert.
			/// </summary>
			public void WWD_InsertAttribute()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_InsertAttribute, new CommandData()); }
			public void WWD_InsertVariable()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_InsertVariable, new CommandData()); }
			public void WWD_InsertAction()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_InsertAction, new CommandData()); }
			public void WWD_GoToEvent()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_GoToEvent, new CommandData()); }
			public void WWD_RemoveLabel()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_RemoveLabel, new CommandData()); }
			/// <summary>
			/// WWD_InsertTabPage and WWD_DeleteTabPage carry no page index.
			/// </summary>
			public void WWD_InsertTabPage()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_InsertTabPage, new CommandData()); }
			/// <summary>
			/// Row and column insertion each come in Before and After keys. Direction is chosen by
			/// which method is called, not by an argument.
			/// </summary>
			public void WWD_InsertTableRowBefore()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_InsertTableRowBefore, new CommandData()); }
			public void WWD_InsertTableRowAfter()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_InsertTableRowAfter, new CommandData()); }
			public void WWD_InsertTableColumnBefore()	{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_InsertTableColumnBefore, new CommandData()); }
			public void WWD_InsertTableColumnAfter()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_InsertTableColumnAfter, new CommandData()); }
			public void WWD_DeleteTabPage()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_DeleteTabPage, new CommandData()); }
			public void WWD_DeleteTableRow()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_DeleteTableRow, new CommandData()); }
			public void WWD_DeleteTableColumn()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_DeleteTableColumn, new CommandData()); }
			/// <summary>
			/// WWD_MoveTabLeft and WWD_MoveTabRight carry no step count.
			/// </summary>
			public void WWD_MoveTabLeft()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_MoveTabLeft, new CommandData()); }
			public void WWD_MoveTabRight()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_MoveTabRight, new CommandData()); }
			/// <summary>
			/// The five named-layout methods pass no layout name, including WWD_AddNamedLayout and
			/// WWD_RenameNamedLayout.
			/// </summary>
			public void WWD_SelectNamedLayout()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_SelectNamedLayout, new CommandData()); }
			public void WWD_SetDefaultNamedLayout()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_SetDefaultNamedLayout, new CommandData()); }
			public void WWD_AddNamedLayout()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_AddNamedLayout, new CommandData()); }
			public void WWD_RenameNamedLayout()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_RenameNamedLayout, new CommandData()); }
			public void WWD_DeleteNamedLayout()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_DeleteNamedLayout, new CommandData()); }
			/// <summary>
			/// WWD_ConvertAbsolute and WWD_ConvertResponsive are opposite keys with empty data.
			/// </summary>
			public void WWD_ConvertAbsolute()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_ConvertAbsolute, new CommandData()); }
			public void WWD_ConvertResponsive()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_ConvertResponsive, new CommandData()); }
			public void WWD_AddRootForm()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_AddRootForm, new CommandData()); }
			public void WWD_SetAsRootForm()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_SetAsRootForm, new CommandData()); }
			/// <summary>
			/// Selecting, adding and deleting action groups are three keys, and none names a group.
			/// </summary>
			public void WWD_SelectActionGroup()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_SelectActionGroup, new CommandData()); }
			public void WWD_AddActionGroup()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_AddActionGroup, new CommandData()); }
			public void WWD_DeleteActionGroup()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_DeleteActionGroup, new CommandData()); }
			/// <summary>
			/// WWD_GoToEventTouch is distinct from WWD_GoToEvent above.
			/// </summary>
			public void WWD_GoToEventTouch()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_GoToEventTouch, new CommandData()); }
			/// <summary>
			/// WWD_BringToFront and WWD_SendToBack are Patterns keys, separate from Core
			/// BringToFront and SendToBack.
			/// </summary>
			public void WWD_BringToFront()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_BringToFront, new CommandData()); }
			public void WWD_SendToBack()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_SendToBack, new CommandData()); }
			/// <summary>
			/// WWD_ResponsiveSizes carries no sizes.
			/// </summary>
			public void WWD_ResponsiveSizes()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.Patterns.WWD_ResponsiveSizes, new CommandData()); }
		}
		/// <summary>
		/// Report editor commands all send empty data under CommandKeys.ReportEditor keys.
		/// </summary>
		public class ReportEditorCommands
		{
			public void InsertPrintblock()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ReportEditor.InsertPrintblock, new CommandData()); }
			/// <summary>
			/// BandMoveUp and BandMoveDown are separate from StructEditorCommands' MoveUp and
			/// MoveDown.
			/// </summary>
			public void BandMoveUp()						{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ReportEditor.BandMoveUp, new CommandData()); }
			public void BandMoveDown()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ReportEditor.BandMoveDown, new CommandData()); }
            /// <summary>
            /// ToggleTextMode passes no target mode, so repeated calls send the same command.
            /// </summary>
            public void ToggleTextMode()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.ReportEditor.ToggleTextMode, new CommandData()); }
            /// <summary>
            /// SaveRPT and LoadRPT take no path. GxReportEditorCommands.OpenRPT is yet another key.
            /// </summary>
            public void SaveRPT()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.ReportEditor.SaveRPT, new CommandData()); }
            public void LoadRPT()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.ReportEditor.LoadRPT, new CommandData()); }
            /// <summary>
            /// Show is the last report editor method, and the class's closing brace shares its
            /// line.
            /// </summary>
            public void Show()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.ReportEditor.Show, new CommandData()); }        }

		/// <summary>
		/// The comparison commands pass no objects or versions, so every comparison depends on what
		/// the handler treats as selected.
		/// </summary>
		public class ComparerUICommands
		{
			/// <summary>
			/// SelectLeftSideToCompare and CompareWithOtherSelected are separate calls. This class
			/// records nothing between them, so any pairing of the two sides happens in whatever
			/// handles the keys.
			/// </summary>
			public void SelectLeftSideToCompare()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.SelectLeftSideToCompare, new CommandData()); }
			public void CompareWithOtherSelected()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.CompareWithOtherSelected, new CommandData()); }
			public void CompareSelectedObjects()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.CompareSelectedObjects, new CommandData()); }
			/// <summary>
			/// This CompareWithCurrentRevision uses a ComparerUI key. TeamDevClientUICommands has a
			/// method of the same name under a different key group, so the property used decides
			/// which command is sent.
			/// </summary>
			public void CompareWithCurrentRevision()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.CompareWithCurrentRevision, new CommandData()); }
			/// <summary>
			/// SelectMergeBase, SelectMergeLeft and MergeWithSelection are three separate keys, and
			/// nothing here enforces calling them in that sequence.
			/// </summary>
			public void SelectMergeBase()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.SelectMergeBase, new CommandData()); }
			public void SelectMergeLeft()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.SelectMergeLeft, new CommandData()); }
			public void MergeWithSelection()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.MergeWithSelection, new CommandData()); }
			/// <summary>
			/// The version comparison methods mirror the object ones above but use their own keys.
			/// </summary>
			public void SelectLeftVersion()				{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.SelectLeftVersion, new CommandData()); }
			public void CompareWithOtherVersion()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.CompareWithOtherVersion, new CommandData()); }
			public void CompareSelectedVersions()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.CompareSelectedVersions, new CommandData()); }
			public void CompareWithActiveVersion()		{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.CompareWithActiveVersion, new CommandData()); }
			public void MergeVersions()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.MergeVersions, new CommandData()); }			
			/// <summary>
			/// The four diff navigation methods carry no position; each call sends one fixed key.
			/// </summary>
			public void GoToFirstDiff()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.GoToFirstDiff, new CommandData()); }
			public void GoToPrevDiff()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.GoToPrevDiff, new CommandData()); }
			public void GoToNextDiff()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.GoToNextDiff, new CommandData()); }
			public void GoToLastDiff()					{ UIServices.CommandDispatcher.Dispatch(CommandKeys.ComparerUI.GoToLastDiff, new CommandData()); }
        }

		/// <summary>
		/// GxReportEditorCommands holds two methods with empty data under
		/// CommandKeys.GxReportEditor.
		/// </summary>
		public class GxReportEditorCommands
        {
            /// <summary>
            /// OpenRPT is separate from ReportEditorCommands.LoadRPT, and DocumentOutliner names
            /// nothing.
            /// </summary>
            public void OpenRPT()                        { UIServices.CommandDispatcher.Dispatch(CommandKeys.GxReportEditor.OpenRPT, new CommandData()); }
            public void DocumentOutliner()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.GxReportEditor.DocumentOutliner, new CommandData()); }
        }
		
		/// <summary>
		/// Team development commands all send empty data under CommandKeys.TeamDevClientUI keys, so
		/// the server, object or revision involved is never in the call.
		/// </summary>
		public class TeamDevClientUICommands
		{
			/// <summary>
			/// PublishKnowledgeBase and CreateKnowledgeBaseFromGXserver take no location.
			/// </summary>
			public void PublishKnowledgeBase()           { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.PublishKnowledgeBase, new CommandData()); }
            public void CreateKnowledgeBaseFromGXserver(){ UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.CreateKnowledgeBaseFromGXserver, new CommandData()); }
            public void TeamDevelopmentDialog()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.TeamDevelopmentDialog, new CommandData()); }
			/// <summary>
			/// NewVersionFromServer is separate from NewVersion further down.
			/// </summary>
			public void NewVersionFromServer()			{ UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.NewVersionFromServer, new CommandData()); }
            /// <summary>
            /// The ignore lists have four keys, add and remove for commit and for update. None
            /// names the object.
            /// </summary>
            public void AddToIgnoreOnCommit()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.AddToIgnoreOnCommit, new CommandData()); }
            public void RemoveFromIgnoreOnCommit()       { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.RemoveFromIgnoreOnCommit, new CommandData()); }
            public void AddToIgnoreOnUpdate()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.AddToIgnoreOnUpdate, new CommandData()); }
            public void RemoveFromIgnoreOnUpdate()       { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.RemoveFromIgnoreOnUpdate, new CommandData()); }
            /// <summary>
            /// RevertObject and RevertCommit are separate keys, and GenexusUICommands.Revert is a
            /// third.
            /// </summary>
            public void RevertObject()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.RevertObject, new CommandData()); }
            public void ExportCommitMessage()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ExportCommitMessage, new CommandData()); }
            public void DisconnectKB()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.DisconnectKB, new CommandData()); }
            public void ExploreRemoteKB()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ExploreRemoteKB, new CommandData()); }
            /// <summary>
            /// ImportRemoteChangesToCurrentVersion and BringRemoteChangesToCurrentVersion are
            /// distinct keys despite similar names.
            /// </summary>
            public void ImportRemoteChangesToCurrentVersion() { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ImportRemoteChangesToCurrentVersion, new CommandData()); }
			public void BringRemoteChangesToCurrentVersion() { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.BringRemoteChangesToCurrentVersion, new CommandData()); }
            public void RevertCommit()                   { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.RevertCommit, new CommandData()); }
            public void RemoveReminder()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.RemoveReminder, new CommandData()); }
            /// <summary>
            /// BringAllChangesUntilRevision passes no revision number.
            /// </summary>
            public void BringAllChangesUntilRevision()   { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.BringAllChangesUntilRevision, new CommandData()); }
            public void MergeServerObject()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.MergeServerObject, new CommandData()); }
            /// <summary>
            /// UpdateFromServer and PreviewFromServer differ only in key. Commit, on the line after
            /// them, sends no message.
            /// </summary>
            public void UpdateFromServer()               { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.UpdateFromServer, new CommandData()); }
            public void PreviewFromServer()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.PreviewFromServer, new CommandData()); }
            public void Commit()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.Commit, new CommandData()); }
            /// <summary>
            /// Lock, Unlock and StealLock are three separate keys, and none names an object.
            /// ForceEdit after them is a fourth.
            /// </summary>
            public void Lock()                           { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.Lock, new CommandData()); }
            public void Unlock()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.Unlock, new CommandData()); }
            public void StealLock()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.StealLock, new CommandData()); }
            public void ForceEdit()                      { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ForceEdit, new CommandData()); }
            public void OpenUpdatedObject()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.OpenUpdatedObject, new CommandData()); }
            /// <summary>
            /// The server comparison methods pass no revisions. They differ only in key.
            /// </summary>
            public void CompareServerObject()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.CompareServerObject, new CommandData()); }
            public void CompareServerProperties()        { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.CompareServerProperties, new CommandData()); }
            public void CompareCommitObjectWithOriginalRevision() { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.CompareCommitObjectWithOriginalRevision, new CommandData()); }
            public void CompareWithPreviousRevision()    { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.CompareWithPreviousRevision, new CommandData()); }
            public void ObjectRevisions()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ObjectRevisions, new CommandData()); }
            /// <summary>
            /// This CompareWithCurrentRevision belongs to the team development key group, not to
            /// the ComparerUI one.
            /// </summary>
            public void CompareWithCurrentRevision()     { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.CompareWithCurrentRevision, new CommandData()); }
            /// <summary>
            /// ShowCommitChanges, PreviewMergeChanges and ShowDifferencesBetweenCommits name no
            /// commits.
            /// </summary>
            public void ShowCommitChanges()              { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ShowCommitChanges, new CommandData()); }
            public void PreviewMergeChanges()            { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.PreviewMergeChanges, new CommandData()); }
            public void ShowDifferencesBetweenCommits()  { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ShowDifferencesBetweenCommits, new CommandData()); }
            public void OpenCurrentVersion()             { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.OpenCurrentVersion, new CommandData()); }
            public void MergeAllChanges()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.MergeAllChanges, new CommandData()); }
		    /// <summary>
		    /// NewVersion, Freeze and DeleteVersion here are separate from GenexusUICommands'
		    /// FreezeModel and Versions.
		    /// </summary>
		    public void NewVersion()                     { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.NewVersion, new CommandData()); }
		    public void Freeze()                         { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.Freeze, new CommandData()); }
		    public void DeleteVersion()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.DeleteVersion, new CommandData()); }
			/// <summary>
			/// EditServerCfg and RemoveServerCfg name no configuration.
			/// </summary>
			public void EditServerCfg()                  { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.EditServerCfg, new CommandData()); }
            public void RemoveServerCfg()                { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.RemoveServerCfg, new CommandData()); }
            /// <summary>
            /// MarkAsResolved and the three conflict-change keys pass no conflict reference.
            /// </summary>
            public void MarkAsResolved()                 { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.MarkAsResolved, new CommandData()); }
            public void ChangesBeforeConflict()          { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ChangesBeforeConflict, new CommandData()); }
            public void ChangesAfterConflict()           { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ChangesAfterConflict, new CommandData()); }
            public void ChangesBeforeAfterUpdate()       { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.ChangesBeforeAfterUpdate, new CommandData()); }
			/// <summary>
			/// GetExportFilefromCommit keeps its name as it stands and passes neither a commit nor
			/// a target file.
			/// </summary>
			public void GetExportFilefromCommit()        { UIServices.CommandDispatcher.Dispatch(CommandKeys.TeamDevClientUI.GetExportFilefromCommit, new CommandData()); }
        }
	}
}
