/*
 * Shows a captured performance profile: a sortable list of objects with hit counts and times, a
 * call browser for the selected object, and an editor showing the object's source with per-line
 * time, hit and percent figures in the line-number margin. LoadCapture shows a Progress dialog
 * handed this window as its ITask; Run fills m_data, then LoadColoring and LoadGrid run. Selecting
 * exactly one list row fills the call browser, loads the source through SetSource and updates the
 * help keyword. The editor's three view buttons toggle the m_show flags, which SetSource and the
 * Render class both read to size, label and divide the margin.
 */
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Debugx.Common;
using Jalnora.Debugx.Common.Performance;
using Jalnora.FrameworkDE;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Debugx.UI.Resources;
using Jalnora.Udm.Framework;
using ActiproSoftware.SyntaxEditor;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Architecture.UI.Framework.Helper;
using System.Runtime.InteropServices;
using Jalnora.FrameworkDE.Text;
using ActiproSoftware.Drawing;
using ActiproSoftware.ComponentModel;

namespace Jalnora.Packages.Debugx.UI.Performance
{
    [Guid("7BF87CB2-CECC-4581-B8AE-7D5301FE8D40")]
    public partial class PerformanceResultToolwindow : AbstractToolWindow, ITask
    {
        /// <summary>
        /// Profile data set by Run; it stays null until a capture has loaded, and HasData reports
        /// exactly that.
        /// </summary>
        PerformanceData m_data;
        public static Guid Id
        {
            get
            {
                // Comes from the Guid attribute on the class, so Reset closes this window by that
                // fixed identifier.
                return typeof(PerformanceResultToolwindow).GUID;
            }
        }
        /// <summary>
        /// Maps each object key to its list row, so the call browser's click handlers can find a
        /// row; only LoadGrid fills it, clearing it together with the list.
        /// </summary>
        Dictionary<EntityKey, ListViewItem> m_items = new Dictionary<EntityKey, ListViewItem>();
        
        public PerformanceResultToolwindow()
        {
            InitializeComponent();
            listView1.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
            callBrowser.ObjectDoubleClick +=new EventHandler<CallBrowserEventArgs>(callBrowser_ObjectDoubleClick);
            callBrowser.ObjectClick +=new EventHandler<CallBrowserEventArgs>(callBrowser_ObjectClick);
            syntaxEditor1.ViewButtonLinkClicked += new EditorViewButtonLinkEventHandler(syntaxEditor1_ViewButtonLinkClicked);
            // The custom renderer reads the m_show flags of this instance to draw dividers between
            // the margin columns.
            syntaxEditor1.Renderer = new Render(this);
            listView1.ColumnClick +=new ColumnClickEventHandler(listView1_ColumnClick);
            listView1.ListViewItemSorter = m_columnSorter;
            // Runs once so the sorted column shows its header icon from the start; the sorter
            // begins on column 0, ascending.
            Sort();
        }

         private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the column already sorted flips the direction, because the Column setter
            // toggles Ascending on an unchanged value.
            m_columnSorter.Column = e.Column;
            Sort();
        }

        private void Sort()
        {
            foreach (ColumnHeader col in listView1.Columns)
            {
                if (col.Index == m_columnSorter.Column)
                {
                    // Only the sorted column gets an image: index 1 when ascending, index 0 when
                    // descending; every other header is cleared with -1.
                    col.ImageIndex = m_columnSorter.Ascending ? 1 : 0;
                }
                else
                {
                    col.ImageIndex = -1;
                }
            }
            listView1.Sort();
        }



        /// <summary>
        /// Internal so Render can read them; each mirrors the Checked state of one editor view
        /// button and all start true, like the buttons.
        /// </summary>
        internal bool m_showTimes = true;
        internal bool m_showHits = true;
        internal bool m_showPercents = true;


        ColumnSorter m_columnSorter = new ColumnSorter();

        class ColumnSorter : IComparer
        {
            internal int Column
            {
                get
                {
                    return m_column;
                }
                set
                {
                    // The first click on column 0 also toggles, since m_column starts at 0 and
                    // Ascending starts true, so it sorts descending.
                    if (m_column == value)
                    {
                        Ascending = !Ascending;
                    }
                    m_column = value;
                }
            }
            int m_column;
            internal bool Ascending = true;

            public ColumnSorter()
            {
            }

            #region IComparer Members

