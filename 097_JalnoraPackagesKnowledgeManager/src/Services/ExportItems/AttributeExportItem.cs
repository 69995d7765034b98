/*
 * Reads an exported attribute into an attribute object during import. The provider's knowledge
 * manager resolver is swapped for the import resolver and the Importing flag is raised while the
 * shared read runs. A finally block restores both, so a failed read leaves the object as it was.
 */
using Jalnora.KM.Framework.Objects;
using System;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
    class AttributeExportItem : ExportItem
    {
        public AttributeExportItem(XmlReader navig, KMFileInfo kminfo)
            : base(navig, CaldaTro.Common.ObjClass.Attribute, kminfo)
        {
        }

        protected override void ReadData(KBObject kbObject)
        {
            Attribute att = (Attribute)kbObject;

            IReferenceResolver currentResolver = null;
            // Providers that don't implement ISupportKnowledgeManager keep their resolver; only
            // the Importing flag changes for them.
            ISupportKnowledgeManager iSKM = att.TypeDescriptor.Provider as ISupportKnowledgeManager;
            if (iSKM != null)
            {
                currentResolver = iSKM.ReferenceResolver;
                iSKM.ReferenceResolver = ReferenceResolver.ImportResolver;
            }
            // The prior value is restored rather than false, so an outer import that already set
            // Importing keeps it set.
            bool currentImporting = att.Flags.Importing;
            try
            {
                att.Flags.Importing = true;
                Attribute_KMFuncs.ReadFrom(Navigator, Model, att, Options, ReferenceResolver.ImportResolver, InternalOutput);
            }
            finally
            {
                att.Flags.Importing = currentImporting;
                if (iSKM != null)
                    iSKM.ReferenceResolver = currentResolver;
            }
        }
    }
}
