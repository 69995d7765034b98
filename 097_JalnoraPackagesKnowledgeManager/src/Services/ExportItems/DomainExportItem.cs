/*
 * Reads a domain during import and, when its XML names a base domain, links the imported domain to
 * it. The base read runs first, the lookup uses the item's Model, and a named domain that can't be
 * found stops the read with an exception.
 */
using Jalnora.KM.Framework.Objects;
using Jalnora.KM.Framework.Services.ForeignIdentityMap;
using System;
using System.Xml;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.KnowledgeManager.Tasks;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
    class DomainExportItem : ExportItem
    {
        public DomainExportItem(XmlReader navig, KMFileInfo kminfo)
            : base(navig, CaldaTro.Common.ObjClass.Domain, kminfo)
        {
        }

        protected override void ReadData(KBObject kbObject)
        {
            base.ReadData(kbObject);
            string domainName = (string)(Jalnora.Common.Helpers.Xml.XPathNavHelper.ReadStr(Navigator, "Domain"));
            // A missing or empty Domain value leaves DomainBasedOn as the base read left it.
            if (domainName != null && domainName.Length > 0)
            {
                Domain baseDomain = Domain.Get(Model, domainName);
                if (baseDomain == null)
                    throw new Exception(Jalnora.Packages.KnowledgeManager.Resources.Messages.FormatMEAttBasedOnDomNotDefined(domainName));
                ((Domain)kbObject).DomainBasedOn = baseDomain;
            }
        }
    }
}
