/*
 * Finds, creates and saves wiki pages stored as WikiPageKBObject instances, and answers link
 * questions about them. Link text is either a type prefix and a name joined by a dot, parsed by
 * ParseLink, or a type GUID string plus a numeric id or name, resolved by GetPage and GetId.
 * GetPage returns a page's DocumentationPart, creating an unsaved object and an empty default page
 * when none exists; SetPage saves the object and then raises PageSaved.
 */
namespace CaldaTro.Common.Wiki
{
	using System;
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Architecture.Common.Objects;
	using System.Collections.Generic;
	using CaldaTro.Common.Parts;
	using Jalnora.Udm.Framework;
	using Jalnora.Architecture.Common;
	using Jalnora.Udm.Framework.References;
    using Jalnora.Common.Helpers;

    public class WikiPageProvider
	{
		static readonly Guid m_objClass = new Guid("FAEB588C-DCCE-4dad-9AF3-CDD11B961A32");
		
		#region Events
		public delegate void PageSavedHandler(DocumentationPart doc);
		public event PageSavedHandler PageSaved;
		#endregion Events

		#region Static Methods
		public static IEnumerable<KBObject> GetAllVersions(DocumentationPart part)
		{
			return part.Model.Objects.GetVersions(part.KBObject.Key);
		}

		public static bool HasTobeDefined(KBModel model, string type, int id)
		{
			// The type must be a GUID string, or the Guid constructor throws; -1 is the id GetId
			// returns when no object was found.
			return id == -1 || new Guid(type) == KBObjectClasses.MissingKBObject;
		}

		public bool HasBackLinks(KBObject document)
		{
			foreach (EntityReference reference in document.GetReferencesTo())
			{
				if (reference.LinkType == WikiPageKBObject.WIKI_LINK_TYPE)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Iterates lazily: references are read only as the caller enumerates, yielding the source
		/// key of each wiki-type link.
		/// </summary>
		public IEnumerable<EntityKey> GetBackLinks(DocumentationPart part)
		{
			foreach (EntityReference reference in part.KBObject.GetReferencesTo())
			{
				if (reference.LinkType == WikiPageKBObject.WIKI_LINK_TYPE)
					yield return reference.From;
			}
		}

		public static bool Exists(KBModel model, string type, int id)
		{
			return null != model.Objects.Get(new EntityKey(new Guid(type), id));
		}

		public static bool Exists(KBModel model, string pageName)
		{
			Guid type;
			QualifiedName name;
			return ParseLink(model, pageName, out type, out name) && model.Objects.Exists(type, name);
		}

		#region Use in Wiki Properties

		/// <summary>
		/// Splits at the first dot, so for "Abc.Some.Page" the prefix "Abc" selects a type
		/// descriptor and "Some.Page" becomes the name; on false the outputs stay Guid.Empty and
		/// null.
		/// </summary>
		public static bool ParseLink(KBModel model, string link, out Guid type, out QualifiedName name)
		{
			type = Guid.Empty;
			name = null;

			if (link.IndexOf('.') == -1)
			{
				return false;
			}

			string prefix = link.Substring(0, link.IndexOf('.'));
			KBObjectDescriptor descriptor = KBObjectTypeMapper.GetDescriptorFromPrefix(prefix);

			if (descriptor == null)
				return false;

			type = descriptor.Id;
			name = new QualifiedName(link.Substring(link.IndexOf('.') + 1));
			return true;
		}

		public static int GetId(KBModel model, string guid, string name)
		{
			KBObject obj = null;
            // Dotted names are looked up as qualified names directly; bare names are resolved
            // starting from the root module.
            if (name.Contains("."))
            {
                obj = model.Objects.Get(new Guid(guid), new QualifiedName(name));
            }
            else
            {
                obj = KBObject.ResolveName(model.RootModule, new Guid(guid), name);
            }
			if (obj != null)
				return obj.Id;
			return -1;
		}

		public DocumentationPart GetPage(KBModel model, string type, string id)
		{
            int idInt = 0;
            if (int.TryParse(id, out idInt))
            {
                KBObject kbObj = model.Objects.Get(new EntityKey(new Guid(type), idInt));
                if (kbObj != null)
                {
                    foreach (KBObjectPart part in kbObj.Parts)
                    {
                        if (part.GetType() == typeof(CaldaTro.Common.Parts.DocumentationPart))
                            return part as DocumentationPart;
                    }
                    return null; 
                }
            }

            // Reached when the id is not a number or no object has that key. The comparison is
            // against Guid.ToString(), which is lowercase with hyphens, so only that form of the
            // type string falls back to a lookup by name.
            if (type == typeof(WikiPageKBObject).GUID.ToString())
                return GetPage(model, id);

            return null; 
		}

		public DocumentationPart GetPage(KBModel model, string name)
		{
			QualifiedName qname = GetQualifiedName(model, name);
			Module module = (qname.GetModule(model) ?? model.RootModule);

			WikiPageKBObject doc = KBObject.Get(model, typeof(WikiPageKBObject).GUID, qname) as WikiPageKBObject;
			if (doc == null)
			{
				doc = KBObject.Create<WikiPageKBObject>(model);
				doc.Module = module;
				doc.Name = qname.ObjectName;
				// Only a page named like MainPageDefaults.Name in the root module gets the IsMain
				// flag and the fixed main page Guid.
				if (module == model.RootModule && name == MainPageDefaults.Name)
				{
					doc.SilentSetPropertyValue("IsMain", true);
					doc.Guid = MainPageDefaults.Guid;
				}
			}
			if (doc.Part.Page == null)
				doc.Part.Page = GetDefault(module, name);
			return doc.Part;
		}

		private QualifiedName GetQualifiedName(KBModel model, string fullName)
		{
			QualifiedName name = null;

			if (!String.IsNullOrEmpty(fullName))
			{
				Module module = null;

				string moduleName = fullName;
				// For "Mod.talk:Foo" the text before ".talk:" names the module, falling back to
				// the root module, and "Foo" is the object name; "talk:Foo" stays whole but is
				// placed in the root module.
				int talkIndex = moduleName.IndexOf(".talk:", StringComparison.InvariantCultureIgnoreCase);

				if (talkIndex > 0)
				{
					module = Jalnora.Architecture.Common.Objects.Module.Get(model, new QualifiedName(moduleName.Substring(0, talkIndex))) ?? model.RootModule;
					fullName = fullName.Substring(talkIndex + ".talk:".Length);
				}
				else if (moduleName.StartsWith("talk:", StringComparison.InvariantCultureIgnoreCase))
				{
					module = model.RootModule;
				}
				name = (module == null)
					? new QualifiedName(fullName)
					: new QualifiedName(module, fullName);
			}
			return name;
		}

		public void SetPage(DocumentationPart part)
		{
			part.KBObject.Save();

			if (PageSaved != null)
				PageSaved(part);
		}

		#endregion Use in Wiki Properties

		public static WikiPage GetDefault(Module module, string name)
		{
			return new WikiPage(module, name, string.Empty);
		}

		public static WikiPage GetDefault(Module module, string guid, string name)
		{
			return new WikiPage(module, name, string.Empty);
		}

		public static WikiPage GetDefault(KBObject obj)
		{
			return new WikiPage(obj.Module, obj.Name, string.Empty);
		}

		#endregion Static Methods
	}
}
