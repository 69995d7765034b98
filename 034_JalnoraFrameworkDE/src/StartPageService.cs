using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Core;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The start page (IStartPageService, UIServices.StartPage): a tool window of the document area that shows the
	/// page it is sent to (the full-text search package's web search results) in the browser control (the AxSHDocVw
	/// stand-in, since Mono has no browser engine). The window joins the IDE the first time a page is opened.
	/// </summary>
	public class StartPageService : AbstractService, IStartPageService
	{
		private readonly StartPageToolWindow m_Window = new StartPageToolWindow();

		public override Guid Id
		{
			get { return UIServicesGuid.SStartPageService; }
		}

		public IToolWindow ToolWindow
		{
			get { return m_Window; }
		}

		public void OpenPage(string url, string title)
		{
			IToolWindow shown;
			m_Window.ToolName = title;
			if (!UIServices.ToolWindows.TryGet(m_Window.Id, out shown))
				UIServices.ToolWindows.AddMdiToolWindow(m_Window);
			m_Window.Browser.Navigate(url);
		}

		private class StartPageToolWindow : AbstractToolWindow
		{
			internal readonly AxSHDocVw.AxWebBrowser Browser = new AxSHDocVw.AxWebBrowser();

			public StartPageToolWindow()
			{
				Browser.Dock = DockStyle.Fill;
				Controls.Add(Browser);
				ToolName = "Start Page";
			}

			public override Guid Id
			{
				get { return ToolWindowsGuid.StartPage; }
			}
		}
	}
}
