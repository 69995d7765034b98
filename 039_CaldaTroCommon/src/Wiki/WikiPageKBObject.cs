/*
 * Defines the knowledge-base object type for wiki documents, composed of a DocumentationPart that
 * the Part property finds and caches. Its property setup hangs a resolver on Name, Description and
 * Folder and adds a hidden IsMain flag. HasBackLinks looks for incoming references marked with
 * WIKI_LINK_TYPE.
 */
namespace CaldaTro.Common.Wiki
{
	using System;
	using System.Runtime.InteropServices;
	using Jalnora.Common.Properties;
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Architecture.Common.Objects;
	using CaldaTro.Common.Parts;
	using Jalnora.Udm.Framework;
	using Jalnora.Udm.Framework.References;
    using CaldaTro.Common.Wiki.Resolvers;
    using System.ComponentModel;
    using Jalnora.Common.Helpers;
    using System.Text.RegularExpressions;


	[Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor("38E2D36B-1E01-4dd2-B06C-C38C13516096", "Document", "Document", "CaldaTro.Common.Resources.Images,Documentation",
			Jalnora.Architecture.Common.ObjectTypeFlags.DefaultVisibleInKE | Jalnora.Architecture.Common.ObjectTypeFlags.VisibleInExplorer,
			Namespace="WikiPage")]
	[Jalnora.Architecture.Common.Descriptors.KBObjectComposition(true, typeof(DocumentationPart))]
	[Guid("FAEB588C-DCCE-4dad-9AF3-CDD11B961A32")]
	public class WikiPageKBObject : KBObject, IDescriptive
	{
		/// <summary>
		/// Link type that marks references between wiki pages; HasBackLinks here and the provider's
		/// back-link methods filter on it.
		/// </summary>
		public const int WIKI_LINK_TYPE = 9454;

		/// <summary>
		/// typeof(WikiPageKBObject).GUID comes from the Guid attribute above, the same value the
		/// provider holds as its object class.
		/// </summary>
		public WikiPageKBObject(Jalnora.Architecture.Common.Objects.KBModel model) : base(model, typeof(WikiPageKBObject).GUID)
		{
		}

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);

            PropDefinition f = propDefinition.GetPropDefinition("Name");
            f.Resolvers.Add(new WikiPageNameReadonlyResolver());

            f = propDefinition.GetPropDefinition("Description");
            f.Resolvers.Add(new WikiPageNameReadonlyResolver());

            f = propDefinition.GetPropDefinition("Folder");
            f.Resolvers.Add(new WikiPageNameReadonlyResolver());

            // Hidden from property grids and false by default; the provider sets it when it
            // creates the root module's main page.
            f = new PropDefinition("IsMain", typeof(bool));
            f.Attributes = new System.Attribute[] { BrowsableAttribute.No };
            f.DefaultValue = false;
            propDefinition.Add(f);
		}

		public bool HasBackLinks()
		{
			foreach (EntityReference reference in this.GetReferencesTo())
			{
				if (reference.LinkType == WIKI_LINK_TYPE)
					return true;
			}
			return false;
		}

		private DocumentationPart m_part;
		public DocumentationPart Part
		{
			get
			{
				// If the part lookup yields null, nothing is cached and the next call looks again.
				if (m_part != null)
					return m_part;

				m_part = (DocumentationPart)this.Parts[typeof(DocumentationPart).GUID];
				return m_part;
			}
		}

		protected override Regex RegexValidateName
		{
			get { return null; }
		}

		string IDescriptive.Type { get { return "Document"; } }
		string IDescriptive.Description { get { return this.Name; } }
		bool IDescriptive.IsReadOnly { get { return this.IsReadOnly; } }
	}
}
