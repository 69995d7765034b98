using System;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// IStatusBar is the interface in the Architecture UI project to the status bar on 
	/// the main window.
	/// </summary>
	public interface IStatusBar
	{

		void Clear();
		void SetText(string text);
		void SetText(string panelKey, string text);
		/// <summary>
		/// The user value is passed by reference so that the status bar can keep per-caller
		/// progress state in it.
		/// </summary>
		void Progress(ref int user, int progressValue, int progressMaximum);
		IBuildStatus GetBuildStatus();
		void SetLineInformation(ILineInformation li);
		void SetInsertMode(int mode);

	}
}
