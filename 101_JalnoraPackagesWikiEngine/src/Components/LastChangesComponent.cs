/*
 * Renders an HTML box titled Last Changes that holds a table with one row per page in lastChanges,
 * each row a numbered link built by HtmlHelper.HtmlLink from the page name and its modified text.
 */
using System;
using System.Text;
using Jalnora.Wiki.UI.Common.Components;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;
using Jalnora.Wiki.Common;
using System.Windows.Forms;

namespace Jalnora.Packages.WikiEngine.Components
{
	public class LastChangesComponent : IPageComponent
	{

		#region IPageComponent Members

		public string GetContent(IDocumentation doc)
		{
			IWikiPage[] lastChanges = new WikiPage[0];

			StringBuilder sb = new StringBuilder();
			sb.Append(@"<div class='box'><div class='box-title'>Last Changes</div><div class='box-data'>");
			sb.Append(@"<table>");

			int cont = 1;
			// Walks the array from its end, so the last entry becomes row 1 and later entries get
			// higher numbers.
			for (int i = lastChanges.Length - 1; i >= 0; i--)
			{
				sb.Append(String.Format(@"<tr><td class='module'>{0}) {1}</td></tr>", cont.ToString(), HtmlHelper.HtmlLink(lastChanges[i].Name, lastChanges[i].Name, lastChanges[i].ModifiedStr, "linkmodule")));
				cont++;
			}
			sb.Append(@"</table>");
			sb.Append(@"</div></div>");

			return sb.ToString();
		}

		#endregion
	}
}
