/*
 * Holds tooltip content: body text, a title and an optional bitmap; the text getters never return
 * null.
 */
using System;
using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    public class ToolTipData
    {
        private string m_text;
        private string m_title;
        private Bitmap m_image;

        /// <summary>
        /// The image is left null.
        /// </summary>
        public ToolTipData(string text, string title)
            : this(text, title, null) 
        {
        }

        public ToolTipData(string text, string title, Bitmap image)
        {
            m_text = text;
            m_title = title;
            m_image = image;
        }

        /// <summary>
        /// A null value is stored as given but read back as an empty string; Title below works the
        /// same way.
        /// </summary>
        public string Text
        {
            get
            {
                return m_text != null ? m_text : String.Empty;
            }
            set
            {
                m_text = value;
            }
        }

        public string Title
        {
            get
            {
                return m_title != null ? m_title : String.Empty;
            }
            set
            {
                m_title = value;
            }
        }

        public Bitmap Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
            }
        }

    }
}
