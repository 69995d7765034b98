/*
 * Shows the difference between two documentation parts as rendered HTML in an embedded web
 * browser. GetHtml wraps each part's browsable page content in a UTF-8 HTML template, and
 * HtmlDiffHelper merges the left and right pages into one diff document. The browser exists only
 * after CompareParts runs, so Control is null before then, and SwapSides rebuilds the display only
 * once the browser exists. Release disposes the browser.
 */
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.UI.Framework.CLP;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.FrameworkDE.Comparer;

using CaldaTro.Common;
using CaldaTro.Common.CLP;
using Jalnora.Packages.Comparer.UI.Helpers;
using CaldaTro.Common.Parts;

namespace Jalnora.Packages.Comparer.UI.DiffPartFrames
{
	internal class DocumentationDesignDiffView : ComparerView
	{
        /// <summary>
        /// Template with a single {0} slot for the page body; the meta tag declares UTF-8 as the
        /// charset of the written text.
        /// </summary>
        private const string htmlFormat = "<html>\r\n" +
                                            "\t<head>\r\n" +
				                            "\t\t<META content='text/html;charset=utf-8' http-equiv='Content-Type'>\r\n" +
			                                "\t</head>\r\n" +
			                                "\t<body>\r\n{0}\r\n" +
			                                "\t</body>\r\n" +
		                                    "</html>";

		private IGxDocumentPart m_Left;
		private IGxDocumentPart m_Right;
		private WebBrowser m_DesignDiffControl;

		public DocumentationDesignDiffView(string name, IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
			: base(name)
		{
			m_Left = leftDoc;
			m_Right = rightDoc;
		}

		public override Control Control { get { return m_DesignDiffControl; } }

		public override PartMode CompareParts()
		{
			// Navigation, drops, browser shortcuts and the context menu are turned off and script
			// errors are suppressed, so the diff page acts as a static view.
			this.m_DesignDiffControl = new System.Windows.Forms.WebBrowser();
            this.m_DesignDiffControl.SuspendLayout();
            this.m_DesignDiffControl.AllowNavigation = false;
            this.m_DesignDiffControl.AllowWebBrowserDrop = false;
            this.m_DesignDiffControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DesignDiffControl.Location = System.Drawing.Point.Empty;
            this.m_DesignDiffControl.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_DesignDiffControl.Name = "m_DesignDiffControl";
            this.m_DesignDiffControl.ScriptErrorsSuppressed = true;
            this.m_DesignDiffControl.TabIndex = 0;
            this.m_DesignDiffControl.WebBrowserShortcutsEnabled = false;
            this.m_DesignDiffControl.IsWebBrowserContextMenuEnabled = false;
            this.m_DesignDiffControl.ResumeLayout(false);

			string diff = HtmlDiffHelper.DiffHtmls(GetHtml(m_Left.Part), GetHtml(m_Right.Part));
			m_DesignDiffControl.DocumentText = diff;

			return PartMode.ModeA;
		}

		public override void SwapSides()
		{
			// Sides are swapped even before CompareParts has run, so a later CompareParts shows
			// the swapped order.
			IGxDocumentPart mTemp = m_Left;
			m_Left = m_Right;
			m_Right = mTemp;

			if (m_DesignDiffControl != null)
			{
				string diff = HtmlDiffHelper.DiffHtmls(GetHtml(m_Left.Part), GetHtml(m_Right.Part));

				// When a document exists, the page is reset to blank and the diff is written into
				// a freshly opened document. When no document is available yet, the text is
				// assigned through DocumentText instead.
				m_DesignDiffControl.Navigate("about:blank");

				if (m_DesignDiffControl.Document != null)
				{
					m_DesignDiffControl.Document.OpenNew(false);
					m_DesignDiffControl.Document.Write(diff);
				}
				else
				{
					m_DesignDiffControl.DocumentText = diff;
				}
			}
		}

		public override void OnColorChanged() { }

		/// <summary>
		/// Only the browser is disposed; the two document parts are left as they are.
		/// </summary>
		public override void Release()
		{
			if (m_DesignDiffControl != null)
			{
				m_DesignDiffControl.Dispose();
				m_DesignDiffControl = null;
			}
		}

		private static string GetHtml(Jalnora.Architecture.Common.Objects.KBObjectPart part)
		{
			// The cast requires the part to implement IDocumentation. A part with no page
			// contributes an empty body, which still yields a complete HTML page to diff against.
			IDocumentation doc = (IDocumentation)part;
			string contents = doc.Page != null ? doc.Page.BrowsableContent : string.Empty;
			return string.Format(htmlFormat, contents);
		}
	}
}
