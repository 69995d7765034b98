// Stand-in for Crownwood.Magic.Controls.WizardControl, WizardPage and WizardPageCollection and
// Crownwood.Magic.Forms.WizardDialog: a wizard with a header, one page shown at a time and
// Back / Next / Finish / Cancel / Test buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    using Crownwood.Magic.Collections;

    public class WizardPage : TabPage
    {
        public string SubTitle { get; set; }
        public string CaptionTitle { get; set; }
        /// <summary>Whether the page takes the whole wizard (kept, no drawing).</summary>
        public bool FullPage { get; set; }

        /// <summary>
        /// A page whose window was made before it had a parent (its editors measured their text on it) is made again
        /// under the wizard's tab control: Mono leaves such a window where it was made, and the page showed nothing.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (IsHandleCreated && Parent != null && !Parent.IsHandleCreated)
                DestroyHandle();
        }
    }

    public class WizardControl : UserControl
    {
        public delegate void WizardPageHandler(WizardPage wp, WizardControl wc);

        public enum Status
        {
            Default,
            Enable,
            Disable,
            Hidden
        }

        public enum Profiles
        {
            Install,
            Configure,
            VisualStudio
        }

        private readonly WizardPageCollection m_Pages = new WizardPageCollection();
        private readonly TabControl m_TabControl = new TabControl();
        private readonly Panel m_PanelTop = new Panel();
        private readonly Label m_Title = new Label();
        private readonly Label m_SubTitle = new Label();
        private readonly PictureBox m_Picture = new PictureBox();
        private readonly Panel m_PanelBottom = new Panel();
        private readonly Button m_ButtonBack = new Button();
        private readonly Button m_ButtonNext = new Button();
        private readonly Button m_ButtonFinish = new Button();
        private readonly Button m_ButtonCancel = new Button();
        private readonly Button m_ButtonTest = new Button();
        private int m_Selected = -1;
        private Status m_ShowBack = Status.Default;
        private Status m_ShowNext = Status.Default;
        private Status m_ShowFinish = Status.Default;

        public event CancelEventHandler NextClick;
        public event CancelEventHandler BackClick;
        public event EventHandler FinishClick;
        public event EventHandler CancelClick;
        public event EventHandler TestClick;
        public event WizardPageHandler WizardPageEnter;
        public event WizardPageHandler WizardPageLeave;

        public WizardControl()
        {
            m_TabControl.Dock = DockStyle.Fill;
            m_TabControl.HideTabs();

            m_PanelTop.Name = "_panelTop";
            m_PanelTop.Dock = DockStyle.Top;
            m_PanelTop.Height = 56;
            m_PanelTop.BackColor = SystemColors.Window;
            m_Picture.Dock = DockStyle.Right;
            m_Picture.Width = 56;
            m_Picture.SizeMode = PictureBoxSizeMode.CenterImage;
            m_Title.Location = new Point(12, 8);
            m_Title.AutoSize = true;
            m_Title.Font = new Font(Font, FontStyle.Bold);
            m_SubTitle.Location = new Point(24, 28);
            m_SubTitle.AutoSize = true;
            m_PanelTop.Controls.AddRange(new Control[] { m_Picture, m_Title, m_SubTitle });

            m_PanelBottom.Name = "_panelBottom";
            m_PanelBottom.Dock = DockStyle.Bottom;
            m_PanelBottom.Height = 48;
            Button[] buttons = { m_ButtonTest, m_ButtonBack, m_ButtonNext, m_ButtonFinish, m_ButtonCancel };
            string[] names = { "_buttonTest", "_buttonBack", "_buttonNext", "_buttonFinish", "_buttonCancel" };
            string[] texts = { "Test", "< Back", "Next >", "Finish", "Cancel" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Text = texts[i];
                buttons[i].Size = new Size(75, 23);
                buttons[i].Top = 14;
                buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                m_PanelBottom.Controls.Add(buttons[i]);
            }
            m_ButtonTest.Visible = false;
            m_PanelBottom.Resize += (sender, e) => LayoutButtons();
            m_ButtonBack.Click += (sender, e) => OnBackClick();
            m_ButtonNext.Click += (sender, e) => OnNextClick();
            m_ButtonFinish.Click += (sender, e) => OnFinishClick(EventArgs.Empty);
            m_ButtonCancel.Click += (sender, e) => OnCancelClick(EventArgs.Empty);
            m_ButtonTest.Click += (sender, e) => { if (TestClick != null) TestClick(this, EventArgs.Empty); };

            Controls.Add(m_TabControl);
            Controls.Add(m_PanelTop);
            Controls.Add(m_PanelBottom);

            m_Pages.Changed += (sender, e) => SyncPages();
            LayoutButtons();
        }

        public WizardPageCollection WizardPages
        {
            get { return m_Pages; }
        }

        public TabControl TabControl
        {
            get { return m_TabControl; }
        }

        public Panel TrailerPanel
        {
            get { return m_PanelBottom; }
        }

        /// <summary>
        /// The profile is only stored here and changes nothing, while in Crownwood it decides which
        /// of the Back, Next, Finish and Cancel buttons the wizard shows.
        /// </summary>
        public Profiles Profile { get; set; }
        /// <summary>
        /// Only stored here; in Crownwood setting it makes the Next or Finish button the default
        /// button of the form the wizard is on.
        /// </summary>
        public bool AssignDefaultButton { get; set; }

        public Image Picture
        {
            get { return m_Picture.Image; }
            set { m_Picture.Image = value; }
        }

        public string Title
        {
            get { return m_Title.Text; }
            set { m_Title.Text = value; }
        }

        public Button BackButton { get { return m_ButtonBack; } }
        public Button NextButton { get { return m_ButtonNext; } }
        public Button FinishButton { get { return m_ButtonFinish; } }
        public new Button CancelButton { get { return m_ButtonCancel; } }
        public Button TestButton { get { return m_ButtonTest; } }

        public string ButtonNextText { get { return m_ButtonNext.Text; } set { m_ButtonNext.Text = value; } }
        public string ButtonFinishText { get { return m_ButtonFinish.Text; } set { m_ButtonFinish.Text = value; } }
        public string ButtonTestText { get { return m_ButtonTest.Text; } set { m_ButtonTest.Text = value; } }

        public Status EnableNextButton { set { m_ButtonNext.Enabled = value != Status.Disable; } }
        public Status EnableFinishButton { set { m_ButtonFinish.Enabled = value != Status.Disable; } }
        public Status EnableTestButton { set { m_ButtonTest.Enabled = value != Status.Disable; } }
        public Status EnableBackButton { set { m_ButtonBack.Enabled = value != Status.Disable; } }
        public Status ShowTestButton { set { m_ButtonTest.Visible = value != Status.Hidden && value != Status.Default; LayoutButtons(); } }
        public Status ShowBackButton { get { return m_ShowBack; } set { m_ShowBack = value; UpdateButtons(); } }
        public Status ShowNextButton { get { return m_ShowNext; } set { m_ShowNext = value; UpdateButtons(); } }
        public Status ShowFinishButton { get { return m_ShowFinish; } set { m_ShowFinish = value; UpdateButtons(); } }

        /// <summary>
        /// The page shown; changing it tells the old page it is left and the new one it is entered.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_Selected; }
            set
            {
                if (value < 0 || value >= m_Pages.Count || value == m_Selected)
                    return;
                if (m_Selected >= 0 && m_Selected < m_Pages.Count && WizardPageLeave != null)
                    WizardPageLeave(m_Pages[m_Selected], this);
                m_Selected = value;
                m_TabControl.SelectedTab = m_Pages[value];
                m_SubTitle.Text = m_Pages[value].SubTitle;
                if (!string.IsNullOrEmpty(m_Pages[value].CaptionTitle))
                    m_Title.Text = m_Pages[value].CaptionTitle;
                UpdateButtons();
                if (WizardPageEnter != null)
                    WizardPageEnter(m_Pages[value], this);
            }
        }

        public void OnFinishClick(EventArgs e)
        {
            if (FinishClick != null)
                FinishClick(this, e);
        }

        protected void OnCancelClick(EventArgs e)
        {
            if (CancelClick != null)
                CancelClick(this, e);
        }

        private void OnBackClick()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BackClick != null)
                BackClick(this, e);
            if (!e.Cancel)
                SelectedIndex = m_Selected - 1;
        }

        private void OnNextClick()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (NextClick != null)
                NextClick(this, e);
            if (!e.Cancel)
                SelectedIndex = m_Selected + 1;
        }

        private void SyncPages()
        {
            m_TabControl.TabPages.Clear();
            foreach (WizardPage page in m_Pages)
                m_TabControl.TabPages.Add(page);
            if (m_Selected >= m_Pages.Count)
                m_Selected = m_Pages.Count - 1;
            if (m_Selected < 0 && m_Pages.Count > 0)
                SelectedIndex = 0;
            else if (m_Selected >= 0)
                m_TabControl.SelectedTab = m_Pages[m_Selected];
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            m_ButtonBack.Visible = m_ShowBack != Status.Hidden;
            m_ButtonBack.Enabled = m_ShowBack != Status.Disable && m_Selected > 0;
            m_ButtonNext.Visible = m_ShowNext != Status.Hidden;
            m_ButtonFinish.Visible = m_ShowFinish != Status.Hidden;
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            int right = m_PanelBottom.Width - 10;
            foreach (Button button in new[] { m_ButtonCancel, m_ButtonFinish, m_ButtonNext, m_ButtonBack, m_ButtonTest })
            {
                if (!button.Visible && button != m_ButtonCancel)
                    continue;
                button.Left = right - button.Width;
                right = button.Left - 6;
            }
        }
    }
}

