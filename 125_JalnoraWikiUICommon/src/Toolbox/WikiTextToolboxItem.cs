/*
 * Provides a toolbox entry that, when dragged, offers its stored text under a custom data format
 * name.
 */
using Jalnora.Architecture.UI.Framework.Helper;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Wiki.UI.Common.Toolbox
{
    public class WikiTextToolboxItem : ToolboxItem
    {
        /// <summary>
        /// A drop target must ask for exactly this format name to receive the text.
        /// </summary>
        public const string DATA_FORMAT = "Elderen.WikiText";
        readonly string m_text;

        public WikiTextToolboxItem(string name, string text)
            : base(name)
        {
            m_text = text;
        }

        public WikiTextToolboxItem(string name, string text, Icon image)
            : base(name, image)
        {
            m_text = text;
        }

        public override object DragDataObject
        {
            get
            {
                return CreateDataObject(DATA_FORMAT, m_text);
            }
        }
    }
}
