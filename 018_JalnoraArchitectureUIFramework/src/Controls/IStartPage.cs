using System.ComponentModel;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// A browser page. OpenPage navigates, while SetPage, SetDiv and SetSmartPart put content into
	/// the page. BeforeNavigate uses CancelEventArgs, so a handler can cancel navigation.
	/// </summary>
	public interface IStartPage
	{
		//Opens an specific page with an specific title
		void OpenPage(string url, string title);

		//Opens an specific page in the browser with the given settings.
		void OpenPage(StartPageSettings settings);

		//Displays the given html on the browser.
		void SetPage(string htmlPage);

		//Displays the given value inside the div containing the given id.
		void SetDiv(string id, string val, bool refreshImages);

		//Invokes a javascript part of the current page
		void InvokeScript(string scriptName, object[] args);

		//Determines if the context menu will show or not.
		bool HandleContextMenu { get; set; }

		//Displays a smart part into an id div
		void SetSmartPart(string idSmartPart, string content);

		//Raised before navigation occurs
		event CancelEventHandler BeforeNavigate;

        //Execute the refresh contents
        void RefreshContents();
	}
}
