/*
 * Translates wiki content between three forms. In the storable form, links name objects by type
 * GUID and numeric id. In the editable form, they use a type prefix and the object's name. In
 * browsable HTML, they become javascript:window.external command anchors. Each public To... method
 * escapes the text with WikiRegEx, rewrites every [[...]], [...] or {{OPEN:...}} match through a
 * per-match callback, then unescapes it. Names, ids and prefixes are resolved through the Model of
 * the module given at construction, and PartContentConverter changes only how page links render
 * inside help parts.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using Jalnora.Common;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Wiki
{
	#region ContentConverter class
	public class ContentConverter
	{
		protected const string ANCHOR_BEGIN = "<a href='";
		protected const string ANCHOR_END = "</a>";
		protected const string LINK_FORMAT = "<a href='{0}'>{1}</a";

		/// <summary>
		/// Uses the shared ContentHelper.Wiki instance, so images rendered by this converter are
		/// written under the default resources directory.
		/// </summary>
		public ContentConverter(Module module)
			:
            this(module, ContentHelper.Wiki)
		{
		}

		/// <summary>
		/// Splits a link into target and description, as in [[target|description]]; the edit and
		/// store forms write it back with separator[0].
		/// </summary>
		protected char[] separator = new char[] { '|' };
		/// <summary>
		/// Splits a target into type and name, as in type.name; only its first element is used when
		/// building links.
		/// </summary>
		protected char[] memberSep = new char[] { '.' };
		
		public ContentConverter(Module module, ContentHelper contentHelper)
		{
			this.Module = module;
			this.ContentHelper = contentHelper;
		}

		/// <summary>
		/// Every id, name and prefix lookup below goes through this model, taken from the module
		/// given at construction.
		/// </summary>
		protected KBModel Model
		{
			get
			{
				return this.Module.Model;
			}
		}

		protected Module Module { get; private set; }
		protected ContentHelper ContentHelper { get; private set; }

		#region ContentConverter Methods

		/// <summary>
		/// Because ToBrowsable runs this after internal links, a match still holding '[' or "]]"
		/// belongs to a malformed internal link and is returned untouched. Example: [a|b] gives
		/// href a and text b, while [a|] drops its empty entry, leaves one part, and so uses the
		/// whole "a|" for both.
		/// </summary>
		public virtual string ToBrowsableExternalLink(Match match)
		{
			string external = match.Value.Substring(1);

			if (external.IndexOf('[') >= 0 || external.IndexOf("]]") >= 0)
				return match.Value;

			external = external.Substring(0, external.Length - 1); //eliminando la ]
			string[] arr = external.Split(separator, StringSplitOptions.RemoveEmptyEntries);

			string href = external;
			string text = external;

			if (arr.Length >= 2)
			{
				href = arr[0];
				text = arr[1];
			}

			return RenderExternalLink(href, text);
		}

		protected virtual string RenderExternalLink(string name, string desc)
		{
            return HtmlHelper.ExternalLink(name, desc);
		}

		/// <summary>
		/// Cuts the 7-character "{{OPEN:" prefix and the closing "}}", then splits at dots, keeping
		/// only the first two parts; with no dot the default descriptor's GUID is the type. A
		/// numeric name is taken as the id and its name is looked up, otherwise the id is looked up
		/// from the name, so {{OPEN:T.42}} gives type T, id "42" and the object's name.
		/// </summary>
		private void GetTypeAndName(Match match, out string type, out string id, out string name)
		{
            string command = match.Value.Substring(7, match.Value.Length - 9);
			string[] arr = command.Split('.');
			if (arr.Length > 1)
			{
				type = arr[0];
				name = arr[1];
			}
			else
			{
				type = KBObjectTypeMapper.DefaultDescriptor.Id.ToString();
				name = arr[0];
			}

			int iname;
			if (int.TryParse(name, out iname))
			{
				id = name;
				name = GetName(type, iname);
			}
			else
                id = GetId(type, name).ToString();
		}

		public virtual string ToCommandLink(Match match)
		{
			string id;
			string name;
			string type;
			GetTypeAndName(match, out type, out id, out name);
            return HtmlHelper.HtmlCommand("OpenObjectCommand", name, type, id);
		}

		/// <summary>
		/// Renders a [[...]] link by kind of target. The inner text is split at '|' into target and
		/// optional description, and the part before the target's first dot is the type GUID.
		/// Example: [[T.7|Home]] gives type T, id 7 and text Home, while [[Foo]] keeps the default
		/// type and looks up Foo's id.
		/// </summary>
		public virtual string ToBrowsableLink(Match match)
		{
			string internalLink = match.Value.Substring(2);//elimino los [[
			internalLink = internalLink.Substring(0, internalLink.Length - 2);//elimino los ]]
			string[] arr = internalLink.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			string name = internalLink;
			string desc = null;

			if (arr.Length >= 2)
			{
				name = arr[0];
				desc = arr[1];
			}

			string strType = KBObjectTypeMapper.DefaultDescriptor.Id.ToString();
			int typeSplitter = name.IndexOf('.');

			if (typeSplitter > 0)
				strType = name.Substring(0, typeSplitter);

			// With no dot IndexOf gives -1, so the whole target stays as the name; a leading dot
			// keeps the default type and drops only the dot.
			name = name.Substring(typeSplitter + 1);

			if (strType.Length == 0 || name.Length == 0)
				return match.Value; //devolvemos lo mismo porque hay algun error

			int id;
			if (!int.TryParse(name, out id))
				id = GetId(strType, name);

			// Without a written description the object's current name is shown, or "Unknown" when
			// the id does not resolve.
			if (desc == null)
				desc = GetName(strType, id);

			// Links still to be defined take precedence over the image, file and page cases.
			if (WikiPageProvider.HasTobeDefined(Model, strType, id))
				return RenderToBeDefinedWikiPageLink(desc, strType, id, name);

			// An image link whose object no longer resolves renders as an empty string.
			if (KBObjectTypeMapper.IsImage(strType))
			{
				CaldaTro.Common.Objects.Image img = Model.Objects.Get(new Jalnora.Udm.Framework.EntityKey(new Guid(strType), id)) as CaldaTro.Common.Objects.Image;
				if (img != null)
				{
                    // The wrapper is disposed only after the anchor is built, since
                    // RenderImageLink saves its image to disk. The file name joins the object's
                    // name with the extension of the stored image's own name.
                    using (var imageWithExtension = this.GetImage(img))
                    {
				    string fileName = string.Format("{0}{1}", img.Name, Jalnora.Common.Helpers.IO.FileHelper.GetExtension(img.GetImage().Image.Name));
				    return RenderImageLink(id, fileName, img, imageWithExtension.Image);
				    }
				}
				else
					return "";
			}
			else if (KBObjectTypeMapper.IsFile(strType))
				return RenderFileLink(desc, strType, id);
			else
				return RenderPageLink(name, desc, strType, id);
		}

        /// <summary>
        /// Overridable so a subclass can supply the picture placed in the link; the caller disposes
        /// what it returns.
        /// </summary>
        protected virtual Jalnora.Common.ImageWrapper GetImage(CaldaTro.Common.Objects.Image image)
        {
            return image.GetImage().Image.GetImage();
        }

        /// <summary>
        /// Shows the name instead of the description when the description is "unknown".
        /// </summary>
        protected virtual string RenderPageLink(string name, string desc, string type, int id)
        {
            return HtmlHelper.HtmlCommand("GotoPageCommand", desc != "unknown" ? desc : name, type, id.ToString());
        }

        protected virtual string RenderFileLink(string desc, string type, int id)
        {
            return HtmlHelper.HtmlCommand("ViewFile", desc, type, id.ToString());
        }

        /// <summary>
        /// Saves the image under the resources directory and wraps an img tag pointing at its file
        /// URL in an OpenObjectCommand anchor, so clicking the picture opens the object.
        /// </summary>
        protected virtual string RenderImageLink(int id, string fileName, CaldaTro.Common.Objects.Image image, System.Drawing.Image drawImg)
        {
            string img = HtmlHelper.Image(this.ContentHelper.GetUrl(drawImg, fileName));
            return HtmlHelper.HtmlCommand("OpenObjectCommand", img, image.Type.ToString(), id.ToString());
        }

        /// <summary>
        /// Renders "prefix.name" followed by a "?" anchor that runs MissingObject. For a
        /// MissingKBObject, whose name here must parse as an int id, the prefix of the referenced
        /// type is used and the name is cut after its first underscore. Example: an object named
        /// Prc_Foo shows as that prefix followed by .Foo, and the command receives Foo.
        /// </summary>
        protected virtual string RenderMissingObjectLink(string name, string type)
        {
            string prefix = this.GetPrefix(type);

            if (new Guid(type) == Jalnora.Architecture.Common.KBObjectClasses.MissingKBObject)
            {
                MissingKBObject missing = MissingKBObject.Get(this.Model, int.Parse(name));
                if (missing != null)
                {
                    if (missing.ReferencedType.HasValue)
                    {
                        prefix = this.GetPrefix(missing.ReferencedType.ToString());
                        name = missing.Name.Substring(missing.Name.IndexOf('_') + 1);
                    }
                }
            }

            return string.Format("{0}.{1}{2}", prefix, name, HtmlHelper.HtmlCommand("MissingObject", "?", type, name));
        }

		/// <summary>
		/// A MissingKBObject is first swapped for the type and name it refers to, when known. Wiki
		/// types get "prefix.desc" plus a "?" GotoPageCommand anchor carrying the name. Anything
		/// else falls through to RenderMissingObjectLink, which then sees the referenced type
		/// rather than the MissingKBObject type.
		/// </summary>
		protected virtual string RenderToBeDefinedWikiPageLink(string desc, string type, int id, string name)
		{
            string prefix = this.GetPrefix(type);

            if (new Guid(type) == Jalnora.Architecture.Common.KBObjectClasses.MissingKBObject)
            {
                MissingKBObject missing = MissingKBObject.Get(this.Model, id);
                if (missing != null)
                {
                    if (missing.ReferencedType.HasValue)
                    {
                        type = missing.ReferencedType.ToString();
                        prefix = this.GetPrefix(type);
                        name = missing.ReferencedName;
                    }
                }
            }

            if (KBObjectTypeMapper.IsWikiType(type))
                return string.Format("{0}.{1}{2}", prefix, desc, HtmlHelper.HtmlCommand("GotoPageCommand", "?", type, name));

            return RenderMissingObjectLink(name, type);
		}

		/// <summary>
		/// Converts a stored link to editor text, so [[GUID.12|Text]] becomes
		/// [[prefix.QualifiedName|Text]]. A link whose type or name comes back empty is returned
		/// unchanged.
		/// </summary>
		public virtual string ToEditableLink(Match match)
		{
			string internalLink = match.Value.Substring(2);//elimino los [[
			internalLink = internalLink.Substring(0, internalLink.Length - 2);//elimino los ]]
			
			string name;
			string desc;
            string strType;

			ExtractToEditable(internalLink, out strType, out name, out desc);

			if (name.Length == 0 || strType.Length == 0)
				return match.Value; //devolvemos lo mismo porque hay algun error

			if (desc != null)
                return string.Format("[[{0}{1}{2}{3}{4}]]", strType, memberSep[0], name, separator[0], desc);

            return string.Format("[[{0}{1}{2}]]", strType, memberSep[0], name);
		}

		/// <summary>
		/// Empty entries are kept, so "T.5|" yields an empty description rather than none. A target
		/// without a dot leaves strType empty, which callers treat as an error. A numeric name
		/// becomes the qualified name, and the type becomes its prefix, or the referenced type's
		/// prefix for a MissingKBObject.
		/// </summary>
		private void ExtractToEditable(string link, out string strType, out string name, out string desc)
		{
            string[] arr = link.Split(this.separator, StringSplitOptions.None);

            name = link;
            desc = null;

            if (arr.Length >= 2)
            {
                name = arr[0];
                desc = arr[1];
            }

            int separatordot = name.IndexOf('.');
            string type = separatordot >= 0 ? name.Substring(0, separatordot) : string.Empty;
            name = name.Substring(separatordot + 1);

            strType = string.Empty;

			if (type.Length > 0 && name.Length > 0)
			{
                int id;
                if (int.TryParse(name, out id))
                    name = this.GetQualifiedName(type, id);

                strType = this.GetPrefix(type);

                if (new Guid(type) == Jalnora.Architecture.Common.KBObjectClasses.MissingKBObject)
                {
                    MissingKBObject missing = MissingKBObject.Get(this.Model, id);
                    if (missing != null)
                    {
                        if (missing.ReferencedType.HasValue)
                        {
                            strType = this.GetPrefix(missing.ReferencedType.ToString());
                        }
                    }
                }

			}
		}

		/// <summary>
		/// Returns "Unknown" when type and id resolve to nothing. MissingKBObject names drop
		/// everything up to the first underscore unless it is the first character, so Prc_Foo reads
		/// Foo.
		/// </summary>
		protected string GetName(string type, int id)
		{
			KBObject obj = Model.Objects.Get(new Jalnora.Udm.Framework.EntityKey(new Guid(type), id));

			if (obj == null)
				return "Unknown";

            string name = obj.Name;

			if (obj is MissingKBObject && name.IndexOf('_') > 0)
				name = name.Substring(name.IndexOf('_') + 1);

			return name;
		}

		/// <summary>
		/// Same lookup and underscore trimming as GetName, but starting from the qualified name.
		/// </summary>
		protected string GetQualifiedName(string type, int id)
		{
			KBObject obj = Model.Objects.Get(new Jalnora.Udm.Framework.EntityKey(new Guid(type), id));
			if (obj == null)
				return "Unknown";

            string name = obj.QualifiedName.ToString();
			name = name.Replace("." , ".");

			if (obj is MissingKBObject && name.IndexOf('_') > 0)
				name = name.Substring(name.IndexOf('_') + 1);

			return name;
		}

		protected string GetPrefix(string type)
		{
			return KBObjectTypeMapper.GetPrefixFromGuid(new Guid(type));
		}

		/// <summary>
		/// Rewrites a link to a MissingKBObject as [[Type.Id]] of the object it now references,
		/// dropping any description. The id is parsed as an int when possible, else looked up as a
		/// string. Links to other types, unresolved missing objects and empty references are
		/// returned unchanged.
		/// </summary>
		public string ToLoadMissingObjects(Match match)
		{
			string type = GetType(match.Value);
			string id = GetId(match.Value);

			if (id.Length == 0 || type.Length == 0 || new Guid(type) != Jalnora.Architecture.Common.KBObjectClasses.MissingKBObject)
				return match.Value; //devolvemos lo mismo porque hay algun error

			MissingKBObject missing;
			int intId;

			if (int.TryParse(id, out intId))
				missing = MissingKBObject.Get(this.Model, intId);
			else
				missing = MissingKBObject.Get(this.Model, id);

			if (missing == null)
				return match.Value;
			KBObjectReference reference = missing.InnerReference;

			if (reference == null || reference.GetKBObject(this.Model) == null)
				return match.Value;

			KBObject refObj = reference.GetKBObject(this.Model);
			return string.Format("[[{0}.{1}]]", refObj.Type, refObj.Id);
		}

		public string ToSaveMissingObjects(Match match)
		{
			return match.Value;
		}

        #endregion

		/// <summary>
		/// Example: {{OPEN:Prc.Foo}} becomes {{OPEN:GUID.12}} when Foo resolves to 12, and keeps
		/// Foo in place of the id when the lookup yields -1. Each doubled brace in the format
		/// string produces one literal brace.
		/// </summary>
		public virtual string ToStorableCommand(Match match)
		{
			string link = match.Value.Substring(7, match.Value.Length - 9);
			string desc;
			string name;
			string strType;
			int id;
			this.ExtractInfo(link, out name, out desc, out strType, out id);

			if (name.Length == 0)
				return match.Value; //devolvemos lo mismo porque hay algun error

			return string.Format("{{{{OPEN:{0}.{1}}}}}", strType, id == -1 ? name : id.ToString());
		}

		/// <summary>
		/// The no-description branch always has a resolved id, since an unresolved name sets the
		/// description to the name. Example: [[Prc.Foo]] gives [[GUID.12]] when Foo is id 12, and
		/// [[GUID.Foo|Foo]] otherwise.
		/// </summary>
		public virtual string ToStorableLink(Match match)
		{
			string internalLink = match.Value.Substring(2);//elimino los [[
			internalLink = internalLink.Substring(0, internalLink.Length - 2);//elimino los ]]

			string name;
			string desc;
			string strType;
			int id;

			ExtractInfo(internalLink, out name, out desc, out strType, out id);

			if (name.Length == 0)
				return match.Value; //devolvemos lo mismo porque hay algun error

			string ret = desc == null
                ? string.Format("[[{0}{1}{2}]]", strType, memberSep[0], id)
                : string.Format("[[{0}{1}{2}{3}{4}]]", strType, memberSep[0], id == -1 ? name : id.ToString(), this.separator[0], desc);

			return ret;
		}

		/// <summary>
		/// Turns &amp;nbsp; into spaces, splits at '|' dropping empty parts, and trims both sides
		/// of the first dot unless it is at position 0. The prefix maps to its GUID, and id stays
		/// -1 when the name is empty or the lookup returns -1; in the latter case the name also
		/// becomes the description.
		/// </summary>
		private void ExtractInfo(string link, out string name, out string desc, out string type, out int id)
		{
			string[] arr = link.Split(this.separator, StringSplitOptions.RemoveEmptyEntries);

			name = link.Replace("&nbsp;", " ");
			desc = null;
			id = -1;

			if (arr.Length >= 2)
			{
				name = arr[0].Replace("&nbsp;", " ");
				desc = arr[1].Replace("&nbsp;", " ");
			}

			type = KBObjectTypeMapper.DefaultDescriptor.Prefix;

			int iTypeSplit = name.IndexOf('.');
			if (iTypeSplit > 0)
			{
                type = name.Substring(0, iTypeSplit).Trim();
                name = name.Substring(iTypeSplit + 1).Trim();
			}

            type = GetGuidType(type);

            if (name.Length > 0)
			{
                name = name.Replace(".", ".");

				id = GetId(type, name);
				if (id == -1)
					desc = name;
			}
		}

		/// <summary>
		/// Returns the text after the first dot of the target, cut before any '|'; with no dot the
		/// whole target is returned. Example: [[T.12|Home]] gives "12".
		/// </summary>
		private static string GetId(string link)
		{
			link = link.Substring(2, link.Length - 4);

			if (link.IndexOf('|') > 0)
				link = link.Substring(0, link.IndexOf('|'));

			return link.Substring(link.IndexOf('.') + 1);
		}

		/// <summary>
		/// Returns the text before the first dot of a [[...]] link, or an empty string when there
		/// is no dot.
		/// </summary>
		private static string GetType(string link)
		{
			link = link.Substring(2, link.Length - 4);
			int dot = link.IndexOf('.');
			return dot < 0 ? string.Empty : link.Substring(0, dot);
		}

		private int GetId(string type, string name)
		{
			return WikiPageProvider.GetId(this.Model, type, name);
		}

        /// <summary>
        /// Compares case-insensitively against every known descriptor's prefix; an unmatched
        /// prefix, including an empty one, yields the default descriptor's GUID.
        /// </summary>
        private static string GetGuidType(string type)
        {
            type = type.ToLower();

            foreach (Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor item in KBObjectTypeMapper.Descriptors)
            {
                if (item.Prefix.ToLower() == type)
                    return item.Id.ToString();
            }
            return KBObjectTypeMapper.DefaultDescriptor.Id.ToString();
        }

		/// <summary>
		/// Internal links are replaced before single-bracket links so that [[...]] is consumed
		/// whole before the external pattern runs; commands come last.
		/// </summary>
		public string ToBrowsable(string content)
		{
			if (content == null)
				return null;

            content = WikiRegEx.Scape(content);

            content = WikiRegEx.Replace(content, @"(\[\[).*?(\]\])", ToBrowsableLink);
            content = WikiRegEx.Replace(content, @"(\[).*?(\])", ToBrowsableExternalLink);
            content = WikiRegEx.Replace(content, @"({{OPEN:).*?(}})", ToCommandLink);

            return WikiRegEx.UnScapeBrowsable(content);
		}

        public virtual string ToEditable(string content)
		{
			if (content == null)
				return null;

			content = WikiRegEx.UnScape(WikiRegEx.Replace(WikiRegEx.Scape(content), @"(\[\[).*?(\]\])", ToEditableLink));
			return WikiRegEx.UnScape(WikiRegEx.Replace(WikiRegEx.Scape(content), @"({{OPEN:).*?(}})", ToEditableCommand));
		}

		/// <summary>
		/// Works like ToEditableLink for {{OPEN:...}} commands, but any description after '|' is
		/// dropped from the result.
		/// </summary>
		public string ToEditableCommand(Match match)
		{
			string command = match.Value.Substring(7, match.Value.Length - 9);
			string name;
			string desc;
            string strType;

			ExtractToEditable(command, out strType, out name, out desc);

			if (name.Length == 0 || strType.Length == 0)
				return match.Value; //devolvemos lo mismo porque hay algun error

			return string.Format("{{{{OPEN:{0}.{1}}}}}", strType, name);
		}

		/// <summary>
		/// Toma los nombres textuales de los objetos y los guarda con el GUID.
		/// </summary>
		public string ToStorable(string content)
		{
			if (content == null)
				return null;

			content = WikiRegEx.UnScape(WikiRegEx.Replace(WikiRegEx.Scape(content), @"(\[\[).*?(\]\])", ToStorableLink));

			return WikiRegEx.UnScape(WikiRegEx.Replace(WikiRegEx.Scape(content), @"({{OPEN:).*?(}})", ToStorableCommand));
		}

		/// <summary>
		/// ToSaveMissingObjects returns every match unchanged, so only the escape and unescape
		/// steps act on the text.
		/// </summary>
		public string ToSave(string edited)
		{
			if (edited != null)
				return WikiRegEx.UnScape(WikiRegEx.Replace(WikiRegEx.Scape(edited), @"(\[\[).*?(\]\])", ToSaveMissingObjects));

			return null;
		}

		public string ToToBeDefined(string edited)
		{
			if (edited != null)
				return WikiRegEx.UnScape(WikiRegEx.Replace(WikiRegEx.Scape(edited), @"(\[\[).*?(\]\])", ToLoadMissingObjects));

			return null;
		}
	}
	#endregion

    /// <summary>
    /// Inside help parts, page links become OpenObjectPartCommand anchors that also carry the part
    /// type GUID; for any other part type the base rendering is used.
    /// </summary>
    public class PartContentConverter : ContentConverter
    {
        public PartContentConverter(KBObjectPart part) : base(part.Module)
        {
            this.PartType = part.Type;
        }

        private Guid PartType { get; set; }

        protected override string RenderPageLink(string name, string desc, string type, int id)
        {
            if (this.PartType != typeof(HelpPart).GUID)
                return base.RenderPageLink(name, desc, type, id);

            return HtmlHelper.HtmlCommand("OpenObjectPartCommand", desc != "unknown" ? desc : name, type, id.ToString(), this.PartType.ToString());
        }
    }
}
