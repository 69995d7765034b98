/*
 * Declares the workflow document as a KB object type: its descriptor and property-definition
 * attributes register the type and name the loader of its properties, while its static members
 * create documents in a model or find them in the model's typed collection of documents by id, by
 * qualified name or all at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;

using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.Common.Objects
{
    /// <summary>
    /// A workflow document: a document type that activities and roles create, read, update or delete.
    /// </summary>
    [KBObjectDescriptor("F007F47A-72C4-4e29-B073-77D6F0E9A8EF", "DocumentObject", "DocumentObject", "Jalnora.Aldanix.Common.Resources.Images, Document",
        Description = "Workflow document",
        Namespace = "Documents",
        Flags = ObjectTypeFlags.ShowInTree | ObjectTypeFlags.AllowFavorite)]
	[ObjectPropertyDefinition("Document", DefinitionLoader = "CaldaTro.Resolvers.DocumentDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	[Guid("2F4A9C63-7E15-4B8D-B0C2-91D3E6A5F47B")]
    public class DocumentObject : KBObject
    {
        /// <summary>
        /// Passes the GUID declared by this class's Guid attribute to the base as the object's
        /// type.
        /// </summary>
        public DocumentObject(KBModel model) : base(model, typeof(DocumentObject).GUID) { }

        public static DocumentObject Create(KBModel model)
        {
            return Create<DocumentObject>(model);
        }

        public static DocumentObject Get(KBModel model, int id)
        {
            return model.GetObjects<DocumentObject>().Get(id);
        }

        /// <summary>
        /// Looks up by qualified name in the same collection that the id overload and GetAll use.
        /// </summary>
        public static DocumentObject Get(KBModel model, QualifiedName name)
        {
            return model.GetObjects<DocumentObject>().Get(name);
        }

        public static IEnumerable<DocumentObject> GetAll(KBModel model)
        {
            return model.GetObjects<DocumentObject>();
        }

        protected override Regex RegexValidateName
        {
            get { return null; }
        }

        /// <summary>
        /// The text of a document is its name only.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
	}
}
