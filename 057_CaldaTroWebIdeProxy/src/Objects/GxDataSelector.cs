/*
 * Wraps a DataSelector knowledge-base object for the web IDE and exposes its documentation as a
 * part, plus a text rendering of its structure. CreateParts builds and registers the single
 * documentation part, and the Documentation getter calls OnBeforeReadPart before returning it.
 * StructureString reads the selector's parameters and the root's conditions, orders and attributes
 * on each call. It emits them as four labeled brace blocks.
 */
using System;
using System.Text;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Udm.Framework;
using CaldaTro.WebIdeProxy.Parts;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Internals;

namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxDataSelector : GxKBObject
    {
        private GxDocumentationPart m_documentationPart;

        public GxDataSelector(CaldaTro.Common.Objects.DataSelector obj)
            : base(obj)
        {
        }

        private CaldaTro.Common.Objects.DataSelector m_dataSelector
        {
            get
            {
                return m_kbo as CaldaTro.Common.Objects.DataSelector;
            }
        }

        public new GxDataSelector Get(GxKBModel model, GxEntityKey key)
        {
            return base.Get(model, key) as GxDataSelector;
        }

        public new GxDataSelector GetVersion(GxKBModel model, GxEntityKey key, int versionId)
        {
            return base.GetVersion(model, key, versionId) as GxDataSelector;
        }

        /// <summary>
        /// Rebuilt on every read with no caching. Example: one Variable parameter named Id and one
        /// condition whose source is A &gt; 1 give: Parameters:, {, five spaces plus Variable:Id, a
        /// blank line, }, Conditions:, {, a blank line, five spaces plus A &gt; 1, }. Blank lines
        /// fall after the parameter entries, before the condition entries, and after the closing
        /// braces of Conditions and Orders.
        /// </summary>
        public string StructureString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Parameters:");
                sb.AppendLine("{");
                foreach (DataSelectorParameter param in m_dataSelector.DataSelectorStructure.Parameters)
                {
                    // A parameter is labeled Attribute whenever its content type is not exactly
                    // Variable. Entry lines end in CRLF, while the label lines use the platform
                    // newline from AppendLine.
                    sb.AppendFormat("     {0}:{1}\r\n", ((param.ContentType == typeof(CaldaTro.Common.Variable)) ? "Variable" : "Attribute"), param.Name);
                }
                sb.AppendLine();
                sb.AppendLine("}");
                sb.AppendLine("Conditions:");
                sb.AppendLine("{");
                sb.AppendLine();
                foreach (DataSelectorCondition cond in m_dataSelector.DataSelectorStructure.Root.Conditions)
                {
                    sb.AppendFormat("     {0}\r\n", cond.Source);
                }
                sb.AppendLine("}");
                sb.AppendLine();
                sb.AppendLine("Orders:");
                sb.AppendLine("{");
                foreach (DataSelectorOrderItem order in m_dataSelector.DataSelectorStructure.Root.Orders)
                {
                    // Orders are written through each item's own ToString. The other blocks write
                    // Source or Name instead.
                    sb.AppendFormat("     {0}\r\n", order);
                }
                sb.AppendLine("}");
                sb.AppendLine();
                sb.AppendLine("Defined By:");
                sb.AppendLine("{");
                foreach (DataSelectorAttribute att in m_dataSelector.DataSelectorStructure.Root.Attributes)
                {
                    sb.AppendFormat("     {0}\r\n", att.Name);
                }
                sb.AppendLine("}");
                return sb.ToString();
            }
        }

        public GxDocumentationPart Documentation
        {
            get
            {
                OnBeforeReadPart();
                return m_documentationPart;
            }
        }

        protected override bool CreateParts()
        {
            m_documentationPart = new GxDocumentationPart(m_dataSelector.Documentation);
            AddPart(m_documentationPart);
            return true;
        }

        public override GxPropertiesObjectDefinition Definition
        {
            get
            {
                return GxPropDefinitionsCache.Instance.GetDefinition(typeof(CaldaTro.Common.Objects.DataSelector));
            }
        }

        public new GxKBObject asGxKBObject()
        {
            return this;
        }
    }
}
