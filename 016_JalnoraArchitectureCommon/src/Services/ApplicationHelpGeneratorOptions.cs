/*
 * Property-bag options for help generation, tied to one knowledge base. The class attribute names
 * its property definition and a loader type by string, and the constructor seeds the bag's Model
 * property from kb.DesignModel, so kb must not be null. The IDescriptive members return fixed text
 * and never report read-only.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using System.Xml.Serialization;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Collections;
using System.Xml.Schema;
using System.ComponentModel;
using System;
using Jalnora.Common.Helpers;

namespace Jalnora.Architecture.Common.Services
{
    [ObjectPropertyDefinition("HELPGENSETTINGS", DefinitionLoader="CaldaTro.Resolvers.HELPGENSETTINGSDefinitionLoader, CaldaTro.Resolvers")]
    public class ApplicationHelpGeneratorOptions : Jalnora.Common.Properties.PropertiesObject, IDescriptive
    {
        KnowledgeBase m_KB;
        public ApplicationHelpGeneratorOptions(KnowledgeBase kb)
        {
            m_KB = kb;
            InternalBag.SetPropertyValue("Model", kb.DesignModel);
        }

        public KnowledgeBase KB { get { return m_KB; } }

        public string Type
        {
            get { return "Help Generator"; }
        }

        public string Description
        {
            get { return "Options"; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }
    }
}
