/*
 * Shows a structural comparison of two pattern instances taken from a pair of document parts: a
 * merged element tree in the splitter's first panel and a detail comparator for the selected
 * element in the second. Initialize builds the tree in two passes: first every element the left
 * editor returns becomes a Left node keyed by CompareDiffHelper.GetNodeKey, then right elements
 * are matched by the same key, so shared nodes are reused and relabelled and right-only nodes are
 * added. Delta operations from PatternInstanceComparer, minus add, remove and insert commands, are
 * consumed along the way to mark nodes whose paths carry changes as Different. Each tree position
 * change sends the selected key through UpdateSelection, which rebuilds the frame list and
 * replaces the comparator control.
 */
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI.Editor;
using Jalnora.Packages.WorkWithDevices.Comparer;
using Jalnora.Patterns.WorkWithDevices.Extensions;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Comparer
{
    internal class WWDevicesComparerForm : UserControl, IDiffPane
    {
        #region Private Fields
        private StructDiffPane m_DiffHelper;
        private PatternInstance m_LeftPatternInstance;
        private PatternInstance m_RightPatternInstance;
        /// <summary>
        /// Element lookups by node key, one per side; UpdateSelection reads them with the selected
        /// node's BaseKey to find what to compare.
        /// </summary>
        private IDictionary<string, PatternInstanceElement> m_LeftInstanceElements;
        private IDictionary<string, PatternInstanceElement> m_RightInstanceElements;
        /// <summary>
        /// Nodes by key. The right pass reads m_LeftNodes to decide whether a right element matches
        /// an existing node, so the left pass must run first.
        /// </summary>
        private IDictionary<string, StructNode> m_LeftNodes;
        private IDictionary<string, StructNode> m_RightNodes;
        /// <summary>
        /// Frame list rebuilt on every selection and handed to the comparator through a lambda that
        /// returns this same collection.
        /// </summary>
        private ICollection<IComparerPartFrame> m_Frames;
        private IPatternElementFactory m_LeftFactory;
        private IPatternElementFactory m_RightFactory;
        private SplitContainer splitter;
        private readonly IGxDocumentPart m_LeftDocPart;
        private readonly IGxDocumentPart m_RightDocPart;
        private PatternInstanceElement m_LeftSelectedElement;
        private PatternInstanceElement m_RightSelectedElement;
        /// <summary>
        /// Whether the sides are currently shown swapped; freshly built frames are in left/right
        /// order and must be swapped again while this is true.
        /// </summary>
        private bool m_Swap;
        #endregion

        #region Constructors
        public WWDevicesComparerForm(IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
        {
            InitializeComponent();
            m_Swap = false;
            m_LeftDocPart = leftDoc;
            m_RightDocPart = rightDoc;
            Initialize();
        }
        #endregion

        #region Private methods
        private void Initialize()
        {
            m_LeftInstanceElements = new Dictionary<string, PatternInstanceElement>();
            m_RightInstanceElements = new Dictionary<string, PatternInstanceElement>();
            m_LeftNodes = new Dictionary<string, StructNode>();
            m_RightNodes = new Dictionary<string, StructNode>();
            m_Frames = new List<IComparerPartFrame>();


            // Both document parts must hold a PatternInstancePart whose object is a
            // PatternInstance; otherwise these casts yield null and the lines below fail.
            m_LeftPatternInstance = (m_LeftDocPart.Part as PatternInstancePart).KBObject as PatternInstance;
            m_RightPatternInstance = (m_RightDocPart.Part as PatternInstancePart).KBObject as PatternInstance;

            m_LeftFactory = new PatternElementFactory(CustomEditorHelper.HelperFor(m_LeftPatternInstance));
            m_RightFactory = new PatternElementFactory(CustomEditorHelper.HelperFor(m_RightPatternInstance));

            AdvancedEditor leftEditor = new AdvancedEditor();
            AdvancedEditor rightEditor = new AdvancedEditor();

            // One BaseEditor instance is shared by both AdvancedEditors; only their instance and
            // factory differ.
            Jalnora.Architecture.UI.Framework.Editors.BaseEditor e = new BaseEditor();

            leftEditor.Initialize(e, m_LeftPatternInstance, m_LeftFactory);
            rightEditor.Initialize(e, m_RightPatternInstance, m_RightFactory);

            m_DiffHelper = new StructDiffPane(DiffViewPart.FirstPart, null, false);
            // Structural add, remove and insert commands are dropped because the tree itself shows
            // missing and extra elements as Left or Right nodes; the remaining operations only
            // decide which shared nodes turn Different.
            ICollection<IDeltaOperation> deltaOperations = PatternInstanceComparer.CompareInstances(m_LeftPatternInstance, m_RightPatternInstance).Where(op => !(op is AddElementCommand) && !(op is RemoveElementCommand) && !(op is InsertElementCommand)).ToList();
            // The left pass has to finish before the right pass, since matching relies on
            // m_LeftNodes being complete.
            AddLeftFirstNodes(m_DiffHelper, leftEditor.TreeRootElement, leftEditor, m_LeftFactory);
            AddRightFirstNodes(m_DiffHelper, rightEditor.TreeRootElement, rightEditor, m_RightFactory, ref deltaOperations);

            m_DiffHelper.OnColorChanged();
            m_DiffHelper.ExpandAll();
            m_DiffHelper.Dock = DockStyle.Fill;
            m_DiffHelper.ResumeLayout(false);
            m_DiffHelper.PositionChanged += PositionsChanged;
            m_DiffHelper.LineClicked += ElementClicked;

            splitter.Panel1.Controls.Add(m_DiffHelper);

            // Clearing both previous selections makes the first UpdateSelection take the
            // five-frame path unless an element lacks content.
            m_RightSelectedElement = m_LeftSelectedElement = null;

            // Focuses the first node that is not Default, which is the first left-only, right-only
            // or changed element, if there is one.
            TreeListNode firstContentNode = GetFirstNodeBy(m_DiffHelper.Nodes, tnode => (tnode.Tag as StructNode).NodeType != NodeType.Default);
            if (firstContentNode != null)
                m_DiffHelper.FocusedIndex = firstContentNode.Id;

            UpdateSelection();
        }

        /// <summary>
        /// Returns the first node matching selectFunc, or null. Each sibling group is fully tested
        /// before any children are visited, and child groups are pushed so the first sibling's
        /// children come out on top. For roots A and B, A and B are tested, then A's children, then
        /// those children's children, and only afterwards B's children.
        /// </summary>
        private static TreeListNode GetFirstNodeBy(IEnumerable<TreeListNode> nodes, Func<TreeListNode, bool> selectFunc)
        {
            Stack<IEnumerable<TreeListNode>> inStack = new Stack<IEnumerable<TreeListNode>>();
            inStack.Push(nodes);
            while (inStack.Any())
            {
                nodes = inStack.Pop();
                Stack<IEnumerable<TreeListNode>> outStack = new Stack<IEnumerable<TreeListNode>>();
                foreach (TreeListNode node in nodes)
                {
                    if (selectFunc(node))
                    {
                        return node;
                    }
                    else
                    {
                        // Children go to a temporary stack, then are moved onto inStack in
                        // reverse, which restores document order for the next pops.
                        outStack.Push(node.Nodes.Cast<TreeListNode>());
                    }
                }
                while (outStack.Any())
                {
                    inStack.Push(outStack.Pop());
                }
            }
            return null;
        }

        /// <summary>
        /// Subscribed to LineClicked but takes no action; selection changes reach UpdateSelection
        /// through PositionChanged instead.
        /// </summary>
        private static void ElementClicked(object sender, EventArgs args)
        {
        }

        private void PositionsChanged(object sender, EventArgs argS)
        {
            UpdateSelection();
        }

        /// <summary>
        /// A key missing from one side's dictionary leaves that side null, so a left-only or
        /// right-only node compares an element against nothing.
        /// </summary>
        private void UpdateSelection()
        {
            PatternInstanceElement LeftElement = null;
            if (m_LeftInstanceElements.ContainsKey(m_DiffHelper.SelectedNode.BaseKey))
                LeftElement = m_LeftInstanceElements[m_DiffHelper.SelectedNode.BaseKey];

            PatternInstanceElement RightElement = null;
            if (m_RightInstanceElements.ContainsKey(m_DiffHelper.SelectedNode.BaseKey))
                RightElement = m_RightInstanceElements[m_DiffHelper.SelectedNode.BaseKey];

            // The properties-only frame is used when either side's element has no content, or when
            // the pair equals the previously stored pair and that pair was not both null;
            // otherwise the five detail frames are built.
            if ((LeftElement != null && !LeftElement.HasContent()) || (RightElement != null && !RightElement.HasContent())
                || !((m_RightSelectedElement == null && m_LeftSelectedElement == null) || m_RightSelectedElement != RightElement || m_LeftSelectedElement != LeftElement))
            {
                m_LeftSelectedElement = LeftElement;
                m_RightSelectedElement = RightElement;
                m_Frames.Clear();
                m_Frames.Add(ComparerHelper.GetPropertiesFrame(LeftElement, RightElement));
            }
            else
            {
                m_LeftSelectedElement = LeftElement;
                m_RightSelectedElement = RightElement;
                m_Frames.Clear();
                m_Frames.Add(ComparerHelper.GetLayoutFrame(LeftElement, RightElement));
                m_Frames.Add(ComparerHelper.GetRulesFrame(LeftElement, RightElement));
                m_Frames.Add(ComparerHelper.GetEventsFrame(LeftElement, RightElement));
                m_Frames.Add(ComparerHelper.GetConditionsFrame(LeftElement, RightElement));
                m_Frames.Add(ComparerHelper.GetVariablesFrame(LeftElement, RightElement));
            }

            // New frames are always built left to right, so the stored orientation has to be
            // applied to them here.
            if (m_Swap) { SwapFrames(); }

            UserControl comparator = UIServices.Comparer.GetComparatorWindow(
                new ComparerItem(m_LeftPatternInstance),
                new ComparerItem(m_RightPatternInstance),
                (l, r) => m_Frames,
                false);

            // Old controls are copied to an array before Clear so they can still be disposed after
            // removal; disposing while iterating the live collection would change it mid-loop.
            Control[] previousControls = splitter.Panel2.Controls.Cast<Control>().ToArray();
            splitter.Panel2.Controls.Clear();
            foreach (Control previous in previousControls) { previous.Dispose(); }
            splitter.Panel2.Controls.Add(comparator);
            comparator.Dock = DockStyle.Fill;
        }

        private void SwapFrames()
        {
            foreach (var frame in m_Frames) { frame.SwapSides(); }
        }

        #region LeftNodes

        /// <summary>
        /// Adds the top-level left elements as lines without a level bracket, then descends into
        /// each one. A duplicate key makes Dictionary.Add throw ArgumentException, so keys must be
        /// unique within the side.
        /// </summary>
        private void AddLeftFirstNodes(StructDiffPane diffHelper, PatternInstanceElement childElement, AdvancedEditor editor, IPatternElementFactory factory)
        {
            foreach (PatternInstanceElement child in editor.GetChildren(factory, childElement))
            {
                string key = CompareDiffHelper.GetNodeKey(child);
                var node = new StructNode(CompareDiffHelper.GetNodeName(child), key, new string[] { child.ToString() }, child.Specification.Icon);
                node.NodeType = NodeType.Left;
                m_LeftInstanceElements.Add(key, child);
                m_LeftNodes.Add(key, node);
                diffHelper.AddLine(node);
                AddLeftNodes(diffHelper, node, child, editor, factory);
            }
        }

        /// <summary>
        /// Every child is wrapped in an AddLevel and EndLevel pair around its own line and its
        /// descendants, so nesting in the pane follows the element tree.
        /// </summary>
        private void AddLeftNodes(StructDiffPane diffHelper, StructNode root, PatternInstanceElement childElement, AdvancedEditor editor, IPatternElementFactory factory)
        {
            foreach (PatternInstanceElement child in editor.GetChildren(factory, childElement))
            {
                diffHelper.AddLevel();
                StructNode node = AddLeftNode(diffHelper, root, child, editor, factory);
                diffHelper.AddLine(node);
                AddLeftNodes(diffHelper, node, child, editor, factory);
                diffHelper.EndLevel();
            }
        }

        /// <summary>
        /// Registers the element and node under the key and links the node under its parent; the
        /// caller adds the line to the pane.
        /// </summary>
        public StructNode AddLeftNode(StructDiffPane diffHelper, StructNode parentNode, PatternInstanceElement elem, AdvancedEditor editor, IPatternElementFactory factory)
        {
            string key = CompareDiffHelper.GetNodeKey(elem);
            var node = new StructNode(CompareDiffHelper.GetNodeName(elem), key, new string[] { elem.ToString() }, elem.Specification.Icon);
            node.NodeType = NodeType.Left;
            m_LeftInstanceElements.Add(key, elem);
            m_LeftNodes.Add(key, node);
            parentNode.Nodes.AddNode(node);
            return node;
        }
        #endregion

        #region RightNodes
        /// <summary>
        /// Top-level right elements either reuse the left node with the same key, switching it from
        /// Left to Default, or become new Right lines. Every operation whose Location contains the
        /// child's Path is removed from the list once handled. For example, five remaining
        /// operations with two under this child leave three, and the node becomes Different.
        /// </summary>
        private void AddRightFirstNodes(StructDiffPane diffHelper, PatternInstanceElement childElement, AdvancedEditor editor, IPatternElementFactory factory, ref ICollection<IDeltaOperation> deltaOperations)
        {
            foreach (PatternInstanceElement child in editor.GetChildren(factory, childElement))
            {
                string key = CompareDiffHelper.GetNodeKey(child);
                var node = new StructNode(CompareDiffHelper.GetNodeName(child), key, new string[] { child.ToString() }, child.Specification.Icon);
                if (!m_LeftNodes.ContainsKey(key))
                {
                    node.NodeType = NodeType.Right;
                    diffHelper.AddLine(node);
                    // A right-only element already shows as missing on the other side, so its
                    // operations are discarded without marking anything.
                    if (deltaOperations.FirstOrDefault(op => op.Location.Contains(child.Path)) != null)
                        deltaOperations = deltaOperations.Where(op => !op.Location.Contains(child.Path)).ToList();
                }
                else
                {
                    if (m_LeftNodes[key].NodeType == NodeType.Left)
                        m_LeftNodes[key].NodeType = NodeType.Default;
                    node = m_LeftNodes[key];
                }
                // For a matched key the left node object is stored in m_RightNodes, so both node
                // maps point at the same tree node.
                m_RightInstanceElements.Add(key, child);
                m_RightNodes.Add(key, node);
                // Children are handled before this node's own operations are counted; operations
                // they consume no longer count toward this node.
                AddRightNodes(diffHelper, node, child, editor, factory, node.NodeType, ref deltaOperations);
                var operationsForNode = deltaOperations.Where(op => !op.Location.Contains(child.Path)).ToList();
                if (operationsForNode.Count != deltaOperations.Count)
                {
                    deltaOperations = operationsForNode;
                    node.NodeType = NodeType.Different;
                }
            }
        }

        /// <summary>
        /// Under a node present on both sides, children are matched by key as at the top level;
        /// under any other parent every child is added new and inherits the parent's type, so a
        /// right-only subtree stays right-only.
        /// </summary>
        private void AddRightNodes(StructDiffPane diffHelper, StructNode root, PatternInstanceElement childElement, AdvancedEditor editor, IPatternElementFactory factory, NodeType parentNodeType, ref ICollection<IDeltaOperation> deltaOperations)
        {
            foreach (PatternInstanceElement child in editor.GetChildren(factory, childElement))
            {
                StructNode node;
                string key = CompareDiffHelper.GetNodeKey(child);
                // Only Default and Different parents exist on both sides, so only their children
                // can match a left node.
                if (parentNodeType == NodeType.Default || parentNodeType == NodeType.Different)
                {
                    if (!m_LeftNodes.ContainsKey(key))
                    {
                        diffHelper.AddLevel();
                        node = AddRightNode(diffHelper, root, child, editor, factory);
                        node.NodeType = NodeType.Right;
                        // Looks up the tree node whose StructNode key equals the parent's key and
                        // passes it to AddLine; without a match the line is added without it.
                        var firstNodeNotParent = GetFirstNodeBy(diffHelper.Nodes, n => (n.Tag as StructNode).Key == root.Key);
                        if (firstNodeNotParent != null)
                            diffHelper.AddLine(node, firstNodeNotParent);
                        else
                            diffHelper.AddLine(node);
                        if (deltaOperations.FirstOrDefault(op => op.Location.Contains(child.Path)) != null)
                            deltaOperations = deltaOperations.Where(op => !op.Location.Contains(child.Path)).ToList();
                    }
                    else
                    {
                        // A matched nested node is reused and set to Default, and no level is
                        // opened for it because it already sits in the left-built tree.
                        node = m_LeftNodes[key];
                        node.NodeType = NodeType.Default;
                    }
                }
                else
                {
                    diffHelper.AddLevel();
                    node = AddRightNode(diffHelper, root, child, editor, factory);
                    node.NodeType = root.NodeType;
                    diffHelper.AddLine(node);
                }
                // Only the element is registered here; nodes created through AddRightNode are
                // registered in m_RightNodes there.
                m_RightInstanceElements.Add(key, child);
                AddRightNodes(diffHelper, node, child, editor, factory, node.NodeType, ref deltaOperations);
                if (deltaOperations.FirstOrDefault(op => op.Location.Contains(child.Path)) != null)
                {
                    deltaOperations = deltaOperations.Where(op => !op.Location.Contains(child.Path)).ToList();
                    node.NodeType = NodeType.Different;
                }
                // Levels are opened only for newly created nodes, which stay Right or inherited
                // types, while reused nodes end up Default or Different; closing by type keeps
                // each AddLevel paired with one EndLevel.
                if (node.NodeType != NodeType.Different && node.NodeType != NodeType.Default)
                    diffHelper.EndLevel();
            }
        }

        /// <summary>
        /// Creates and links a right node without setting its NodeType, so it starts at the
        /// StructNode default until the caller assigns one.
        /// </summary>
        public StructNode AddRightNode(StructDiffPane diffHelper, StructNode parentNode, PatternInstanceElement elem, AdvancedEditor editor, IPatternElementFactory factory)
        {
            string key = CompareDiffHelper.GetNodeKey(elem);
            var node = new StructNode(CompareDiffHelper.GetNodeName(elem), key, new string[] {elem.ToString()}, elem.Specification.Icon);
            m_RightNodes.Add(key, node);
            parentNode.Nodes.AddNode(node);
            return node;
        }
        #endregion

        /// <summary>
        /// Lays out the splitter that holds the tree in its first panel, kept at least 150 pixels
        /// wide, and the scrollable comparator in the second.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.Location = new System.Drawing.Point(0, 0);
            this.splitter.Name = "splitter";
            this.splitter.Panel1MinSize = 150;
            this.splitter.Panel2.AutoScroll = true;
            this.splitter.Size = new System.Drawing.Size(657, 409);
            this.splitter.SplitterDistance = 150;
            this.splitter.TabIndex = 0;
            // 
            // WWDevicesComparerForm
            // 
            this.Controls.Add(this.splitter);
            this.Name = "WWDevicesComparerForm";
            this.Size = new System.Drawing.Size(657, 409);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region IDiffPane interface
        /// <summary>
        /// The interface members below report empty values or throw NotSupportedException;
        /// positioning and line access belong to the inner StructDiffPane instead.
        /// </summary>
        public int LinesCount { get { return 0; } }

        public DiffViewPosition Position
        {
            get
            {
                return DiffViewPosition.Empty;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public DiffViewLines Lines
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public int FocusedIndex
        {
            get
            {
                return 0;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Swaps the tree pane and the frames now shown, and flips m_Swap so that frames built for
        /// later selections are swapped too.
        /// </summary>
        public void SwapSides()
        {
            m_DiffHelper.SwapSides();
            m_Swap = !m_Swap;
            SwapFrames();
        }

        public void OnColorChanged()
        {
        }

        /// <summary>
        /// Subscribing throws NotSupportedException while unsubscribing does nothing, so removing a
        /// handler never throws.
        /// </summary>
        public event EventHandler PositionChanged
        {
            add
            {
                throw new NotSupportedException();
            }
            remove
            {
            }
        }

        public event EventHandler LineClicked
        {
            add
            {
                throw new NotSupportedException();
            }
            remove
            {
            }
        }

        public event EventHandler LineDoubleClicked
        {
            add
            {
                throw new NotSupportedException();
            }
            remove
            {
            }
        }

        public event EventHandler LinesChanged
        {
            add
            {
                throw new NotSupportedException();
            }
            remove
            {
            }
        }

        /// <summary>
        /// Batch updates are not supported on this pane; callers must not bracket work with
        /// BeginUpdate and EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            throw new NotSupportedException();
        }

        public void EndUpdate()
        {
            throw new NotSupportedException();
        }

        public float LineHeight
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public int FirstLineStart
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public event EventHandler MinimumSizeChanged
        {
            add
            {
                throw new NotSupportedException();
            }
            remove
            {
            }
        }

        public void Release()
        {
        }

        /// <summary>
        /// No commands are handled or reported; both command methods return false for every key.
        /// </summary>
        public bool Exec(CommandKey cmdKey, CommandData cmdData)
        {
            return false;
        }

        public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
        {
            return false;
        }

        #endregion
    }
}
