/*
 * Builds the markup the converter emits: wiki link syntax, plain anchors, img tags, and anchors
 * whose href calls a method on window.external. Values placed inside those javascript: hrefs pass
 * through ScriptString so they stay within their quoted string; descriptions are inserted as
 * given.
 */
namespace CaldaTro.Common.Wiki
{
	public class HtmlHelper
	{
		/// <summary>
		/// HtmlCommand tags every command anchor with the WIKILINK class.
		/// </summary>
		public class css
		{
			public const string WIKILINK = "wiki";
			public const string WIKICMD = "linkmodule";
		}

		/// <summary>
		/// Constante para hacer un llamado al objeto externo desde una pagina wiki en html.
		/// Por ejemplo _href = GOTOPAGECMD +\"clase ,id\");
		/// </summary>
        public const string GOTOPAGECMD = "javascript:window.external.GotoPageCommand(";
		/// <summary>
		/// Constante para hacer un llamado a abrir un archivo desde una pagina wiki en html.
		/// </summary>
        public const string VIEWFILE = "javascript:window.external.ViewFile(";

		public static string WikiLink(string name, string description)
		{
            return string.Format("[[{0}|{1}]]", name, description);
		}

		public static string WikiLink(string name)
		{
            return string.Format("[[{0}]]", name);
		}

        public static string ExternalLink(string href, string description)
        {
            return ExternalLink(href, description, true);
        }

        public static string ExternalLink(string href, string description, bool newWindow)
        {
            // Always calls OpenExternal, with the target passed through ScriptString and the text
            // inserted as is.
            return string.Format("<a href='javascript:window.external.OpenExternal(\"{0}\")'>{1}</a>", ScriptString(href), description);
		}

		public static string HtmlLink(string name, string description, string tooltip, string cssClass)
		{
			return string.Format("<a href='javascript:window.external.GotoPageCommand(\"{0}\")' title='{1}' class='{2}'>{3}</a>", ScriptString(name),tooltip, cssClass, description);
		}

		public static string Image(string src)
		{
			return string.Format("<img src='{0}'border='0'>", src);
		}

		public static string Image(string name, System.Drawing.Icon ico)
		{
			return HtmlHelper.Image(ContentHelper.Wiki.SaveImage(name, ico));
		}

		/// <summary>
		/// Genex comando Wiki, invocandolo como en la pagina Wiki javascript:window.external.NombreMetodo($p1, $p2, ..., $pn);
		/// Los argumentos se pasan entre comillas.
		/// </summary>
		/// <param name="command">Metodo IHostSite a ejecutar</param>
		/// <param name="description">Nombre de la variable a mostrar en la web</param>
		/// <param name="args">Argumentos</param>
		public static string HtmlCommand(string command, string description, params string[] args)
		{
			// A placeholder comma follows the open parenthesis so that trimming one trailing
			// character always works. With arguments the placeholder is removed and each argument
			// adds "arg", so the final trim drops the last comma; with none it drops the
			// placeholder itself. Example: ("GotoPageCommand", "Home", "T", "5") yields <a
			// class='wiki' href='javascript:window.external.GotoPageCommand("T","5");'>Home</a>.
			string hRef = string.Format("<a class='{0}' href='javascript:window.external.{1}(,", css.WIKILINK, command);
			if (args != null && args.Length > 0)
			{
				hRef = hRef.Substring(0, hRef.Length - 1); //le quito la coma
				foreach (string arg in args)
				{
					hRef += string.Format("\"{0}\",", ScriptString(arg));
				}
			}
			hRef = hRef.Substring(0, hRef.Length - 1); //le quito la coma
			hRef += string.Format(");'>{0}</a>", description);

            return hRef;
		}

		public static string Link(string href, string description)
		{
			return string.Format("<a href='{0}'>{1}</a>", href, description);
		}

		/// <summary>
		/// Escribe un valor como contenido de una cadena JavaScript dentro de un href javascript: entre comillas simples.
		/// </summary>
		private static string ScriptString(string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;

			string text = System.Uri.UnescapeDataString(System.Net.WebUtility.HtmlDecode(value));
			System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
			foreach (char c in text)
			{
				if (c < ' ' || c == '"' || c == '\'' || c == '\\' || c == '<' || c == '>' || c == '&' || c == '%' || c == '\u2028' || c == '\u2029')
					sb.AppendFormat("\\u{0:x4}", (int)c);
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
	}
}
