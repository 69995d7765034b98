/*
 * Property-bag options for importing application help, tied to one knowledge base; the attribute
 * names its definition and loader by string, and the constructor sets the bag's Model property
 * from kb.DesignModel, so kb must not be null.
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
    [ObjectPropertyDefinition("HELPIMPSETTINGS", DefinitionLoader = "CaldaTro.Resolvers.HELPIMPSETTINGSDefinitionLoader, CaldaTro.Resolvers")]
    public class ApplicationHelpImportOptions : Jalnora.Common.Properties.PropertiesObject, IDescriptive
    {
        KnowledgeBase m_KB;
        public ApplicationHelpImportOptions(KnowledgeBase kb)
        {
            m_KB = kb;
            InternalBag.SetPropertyValue("Model", kb.DesignModel);
        }

        public KnowledgeBase KB { get { return m_KB; } }

        public string Type
        {
            get { return "Import Application Help"; }
        }

        public string Description
        {
            get { return "Options"; }
        }

        /// <summary>
        /// Implemented explicitly, so IsReadOnly is reachable only through an IDescriptive
        /// reference; it always returns false.
        /// </summary>
        bool Jalnora.Common.Properties.IDescriptive.IsReadOnly
        {
            get { return false; }
        }
    }
}
