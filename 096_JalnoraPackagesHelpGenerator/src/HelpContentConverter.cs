/*
 * Renders wiki-style content as help HTML for one module. Image and page links are rewritten
 * relative to the help output folder. A page link becomes an anchor only when the owning generator
 * has help for that object; otherwise it becomes quoted plain text.
 */
using System;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Wiki;
using Jalnora.Common;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.HelpGenerator
{
	class HelpContentConverter : ContentConverter
	{
		public HelpContentConverter(Jalnora.Architecture.Common.Objects.Module module, HelpGenerator parent, string helpUrl)
			: 
            base(module, new ContentHelper(helpUrl, null))
		{
			// A trailing backslash is added so the base URL ends at a folder boundary, and
			// stripping it in ToRelativeUrl leaves no leading separator. For example, "C:\help"
			// becomes "C:\help\".
			if (!String.IsNullOrEmpty(helpUrl) && helpUrl[helpUrl.Length - 1] != '\\')
				helpUrl += "\\";

			this.BaseURL = base.ContentHelper.FileToUrl(helpUrl);
			
			Owner = parent;
		}

		private HelpGenerator Owner { get; set; }
		private string BaseURL { get; set; }

		protected override string RenderImageLink(int id, string fileName, CaldaTro.Common.Objects.Image image, System.Drawing.Image drawImg)
		{
			string fileOrUrl = ToRelativeUrl(base.ContentHelper.GetUrl(drawImg, fileName));
			return HtmlHelper.Image(fileOrUrl);
		}
		protected override string RenderPageLink(string name, string desc, string type, int id)
		{
			EntityKey key = new EntityKey(new Guid(type), id);

			// Only objects the owner produced help for get a link, using the title stored for that
			// object; the rest fall back to the quoted description.
			if (Owner.ObjectsWithHelp.ContainsKey(key))
			{
				HelpWeakReference helpRef = Owner.ObjectsWithHelp[key];
				return String.Format("<a href='{0}'>\"{1}\"</a>", ToRelativeUrl(base.ContentHelper.FileToUrl(helpRef.Link.Url)), helpRef.Link.Title);
			}
			else
			{
				return String.Format("\"{0}\"", desc);
			}
		}

		protected override ImageWrapper GetImage(CaldaTro.Common.Objects.Image image)
		{
			return image.GetImageForLanguage(Owner.Language.Key).Image.GetImage();
		}

		public string ToRelativeUrl(string url)
		{
			if (url.StartsWith(BaseURL))
			{
				url = url.Substring(BaseURL.Length);
			}
			else if (url.StartsWith("about:"))
			{
				// Six characters is exactly the length of "about:", so only the text after the
				// prefix is kept.
				url = url.Substring(6);
			}
			return url;
		}
  }
}