            /// <summary>
            /// Each branch applies the direction itself: column 0 negates a case-insensitive name
            /// compare, and the numeric and time helpers swap their result when Ascending is false.
            /// </summary>
            public int Compare(object x, object y)
            {
                ListViewItem xItem = (ListViewItem)x;
                ListViewItem yItem = (ListViewItem)y;

                ObjectDataSlot xObj = xItem.Tag as ObjectDataSlot;
                ObjectDataSlot yObj = yItem.Tag as ObjectDataSlot;
                switch (Column)
                {
                    case 0:
                        // Compares the row text, which is the object name set in LoadGrid.
                        return String.Compare(xItem.Text, yItem.Text, true) * (Ascending ? 1 : -1);
                    case 1:
                        return CompareInt(xObj.Hits, yObj.Hits);
                    case 2:
                        return CompareTime(xObj.TotalWithoutChildren, yObj.TotalWithoutChildren);
                    case 3:
                        return CompareTime(xObj.TotalWithChildren, yObj.TotalWithChildren);
                    case 4:
                        // Percents are scaled by 10000 and truncated, so 12.34567 becomes 123456
                        // and values differing only past the fourth decimal compare equal.
                        return CompareInt((int)(xObj.Percent * 10000), (int)(yObj.Percent * 10000));
                    default:
                        return -1;
                }

            }

            private int CompareTime(TimeSpan x, TimeSpan y)
            {
                if (!Ascending)
                {
                    return y.CompareTo(x);
                }
                else
                {
                    return x.CompareTo(y);
                }
            }

            /// <summary>
            /// Gives 0 for equal values; otherwise 1 or -1, reversed when descending, so with
            /// Ascending false, 3 against 5 yields 1 and the larger value sorts first.
            /// </summary>
            private int CompareInt(int x, int y)
            {
                if (x == y)
                {
                    return 0;
                }
                else if (Ascending)
                {
                    if (x > y)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (x < y)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }

            #endregion
        }

        private void syntaxEditor1_ViewButtonLinkClicked(object sender, EditorViewButtonLinkEventArgs e)
        {
            // The button's checked state is flipped here by the code; the command names match the
            // names set on the buttons in InitializeComponent.
            e.Link.Command.Checked = !e.Link.Command.Checked;
            switch (e.Link.Command.Name)
            {
                case "times":
                    m_showTimes = e.Link.Command.Checked;
                    break;
                case "hits":
                    m_showHits = e.Link.Command.Checked;
                    break;
                case "percents":
                    m_showPercents = e.Link.Command.Checked;
                    break;
            }
            // SetSource stores the shown slot in Tag, so the margin is rebuilt with the new flags
            // only if some object is already displayed.
            if (syntaxEditor1.Tag is ObjectDataSlot)
            {
                SetSource(syntaxEditor1.Tag as ObjectDataSlot);
            }
        }

        private void callBrowser_ObjectClick(object sender, CallBrowserEventArgs e)
        {
            // The key must be one LoadGrid added; the Dictionary indexer throws
            // KeyNotFoundException for any other key.
            SetSource(m_items[e.ObjectKey].Tag as ObjectDataSlot);
        }

        void callBrowser_ObjectDoubleClick(object sender, CallBrowserEventArgs e)
        {
            // Clearing every other selection first leaves exactly one selected row, which raises
            // SelectedIndexChanged and so refreshes the call browser and the source for that
            // object.
            listView1.Focus();
            foreach (ListViewItem lvi in listView1.SelectedItems)
            {
                lvi.Selected = false;
            }

            listView1.Items[m_items[e.ObjectKey].Index].Selected = true;
        }
        
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string helpKeyword = null;
            // With zero or several rows selected nothing is loaded and helpKeyword stays null, so
            // any previous help keyword is removed below.
            if (listView1.SelectedItems.Count == 1)
            {
                ObjectDataSlot ods = (ObjectDataSlot)listView1.SelectedItems[0].Tag;
                CallBrowserItem cbi = new CallBrowserItem();
                cbi.Model = UIServices.KB.CurrentModel;
                cbi.Object = ods.Object;
                cbi.Callers = ods.Callers;
                cbi.Called = ods.Called;
                callBrowser.SetObject(cbi);

                // Processes pending window messages after the call browser is updated and before
                // the source is loaded.
                Application.DoEvents();

                SetSource(ods);

                // The keyword takes the form "object." plus the descriptor name; types without a
                // descriptor get no keyword.
                KBObjectDescriptor kod = KBObjectDescriptor.Get(ods.Object.Type);
                if (kod != null)
                {
                    helpKeyword = "object." + kod.Name;
                }
            }
            if (UIServices.IsHelpAvailable)
            {
                // m_HelpKeyword tracks the keyword currently registered: it is removed when
                // nothing applies, added when none was registered, and replaced otherwise, so the
                // help service holds at most one keyword from this window.
                if (String.IsNullOrEmpty(helpKeyword))
                {
                    if (!String.IsNullOrEmpty(m_HelpKeyword))
                    {
                        UIServices.Help.RemoveKeyword(m_HelpKeyword);
                        m_HelpKeyword = null;
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(m_HelpKeyword))
                    {
                        UIServices.Help.AddKeyword(helpKeyword);
                    }
                    else
                    {
                        UIServices.Help.ReplaceKeyword(m_HelpKeyword, helpKeyword);
                    }
                    m_HelpKeyword = helpKeyword;
                }
            }
        }