namespace Crownwood.Magic.Forms
{
    using Crownwood.Magic.Controls;

    /// <summary>
    /// A dialog around one WizardControl: Finish closes it with OK, Cancel with Cancel.
    /// </summary>
    public class WizardDialog : Form
    {
        protected WizardControl wizardControl;

        public WizardDialog()
        {
            wizardControl = new WizardControl();
            wizardControl.Dock = DockStyle.Fill;
            wizardControl.FinishClick += (sender, e) => { DialogResult = DialogResult.OK; Close(); };
            wizardControl.CancelClick += (sender, e) => { DialogResult = DialogResult.Cancel; Close(); };
            wizardControl.WizardPageEnter += (wp, wc) => OnWizardPageEnter(wp, wc);
            wizardControl.WizardPageLeave += (wp, wc) => OnWizardPageLeave(wp, wc);
            Controls.Add(wizardControl);
        }

        protected virtual void OnWizardPageEnter(WizardPage wp, WizardControl wc)
        {
        }

        protected virtual void OnWizardPageLeave(WizardPage wp, WizardControl wc)
        {
        }
    }
}

namespace Crownwood.Magic.Collections
{
    using Crownwood.Magic.Controls;

    public class WizardPageCollection : Collection<WizardPage>
    {
        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
                Add(page);
        }

        internal event EventHandler Changed;

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void SetItem(int index, WizardPage item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

}
