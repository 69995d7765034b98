/*
 * Knowledge-base object for an attached file, made of a WikiBlobPart that holds the content and a
 * DocumentationPart. The two part accessors search Parts until they find their part and then cache
 * it. The object adds three extraction properties: Extract, with a default of No, and Generator
 * and ExtractToPath, whose behaviour depends on resolvers. Static helpers fetch one or all
 * instances from a model, and the IDescriptive members expose a fixed type label and the object's
 * name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Wiki
{
    [KBObjectCompositionAttribute(true, typeof(WikiBlobPart), typeof(CaldaTro.Common.Parts.DocumentationPart))]
    [Guid("1132AC08-290F-4fd1-BD18-64777B7329D1")]
    [KBObjectDescriptor("38E2D36B-1E01-4dd2-B06C-C38C13516096", "File", "File", "CaldaTro.Common.Resources.Images,Files", ObjectTypeFlags.Creatable,
        Namespace = "WikiFile", ModuleAssociation = Jalnora.Architecture.Common.ModuleAssociation.None)]
    public class WikiFileKBObject : KBObject, IBlobWikiObject, IDescriptive
    {

        public WikiFileKBObject(KBModel model)
            : base(model, typeof(WikiFileKBObject).GUID)
        {
        }

        public WikiBlobPart BlobPart
        {
            get
            {
                // Once found, the part is cached. If there is no blob part, every call scans again
                // and returns null; if there are several, the loop keeps the last one because it
                // does not break.
                if (m_blobPart != null)
                {
                    return m_blobPart;
                }
                
                foreach (KBObjectPart part in Parts)
                {
                    if (part is WikiBlobPart)
                    {
                        m_blobPart = part as WikiBlobPart;
                    }
                }
                
                return m_blobPart;
            }
        }

        public CaldaTro.Common.Parts.DocumentationPart Part
        {
            get
            {
                // Uses the same caching as BlobPart: a miss rescans on each call, and the last
                // matching part wins.
                if (m_part != null)
                {
                    return m_part;
                }

                foreach (KBObjectPart part in Parts)
                {
                    if (part is CaldaTro.Common.Parts.DocumentationPart)
                    {
                        m_part = part as CaldaTro.Common.Parts.DocumentationPart;
                    }
                }

                return m_part;
            }
        }

        protected override Regex RegexValidateName
        {
            get { return null; }
        }

        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            base.ExtendObjectPropertyDefinition(propDefinition);

            // Extract defaults to CopyCondition.No.
            PropDefinition prop = new PropDefinition(PROP_EXTRACT, typeof(CopyCondition));
            prop.DefaultValue = CopyCondition.No;
            propDefinition.Add(prop);

            prop = new PropDefinition(PROP_GENERATOR, typeof(CopyFor));
            prop.DefaultValue = CopyFor.Any;
            // Generator defaults to CopyFor.Any and carries the same resolver type as
            // ExtractToPath.
            prop.Resolvers.Add(new CaldaTro.Common.Wiki.Resolvers.CopyConditionDependentApplyResolver());
            propDefinition.Add(prop);

            // ExtractToPath starts with no directory and gets two resolvers, added in this order.
            prop = new PropDefinition(PROP_EXTRACT_TO_PATH, typeof(CaldaTro.Common.CustomTypes.DirectoryType));

            prop.DefaultValue = null;
            prop.DisplayName = "Extract to path";

            prop.Resolvers.Add(new CaldaTro.Common.Wiki.Resolvers.CopyConditionDependentApplyResolver());
            prop.Resolvers.Add(new CaldaTro.Common.Wiki.Resolvers.CopyToValidResolver());

            propDefinition.Add(prop);
        }

        
        public static WikiFileKBObject Get(KBModel model, int id)
        {
            // Looks up by numeric id in the model's typed collection; a second overload looks up
            // by qualified name.
            return model.GetObjects<WikiFileKBObject>().Get(id);
        }

        public static WikiFileKBObject Get(KBModel model, QualifiedName name)
        {
            return model.GetObjects<WikiFileKBObject>().Get(name);
        }

        public static IEnumerable<WikiFileKBObject> GetAll(KBModel model)
        {
            return model.GetObjects<WikiFileKBObject>();
        }

        #region IDescriptive members

        string IDescriptive.Type
        {
            get { return "File"; }
        }

        string IDescriptive.Description
        {
            // The description is simply the object's name.
            get { return this.Name; }
        }

        bool IDescriptive.IsReadOnly
        {
            get { return base.IsReadOnly; }
        }

        #endregion

        /// <summary>
        /// 100000 bytes is the decimal kilobyte count, about 97.7 KiB.
        /// </summary>
        public const long MAXFILESIZE = 100000; //Max size on bytes = 100kb

        /// <summary>
        /// Caches filled lazily by BlobPart and Part.
        /// </summary>
        private WikiBlobPart m_blobPart;
        private CaldaTro.Common.Parts.DocumentationPart m_part;
        public const string PROP_EXTRACT = "Extract";
        public const string PROP_GENERATOR = "Generator";
        public const string PROP_EXTRACT_TO_PATH = "ExtractToPath";
    }
}