        private void SetSource(ObjectDataSlot ds)
        {
            // Stored before the model lookup, so a later button toggle can re-run this method even
            // if the object is no longer in the model.
            syntaxEditor1.Tag = ds;
            KBObject o = UIServices.KB.CurrentModel.Objects.Get(ds.Object);
            // When the object cannot be found in the current model, the editor keeps its previous
            // text and margin.
            if (o != null)
            {
                syntaxEditor1.SuspendPainting();
                string text = String.Empty;
                // The part holding the source depends on the object type; other types, or a
                // missing part, leave the text empty.
                if (o.Type == ObjClass.Procedure || o.Type == ObjClass.Report)
                {
                    ProcedurePart pp = o.Parts.Get<ProcedurePart>();
                    if (pp != null)
                    {
                        text = pp.Source;
                    }
                }
                else if (o.Type == ObjClass.WebPanel || o.Type == ObjClass.Transaction || o.Type == ObjClass.WorkPanel)
                {
                    EventsPart ep = o.Parts.Get<EventsPart>();
                    if (ep != null)
                    {
                        text = ep.Source;
                    }
                }
                else if (o.Type == ObjClass.DataProvider)
                {
                    DataProviderSourcePart ep = o.Parts.Get<DataProviderSourcePart>();
                    if (ep != null)
                    {
                        text = ep.Source;
                    }
                }
                syntaxEditor1.Document.Text = text;
                // Show line number margin if necessary
                syntaxEditor1.LineNumberMarginVisible = m_showHits || m_showPercents || m_showTimes;
                // The widths match the column offsets Render uses for its dividers; with all three
                // shown the margin is 90 + 33 + 39 = 162 pixels wide, with none it is 0.
                int width = 0;
                if (m_showHits)
                {
                    width += 33;
                }
                if (m_showPercents)
                {
                    width += 39;
                }
                if (m_showTimes)
                {
                    width += 90;
                }
                syntaxEditor1.LineNumberMarginWidth = width;
                // Builds the header above the margin in the same order and spacing as the per-line
                // text: time, hits, then percent.
                label1.Text = String.Empty;
                if (m_showTimes)
                {
                    label1.Text = "    Time    ";
                }
                if (m_showHits)
                {
                    if (m_showTimes)
                    {
                        label1.Text += " ";
                    }
                    label1.Text += "Hits";
                }
                if (m_showPercents)
                {
                    if (m_showTimes || m_showHits)
                    {
                        label1.Text += " ";
                    }
                    label1.Text += "  %";
                }

                // Decorate margin
                foreach (DocumentLine dl in syntaxEditor1.Document.Lines)
                {
                    dl.CustomLineNumber = String.Empty;
                    // Line data is looked up by 1-based line number, so the document's first line
                    // (Index 0) reads slot 1; lines without data get an empty margin.
                    LineDataSlot lds = ds[dl.Index + 1];
                    if (lds != null)
                    {
                        if (m_showTimes)
                        {
                            // A duration of 1 minute, 5 seconds, 42 ms prints as "01:05.0420000".
                            // Hours are not shown.
                            dl.CustomLineNumber = String.Format("{0:00}:{1:00}.{2:0000000}", lds.Duration.Minutes, lds.Duration.Seconds, lds.Duration.Ticks % TimeSpan.TicksPerSecond);
                        }
                        if (m_showHits)
                        {
                            if (m_showTimes)
                            {
                                dl.CustomLineNumber += " ";
                            }
                            // Hits are zero-padded to four digits, so 7 prints as "0007".
                            dl.CustomLineNumber += lds.Hits.ToString("0000");
                        }
                        if (m_showPercents)
                        {
                            if (m_showTimes || m_showHits)
                            {
                                dl.CustomLineNumber += " ";
                            }
                            // The percent is the line's duration over the whole object's time
                            // including children; 250 ms of 1000 ms prints "25.00".
                            TimeSpan ts = ds.TotalWithChildren;
                            // A zero total would make the division fail, so "00.00" is written
                            // instead.
                            if (ts.TotalMilliseconds != 0)
                            {
                                dl.CustomLineNumber += ((decimal)lds.Duration.TotalMilliseconds * 100 / (decimal)ds.TotalWithChildren.TotalMilliseconds).ToString("00.00");
                            }
                            else
                            {
                                dl.CustomLineNumber += "00.00";
                            }
                        }
                    }
                    else
                    {
                        dl.CustomLineNumber = "";
                    }
                }
                // Pairs with SuspendPainting above; both calls sit inside the object-found branch,
                // so painting is never left suspended there.
                syntaxEditor1.ResumePainting();
            }
        }


