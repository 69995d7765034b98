/*
 * Provides a toolbox entry that, when dragged, offers its stored HTML fragment as drag data.
 */
using Jalnora.Architecture.UI.Framework.Helper;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Wiki.UI.Common.Toolbox
{
    public class WikiHtmlToolboxItem : ToolboxItem
    {
        string m_html;
        public WikiHtmlToolboxItem(string name, string html): base(name)
        {
            m_html = html;
        }

        public WikiHtmlToolboxItem(string name, string html, Icon image)
            : base(name, image)
        {
            m_html = html;
        }

        public override object DragDataObject
        {
            get
            {
                // A new DataObject is created on each read and keyed by the HTML format's name, so
                // only targets that ask for HTML receive the fragment.
                DataFormats.Format htmlFormat = DataFormats.GetFormat(DataFormats.Html);
                return new DataObject(htmlFormat.Name, m_html);
            }
        }
    }
}
