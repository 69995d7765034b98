/*
 * Read-only tool window that renders documentation parts as HTML in a WebBrowser. ShowVersion
 * shows one part, and ShowDiff places two parts in equal-width cells of one table row. Both go
 * through Browsable, which converts the part's editable content with PartContentConverter. Both
 * also replace the whole document and retitle the window with the first part's object name.
 */
using System.Text;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.FrameworkDE;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;

namespace Jalnora.Wiki.UI.Common.ToolWindows
{
	/// <summary>
	/// A read-only window showing one version of a documentation part as its page, or two
	/// versions side by side.
	/// </summary>
	public class SimpleBrowserToolWindow : AbstractToolWindow
	{
		readonly WebBrowser m_Browser = new WebBrowser();

		public SimpleBrowserToolWindow()
		{
			m_Browser.Dock = DockStyle.Fill;
			Controls.Add(m_Browser);
		}

		public override bool RemoveOnClose
		{
			get { return true; }
		}

		static string Browsable(KBObjectPart part)
		{
			IDocumentation doc = part as IDocumentation;
			// A part that is not IDocumentation renders as an empty body or cell rather than
			// failing.
			if (doc == null)
				return string.Empty;
			return new PartContentConverter(part).ToBrowsable(doc.EditableContent);
		}

		public void ShowVersion(KBObjectPart part)
		{
			ToolName = part.KBObject.Name;
			m_Browser.DocumentText = "<html><body>" + Browsable(part) + "</body></html>";
		}

		public void ShowDiff(KBObjectPart part1, KBObjectPart part2)
		{
			ToolName = part1.KBObject.Name;
			StringBuilder html = new StringBuilder("<html><body><table width=\"100%\"><tr>");
			html.Append("<td valign=\"top\" width=\"50%\">").Append(Browsable(part1)).Append("</td>");
			html.Append("<td valign=\"top\" width=\"50%\">").Append(Browsable(part2)).Append("</td>");
			html.Append("</tr></table></body></html>");
			m_Browser.DocumentText = html.ToString();
		}
	}
}
