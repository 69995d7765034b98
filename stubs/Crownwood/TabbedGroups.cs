// Stand-in for Crownwood.Magic.Controls.TabbedGroups and TabGroupLeaf: a control holding groups
// ("leaves") of tab pages, each leaf a Crownwood TabControl; the leaves are laid out side by side.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class TabGroupLeaf
    {
        private readonly TabControl m_TabControl = new TabControl();

        public Control GroupControl
        {
            get { return m_TabControl; }
        }

        public System.Windows.Forms.TabControl.TabPageCollection TabPages
        {
            get { return m_TabControl.TabPages; }
        }
    }

    public class TabbedGroups : Control, ISupportInitialize
    {
        public delegate void TabControlCreatedHandler(TabbedGroups tg, TabControl tc);

        private readonly List<TabGroupLeaf> m_Leaves = new List<TabGroupLeaf>();
        private TabGroupLeaf m_ActiveLeaf;

        public event TabControlCreatedHandler TabControlCreated;

        /// <summary>
        /// The first leaf is made with the control, before any handler is attached.
        /// </summary>
        public TabbedGroups()
        {
            AddLeaf();
        }

        public bool AtLeastOneLeaf { get; set; }

        public TabGroupLeaf ProminentLeaf { get; set; }

        public Color ResizeBarColor { get; set; }

        public Crownwood.Magic.Common.VisualStyle Style { get; set; }

        /// <summary>
        /// The leaf last entered, or the first leaf.
        /// </summary>
        public TabGroupLeaf ActiveLeaf
        {
            get { return m_ActiveLeaf ?? FirstLeaf(); }
        }

        public TabGroupLeaf FirstLeaf()
        {
            return m_Leaves.Count > 0 ? m_Leaves[0] : null;
        }

        public TabGroupLeaf LastLeaf()
        {
            return m_Leaves.Count > 0 ? m_Leaves[m_Leaves.Count - 1] : null;
        }

        public TabGroupLeaf NextLeaf(TabGroupLeaf leaf)
        {
            int index = m_Leaves.IndexOf(leaf);
            return index >= 0 && index + 1 < m_Leaves.Count ? m_Leaves[index + 1] : null;
        }

        private TabGroupLeaf AddLeaf()
        {
            TabGroupLeaf leaf = new TabGroupLeaf();
            Control tc = leaf.GroupControl;
            tc.Dock = m_Leaves.Count == 0 ? DockStyle.Fill : DockStyle.Right;
            tc.Enter += delegate { m_ActiveLeaf = leaf; };
            m_Leaves.Add(leaf);
            Controls.Add(tc);
            if (TabControlCreated != null)
                TabControlCreated(this, (TabControl)tc);
            return leaf;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
