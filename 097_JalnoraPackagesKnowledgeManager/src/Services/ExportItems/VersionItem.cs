/*
 * Treats the knowledge base version properties as an environment item. Its environment is the
 * design model, with the properties from the import applied to it. Its key and version id come
 * from the model's KBVersion, not from the imported data.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Packages.KnowledgeManager.Resources;


namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
    internal class VersionItem : EnvironmentItem
    {
        public VersionItem(XmlReader navig, KMFileInfo kminfo)
            : base(navig, typeof(KBModel).GUID, Messages.KBVersionProperties, kminfo)
        {
        }

        /// <summary>
        /// The copy is built with no reader, and Clone then copies Content and User onto it.
        /// </summary>
        VersionItem(VersionItem item)
            : this(null, item.ImportFileInfo)
        {
        }

        public override string GetFullName()
        {
            return this.Name;
        }

        /// <summary>
        /// Properties are read onto the design model on every call, so the returned model already
        /// carries the imported values.
        /// </summary>
        protected override KBModel GetEnvironment()
        {
            KBModel version = this.Model.Environment.DesignModel;
            ReadProperties(version);
            return version;
        }

        public override IExportItem Clone()
        {
            return new VersionItem(this)
            {
                Content = this.Content,
                User = this.User
            };
        }

        public override EntityKey Key
        {
            get
            {
                // The key always follows the current model's version, whatever the import
                // contained.
                return Model.KBVersion.Key;

            }
        }

        public override int VersionId { get { return Model.KBVersion.VersionId; } }
    }
}
