using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>The icons of the item kinds of a <see cref="StructEditor"/>, kept in the tree's image list.</summary>
    public class StructEditorIcons : IDisposable
    {
        private readonly StructEditor m_Editor;
        private readonly ImageList m_ImageList;

        public StructEditorIcons(StructEditor editor, IContainer container)
        {
            m_Editor = editor;
            m_ImageList = new ImageList(container);
            m_ImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_ImageList.ImageSize = new Size(16, 16);
        }

        public ImageList ImageList { get { return m_ImageList; } }

        public void Add(string kindId, Image image)
        {
            if (m_ImageList.Images.ContainsKey(kindId))
                m_ImageList.Images.RemoveByKey(kindId);
            m_ImageList.Images.Add(kindId, image);
        }

        /// <summary>Index of the kind's icon; -1 (no icon) when none was added.</summary>
        public int GetIndex(string kindId)
        {
            return m_ImageList.Images.IndexOfKey(kindId);
        }

        public void Dispose()
        {
            m_ImageList.Dispose();
        }
    }
}
