using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The start page: a browser tool window.
	/// </summary>
	public interface IStartPageService
	{
		IToolWindow ToolWindow { get; }

		void OpenPage(string url, string title);
	}
}
