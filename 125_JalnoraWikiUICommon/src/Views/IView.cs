using System;
using CaldaTro.Common.Parts;
using Jalnora.Common.Framework.Commands;
using System.Windows.Forms;
using System.Drawing;

namespace Jalnora.Wiki.UI.Common.Views
{
	public delegate void OnWikiDataChanged(IView sender, WikiEventArgs args);
	public delegate void OnWikiNavigate(IView sender, WikiEventArgs args);
	public delegate void OnSelectionChanged(IView sender, WikiEventArgs args);
	public delegate void OnChangeViewRequest(IView sender, string viewName);

	public interface IView : IDisposable
	{
		/// <summary>
		/// Gets the content for this view.
		/// </summary>
		/// <returns>The current content of the view.</returns>
		string GetContent();
		/// <summary>
		/// The Windows Forms control that hosts this view.
		/// </summary>
		Control ViewControl { get; }
		/// <summary>
		/// Gets the current title of the view.
		/// </summary>
		string Title { get; }
		/// <summary>
		/// Gets the name for the view.
		/// </summary>
		string Name { get; }
		/// <summary>
		/// Sets the IDocumentation part.
		/// </summary>
		/// <param name="doc">A Documentation part.</param>
		/// <returns></returns>
		bool SetDocumentation(IDocumentation doc);

		/// <summary>
		/// Defines how to process WikiCommands.
		/// </summary>
		/// <param name="cmdKey">Command Key.</param>
		/// <param name="commandData">Command Data.</param>
		/// <param name="status">Command status.</param>
		/// <returns></returns>
		bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status);
		bool Exec(CommandKey cmdKey, CommandData commandData);
	

		bool IsVisible { get; }
		Icon Icon { get; }
		/// <summary>
		/// Whether the view is allowed to navigate to other wiki pages.
		/// </summary>
		bool Navigable { get; set; }
		/// <summary>
		/// Write-only. Selects between part-editor and wiki-editor behaviour.
		/// </summary>
		Mode Mode { set; }
        /// <summary>
        /// Sets the focus on the view. This handles multiple resulting views inside a view.
        /// </summary>
        /// <returns>True if it is implmented and the focus is set. False if it still has to
        /// be implemented</returns>
		bool SetFocus();
		/// <summary>
		/// Called when the knowledge-base model changes so that the view can refresh what it holds.
		/// </summary>
		void OnModelChanged();

		event OnWikiDataChanged WikiDataChanged; // called by GeneXus
		event OnWikiNavigate WikiNavigate; // called by wiki
		event OnSelectionChanged SelectionChanged;
		event OnChangeViewRequest ChangeViewRequest;
		/// <summary>
		/// Lets go of the view's resources. It is declared separately from Dispose, so an
		/// implementer should not assume the two are interchangeable.
		/// </summary>
		void Release();
	}
}
