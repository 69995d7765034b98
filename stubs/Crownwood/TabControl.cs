// Stand-in for Crownwood.Magic.Controls.TabControl and TabPage: a WinForms tab control whose
// pages carry a Title.
using System;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public enum VisualAppearance
        {
            MultiDocument,
            MultiForm,
            MultiBox
        }

        private VisualAppearance m_Appearance = VisualAppearance.MultiDocument;

        public new VisualAppearance Appearance
        {
            get { return m_Appearance; }
            set
            {
                m_Appearance = value;
                base.Appearance = value == VisualAppearance.MultiBox ? TabAppearance.Buttons : TabAppearance.Normal;
            }
        }

        /// <summary>
        /// While something is dragged over a tab header, that tab is selected.
        /// </summary>
        public bool DragOverSelect { get; set; }

        public new TabPage SelectedTab
        {
            get { return base.SelectedTab as TabPage; }
            set { base.SelectedTab = value; }
        }

        public event EventHandler SelectionChanged;

        /// <summary>Draws the tabs in the IDE's pixel area style; a drawing option that the plain tab control keeps.</summary>
        public bool IDEPixelArea { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            if (!DragOverSelect)
                return;
            System.Drawing.Point p = PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y));
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(p))
                    SelectedIndex = i;
        }

        /// <summary>
        /// Shows no tab headers, so pages are changed only through SelectedIndex.
        /// </summary>
        public void HideTabs()
        {
            base.Appearance = TabAppearance.FlatButtons;
            ItemSize = new System.Drawing.Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }
    }

    public class TabPage : System.Windows.Forms.TabPage
    {
        public System.Drawing.Icon Icon { get; set; }

        /// <summary>The page's colour.</summary>
        public System.Drawing.Color ColorTab
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>The page's properties whose change PropertyChanged tells.</summary>
        public enum Property { Title }

        public delegate void PropChangeHandler(TabPage page, Property prop, object oldValue);

        public event PropChangeHandler PropertyChanged;

        public string Title
        {
            get { return Text; }
            set
            {
                string oldValue = Text;
                Text = value;
                if (PropertyChanged != null && oldValue != value)
                    PropertyChanged(this, Property.Title, oldValue);
            }
        }

        /// <summary>Whether the page is the one its tab control shows; setting it true shows it.</summary>
        public bool Selected
        {
            get
            {
                System.Windows.Forms.TabControl tabs = Parent as System.Windows.Forms.TabControl;
                return tabs != null && tabs.SelectedTab == this;
            }
            set
            {
                System.Windows.Forms.TabControl tabs = Parent as System.Windows.Forms.TabControl;
                if (value && tabs != null)
                    tabs.SelectedTab = this;
            }
        }
    }
}