        public override bool ShowInViewMenu
        {
            get { return false; }
        }

        public override void Reset()
        {
            // Closes this window's registration by Id before the base reset runs.
            UIServices.ToolWindows.CloseToolWindow(Id);
            base.Reset();
        }


        public override System.Drawing.Icon Icon
        {
            get
            {
                return Resources.Resources.performanceReport;
            }
        }

        public void LoadCapture()
        {
            // The dialog is modal, so the code below runs only after it closes; Run, the ITask
            // member handed to it, is what sets m_data.
            using (Progress progress = new Progress())
            {
                progress.Task = this;
                progress.ShowDialog(this);
            }
            // A failed or empty fetch leaves m_data null, and the list and colouring are not
            // touched.
            if (m_data == null)
            {
                return;
            }
            LoadColoring();
            LoadGrid();
        }

        public bool HasData
        {
            get
            {
                return m_data != null;
            }
        }

        private string m_HelpKeyword = null;
        private void LoadGrid()
        {
            listView1.SuspendLayout();
            // The list and m_items are cleared together so every map entry points to a row that is
            // still in the list.
            listView1.Items.Clear();
            m_items.Clear();
            KBModel m = UIServices.KB.CurrentModel;
            foreach (ObjectDataSlot os in m_data.Objects)
            {
                KBObject o = m.Objects.Get(os.Object);
                // Objects no longer in the current model get no row and no map entry.
                if (o != null)
                {
                    ListViewItem lvi = new ListViewItem(o.Name);
                    lvi.SubItems.Add(os.Hits.ToString());
                    // Times use the default TimeSpan text; sorting on these columns compares the
                    // TimeSpan values from the row's Tag, not this text.
                    lvi.SubItems.Add(os.TotalWithoutChildren.ToString());
                    lvi.SubItems.Add(os.TotalWithChildren.ToString());
                    lvi.SubItems.Add(os.Percent.ToString("00.00"));
                    lvi.Tag = os;
                    listView1.Items.Add(lvi);
                    // A repeated object key overwrites the map entry, while both rows stay in the
                    // list.
                    m_items[os.Object] = lvi;
                }
            }
            listView1.ResumeLayout(true);
        }



        #region ITask Members

        public void Run(IProgressListener listener)
        {
            // The listener is passed on so the fetch can report its progress to the dialog.
            m_data = Session.Instance.GetPerformanceData(listener);
        }

        #endregion

        private void syntaxEditor1_Click(object sender, EventArgs e)
        {

        }
        
        private void LoadColoring()
        {
            // The language and colours always come from the Web Panel events part, whatever type
            // of object is later shown.
            Guid partType = PartType.Events;
            Guid objClass = ObjClass.WebPanel;
            string partName = PackageManager.Manager.GetKBObjectPartDescriptor(partType).Name;
            ILanguageInfo li = PartTypeHelper.GetLanguageInfoFor(objClass, partType);

            syntaxEditor1.Document.LoadLanguageFromXml(li.Colorizer.ConfigurationFile, 0);
            // set the properties
            ILanguageConfig lc = TextEditorConfigManager.LoadConfiguration(partName, li.ConfigInitializer);
            // When the part's settings defer to the general editor settings, those are loaded
            // instead.
            if (lc.UseGeneralConfig)
            {
                lc = TextEditorConfigManager.LoadGeneralConfiguration();
            }

            foreach (IHighlightingStyle hl in lc.GetHighlightingStyles())
            {
                // Styles are copied only for keys the loaded language already defines; null styles
                // and unknown keys are skipped.
                if (hl != null && syntaxEditor1.Document.Language.HighlightingStyles.Contains(hl.Key))
                {
                    ActiproSoftware.SyntaxEditor.HighlightingStyle hls = syntaxEditor1.Document.Language.HighlightingStyles[hl.Key];
                    // IsUpdating is set around the property writes on each style.
                    syntaxEditor1.Document.Language.IsUpdating = true;
                    hls.BackColor = hl.BackColor;
                    hls.Bold = hl.Bold ? DefaultableBoolean.True : DefaultableBoolean.False;
                    hls.BorderColor = hl.BorderColor;
                    hls.BorderCornerStyle = Jalnora.FrameworkDE.Text.HighlightingStyle.ConvertFromCornerStyle(hl.BorderCornerStyle);
                    hls.BorderStyle = Jalnora.FrameworkDE.Text.HighlightingStyle.ConvertFromLineStyle(hl.BorderStyle);
                    hls.ForeColor = hl.ForeColor;
                    hls.Italic = hl.Italic ? DefaultableBoolean.True : DefaultableBoolean.False;
                    hls.Name = hl.Name;
                    syntaxEditor1.Document.Language.IsUpdating = false;
                }

            }
        }
    }
}
