/*
 * Builds and maintains a drawing document of KBObject shapes (transactions, tables and modules)
 * and the connectors between them. Shapes can be placed in columns next to selected shapes by
 * walking subordinated, superordinated, sub-module or reference lists, optionally recursively.
 * Inserting a transaction, table or module shape draws its connectors to matching shapes already
 * present, and removing a node deletes connectors left without both ends. A pause counter shared
 * by the insert and remove handlers suppresses that handling while the document itself adds or
 * removes shapes. The document converts to and from a Graph of layers and nodes, rebuilding
 * connectors from the model after each layer's nodes are restored, and it can export itself as an
 * image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;

using System.Collections.Generic;

using Jalnora.Common.Framework.File;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;

using Nevron.Utility;
using Nevron.GraphicsCore;
using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Diagram.Extensions;

using Jalnora.Packages.Diagram.Layouts;
using Jalnora.Packages.Diagram.Shapes;
using Jalnora.Packages.Diagram.Shapes.Filters;
using Graph = CaldaTro.Common.Parts.Diagram.Graph;

namespace Jalnora.Packages.Diagram {
    [System.Serializable]
    public class DiagramDocument : NDrawingDocument
    {
        /// <summary>
        /// Holds the transaction, table and module style sheets that SetStyles registers; it is
        /// created in the constructor before InitDocument, so the sheets exist when SetStyles reads
        /// them.
        /// </summary>
        private NodeStyles m_Styles;
        /// <summary>
        /// Nesting depth of PauseEventsHandling calls; insert and remove handling is skipped while
        /// it is above zero, and every pause must be matched by exactly one ResumeEventsHandling.
        /// </summary>
        private int eventHandlingPauseCounter;
        /// <summary>
        /// The object the diagram belongs to. Its type decides in InitDocument whether the
        /// table/transaction adaptor is installed, its Model is used to rebuild shapes and
        /// relations, and SaveChangedModules leaves it out.
        /// </summary>
        private KBObject m_KBObject;

        /// <summary>
        /// Horizontal gap, in document units, between a shape and the column of related shapes that
        /// AddNodes places beside it.
        /// </summary>
        private static float xSpace = 60;
        /// <summary>
        /// Vertical gap between consecutive shapes stacked in one column.
        /// </summary>
        private static float ySpace = 40;
        /// <summary>
        /// Downward shift of a column's first shape relative to the top of the shape it is placed
        /// beside.
        /// </summary>
        private static float yOffset = 5;

        public DiagramDocument(KBObject kbObj)
        {
            m_Styles = new NodeStyles();
            m_KBObject = kbObj;
            // InitDocument relies on m_KBObject and m_Styles, so both must be set before this
            // call.
            InitDocument();
        }

        private void InitDocument()
        {
            SetStyles();
            
            // Removes any adaptors already registered, so the list holds only the ones inserted
            // here, with ModuleAdaptor first.
            DataObjectAdaptors.Clear();
            DataObjectAdaptors.Insert(0, new ModuleAdaptor());
            // A document whose object is a Module gets only the module adaptor.
            if (!(m_KBObject is Module))
            {
                DataObjectAdaptors.Insert(1, new TableTransactionAdaptor());
            }

            RoutingManager.Enabled = true;
            // Works together with ComputeNewBounds: in OverflowOnly mode the bounds grow to take
            // in content lying beyond the left or top of the custom bounds, but they are not
            // widened to keep the custom right and bottom edges.
            AutoBoundsMode = AutoBoundsMode.OverflowOnly;
        }

        private void SetStyles()
        {
            // Default stroke style
            NStrokeStyle strokeStyle = new NStrokeStyle();
            strokeStyle.Color = Color.FromArgb(113, 111, 100);
            NStyle.SetStrokeStyle(this, strokeStyle);

            // Default arrowhead styles
            NArrowheadStyle stArrStyle = ComposeStartArrowheadStyle();
            // There are no arrowheads by default. The same style object is set as both the start
            // and end default, and the named sheets below override it for each connector kind.
            stArrStyle.Shape = ArrowheadShape.None;
            stArrStyle.FillStyle = new NColorFillStyle(Color.Black);
            stArrStyle.StrokeStyle = new NStrokeStyle(Color.Black);
            NStyle.SetStartArrowheadStyle(this, stArrStyle);

            NStyle.SetEndArrowheadStyle(this, stArrStyle);

            // Default bridge style
            NBridgeStyle bridgeStyle = new NBridgeStyle(BridgeShape.Squared,
                 new NSizeL(5, 5));
            // Squared bridges of 5 by 5 are drawn where connectors cross.
            NStyle.SetBridgeStyle(this, bridgeStyle);

            // There is one sheet for each relation cardinality and module reference kind, each
            // named after its enum value's ToString text. Connectors choose a sheet by setting
            // StyleSheetName to such text, so renaming an enum member changes which sheet a
            // connector finds.
            StyleSheets.AddChild(CreateArrowStyleSheet(RelationCardinality.ZeroOne.ToString(), ArrowheadShape.Diamond, ArrowheadShape.Diamond));
            StyleSheets.AddChild(CreateArrowStyleSheet(RelationCardinality.ZeroMany.ToString(), ArrowheadShape.Diamond, ArrowheadShape.FilledTriangle));
            StyleSheets.AddChild(CreateArrowStyleSheet(RelationCardinality.OneMany.ToString(), ArrowheadShape.FilledTriangle, ArrowheadShape.Diamond));
            StyleSheets.AddChild(CreateArrowStyleSheet(RelationCardinality.OneOne.ToString(), ArrowheadShape.FilledTriangle, ArrowheadShape.FilledTriangle));

            StyleSheets.AddChild(CreateArrowStyleSheet(ReferenceChildKind.Reference.ToString(), ArrowheadShape.None, ArrowheadShape.Diamond));
            StyleSheets.AddChild(CreateArrowStyleSheet(ReferenceChildKind.ReferenceDouble.ToString(), ArrowheadShape.Diamond, ArrowheadShape.Diamond));

            // Child-kind sheets end in a white-filled triangle. The flags choose a dotted gray
            // line and a dotted gray arrowhead: Child gets both, while ReferenceParent gets only
            // the dotted arrowhead plus a diamond at its start.
            StyleSheets.AddChild(CreateChildArrowStyleSheet(ReferenceChildKind.Child.ToString(), true, true, ArrowheadShape.None));
            StyleSheets.AddChild(CreateChildArrowStyleSheet(ReferenceChildKind.ReferenceChild.ToString(), false, false, ArrowheadShape.None));
            StyleSheets.AddChild(CreateChildArrowStyleSheet(ReferenceChildKind.ReferenceParent.ToString(), false, true, ArrowheadShape.Diamond));
            StyleSheets.AddChild(CreateChildArrowStyleSheet(ReferenceChildKind.ReferenceDoubleChild.ToString(), false, false, ArrowheadShape.Diamond));

            // Node style sheets from NodeStyles are registered after all the connector sheets.
            StyleSheets.AddChild(m_Styles.Transaction);
            StyleSheets.AddChild(m_Styles.Table);
            StyleSheets.AddChild(m_Styles.Module);

            // Both border widths are zero, so the background frame shows no border.
            NStandardFrameStyle backFrame = new NStandardFrameStyle();
            backFrame.InnerBorderWidth = new NLength(0);
            backFrame.OuterBorderWidth = new NLength(0);
            BackgroundStyle.FrameStyle = backFrame;
        }

        /// <summary>
        /// Builds a named sheet from clones of the document's composed arrowhead styles, so editing
        /// the sheet leaves the document defaults unchanged.
        /// </summary>
        private NStyleSheet CreateArrowStyleSheet(string name, ArrowheadShape startHeadShape, ArrowheadShape endHeadShape)
        {
            // Create the line style sheet.
            NStyleSheet styleSheet = new NStyleSheet(name);

            // A start head of None is not written to the sheet, which leaves the document's
            // default start arrowhead (also None) in effect. The end head is always written, even
            // when it is None.
            if (startHeadShape != ArrowheadShape.None)
            {
                NArrowheadStyle stArrStyle = ComposeStartArrowheadStyle().Clone() as NArrowheadStyle;
                stArrStyle.Shape = startHeadShape;
                NStyle.SetStartArrowheadStyle(styleSheet, stArrStyle);
            }

            NArrowheadStyle enArrStyle = ComposeEndArrowheadStyle().Clone() as NArrowheadStyle;
            enArrStyle.Shape = endHeadShape;
            NStyle.SetEndArrowheadStyle(styleSheet, enArrStyle);

            return styleSheet;
        }

        /// <summary>
        /// Starts from CreateArrowStyleSheet with a filled-triangle end head, then restyles the
        /// line and the end arrowhead according to the two flags.
        /// </summary>
        private NStyleSheet CreateChildArrowStyleSheet(string name, bool dotLine, bool dotArrow, ArrowheadShape startHeadShape)
        {
            // Create the line style sheet.
            NStyleSheet styleSheet = CreateArrowStyleSheet(name, startHeadShape, ArrowheadShape.FilledTriangle);

            // The dotted gray stroke is cloned from the document stroke only when one of the flags
            // needs it. When both flags are false it stays null and is never applied.
            NStrokeStyle dotStrokeStyle = null;
            if (dotLine || dotArrow)
            {
                dotStrokeStyle = ComposeStrokeStyle().Clone() as NStrokeStyle;
                dotStrokeStyle.Pattern = LinePattern.Dot;
                dotStrokeStyle.Color = Color.Gray;
            }
            if (dotLine)
            {
                NStyle.SetStrokeStyle(styleSheet, dotStrokeStyle);
            }

            // The end arrowhead set by CreateArrowStyleSheet is read back from the sheet and
            // adjusted. Its fill is always made white, so the FilledTriangle end is drawn with a
            // white interior.
            NArrowheadStyle stArrStyle = NStyle.GetEndArrowheadStyle(styleSheet);
            if (dotArrow)
            {
                stArrStyle.StrokeStyle = dotStrokeStyle;
            }
            stArrStyle.FillStyle.Diffuse = Color.White;

            return styleSheet;
        }

        /// <summary>
        /// In CustomOnly mode the custom bounds are returned unchanged. Otherwise the left and top
        /// edges are the smaller of the custom origin and the padded content origin, and the size
        /// covers the padded content but is never less than minSize. Example: custom (0,0,800,600),
        /// content from (100,50) to (1000,400) and padding 10 give bounds (0,0,1010,410).
        /// </summary>
        protected override NRectangleF ComputeNewBounds(AutoBoundsMode mode, NMargins padding, NSizeF minSize, NRectangleF customBounds)
        {
            if (mode == AutoBoundsMode.CustomOnly)
                return customBounds;

            // Calculate the bounds of the document content 
            NRectangleF contentBounds = NFunctions.ComputeNodesBounds(Layers.Children(null), null);

			// Set the bounds of the rectangle to encompass 
			// the contents of the layers
			NRectangleF bounds = new NRectangleF();
            bounds.X = Math.Min(customBounds.X, contentBounds.X - padding.Left);
            bounds.Y = Math.Min(customBounds.Y, contentBounds.Y - padding.Top);
            bounds.Width = Math.Max(contentBounds.Right + padding.Right - bounds.X, minSize.Width);
            bounds.Height = Math.Max(contentBounds.Bottom + padding.Bottom - bounds.Y, minSize.Height);
            // Only OverflowUnderflow also keeps the custom right and bottom edges; in the example
            // above it raises the height from 410 to 600. OverflowOnly, the mode set in
            // InitDocument, can end short of those edges.
            if (mode == AutoBoundsMode.OverflowUnderflow)
            {
                bounds.Width = Math.Max(bounds.Right, customBounds.Right) - bounds.X;
                bounds.Height = Math.Max(bounds.Bottom, customBounds.Bottom) - bounds.Y;
            }
            return bounds;
        }

        /// <summary>
        /// Each public Add method applies the matching placement to every selected node of the
        /// right shape type and skips other nodes. The All variants repeat the placement for every
        /// newly placed shape.
        /// </summary>
        public void AddSubordinated(NNodeList nodeList)
        {
            AddNodes<KBObjectDataShape>(nodeList, false, AddSubordinated);
        }

        public void AddAllSubordinated(NNodeList nodeList)
        {
            AddNodes<KBObjectDataShape>(nodeList, true, AddSubordinated);
        }

        public void AddSuperordinated(NNodeList nodeList)
        {
            AddNodes<KBObjectDataShape>(nodeList, false, AddSuperordinated);
        }

        public void AddAllSuperordinated(NNodeList nodeList)
        {
            AddNodes<KBObjectDataShape>(nodeList, true, AddSuperordinated);
        }

        public void AddRelated(NNodeList nodeList)
        {
            AddNodes<KBObjectDataShape>(nodeList, false, AddRelated);
        }

        /// <summary>
        /// Places superordinated shapes recursively, the same walk that AddAllSuperordinated
        /// performs.
        /// </summary>
        public void AddExtended(NNodeList nodeList)
        {
            AddNodes<KBObjectDataShape>(nodeList, true, AddSuperordinated);
        }

        public void AddAllRelated(NNodeList nodeList)
        {
            AddNodes<KBObjectDataShape>(nodeList, true, AddRelated);
        }

        /// <summary>
        /// The module variants act only on ModuleShape nodes and place sub-modules or referenced
        /// modules to the right.
        /// </summary>
        public void AddSubModules(NNodeList nodeList)
        {
            AddNodes<ModuleShape>(nodeList, false, AddSubModules);
        }

        public void AddAllSubModules(NNodeList nodeList)
        {
            AddNodes<ModuleShape>(nodeList, true, AddSubModules);
        }

        public void AddReferences(NNodeList nodeList)
        {
            AddNodes<ModuleShape>(nodeList, false, AddReferences);
        }

        public void AddAllReferences(NNodeList nodeList)
        {
            AddNodes<ModuleShape>(nodeList, true, AddReferences);
        }

        /// <summary>
        /// Puts subordinated shapes in a column on the right, with their left edge xSpace past the
        /// shape's right edge.
        /// </summary>
        private void AddSubordinated(KBObjectDataShape shape, bool recursive)
        {
            AddNodes(
                shape,
                recursive,
                (shape.Width + xSpace),
                s => 0,
                shape.GetSubordinatedShapes(true),
                AddSubordinated
                );
        }

        /// <summary>
        /// Puts superordinated shapes in a column on the left. Each shape's own width is
        /// subtracted, so its right edge ends xSpace before the shape's left edge. Example: a shape
        /// at x 100 and a superordinated shape 70 wide give x = 100 - 60 - 70 = -30.
        /// </summary>
        private void AddSuperordinated(KBObjectDataShape shape, bool recursive)
        {
            AddNodes(
                shape,
                recursive,
                (-xSpace),
                s => -s.Width,
                shape.GetSuperordinatedShapes(true),
                AddSuperordinated
                );
        }

        /// <summary>
        /// Places subordinated shapes on the right and superordinated shapes on the left. With
        /// recursive set, each placed shape gets both columns of its own.
        /// </summary>
        private void AddRelated(KBObjectDataShape shape, bool recursive)
        {
            AddNodes(
                shape,
                recursive,
                (shape.Width + xSpace),
                s => 0,
                shape.GetSubordinatedShapes(true),
                AddRelated
                );
            AddNodes(
                shape,
                recursive,
                (-xSpace),
                s => -s.Width,
                shape.GetSuperordinatedShapes(true),
                AddRelated
                );
        }

        private void AddSubModules(ModuleShape shape, bool recursive)
        {
            AddNodes<ModuleShape>(
                shape,
                recursive,
                (shape.Width + xSpace),
                s => 0,
                shape.GetSubModules(false),
                AddSubModules
                );
        }

        private void AddReferences(ModuleShape shape, bool recursive)
        {
            AddNodes<ModuleShape>(
                shape,
                recursive,
                (shape.Width + xSpace),
                s => 0,
                shape.GetReferences(true),
                AddReferences
                );
        }

        /// <summary>
        /// Each node is cast to T, and nodes that do not cast are skipped, so a mixed selection
        /// acts only on the matching shapes.
        /// </summary>
        private void AddNodes<T>(NNodeList nodeList, bool recursive, Action<T, bool> add)
            where T : DiagramShape
        {            
            foreach (INNode node in nodeList)
            {
                T shape = node as T;
                if (shape != null)
                {
                    add(shape, recursive);
                }
            }
        }

        /// <summary>
        /// Stacks subShapes in one column next to shape and adds them to shape's layer; nothing is
        /// placed when shape has no layer. Example for a subordinated column: a shape at (100,200)
        /// that is 80 wide gives a start of (240,205). A first child 50 high is placed there, and
        /// the next one at y 295.
        /// </summary>
        private void AddNodes<T>(T shape, bool recursive, float xOffsetIni, Func<T, float> xOffsetSub, IEnumerable<T> subShapes, Action<T, bool> add)
            where T : DiagramShape
        {
            NLayer layer = ShapeUtils.GetLayerFromNode(this, shape);
            if (layer == null)
            {
                return;
            }
            NPointF subLocation = shape.Location;
            subLocation.X += xOffsetIni;
            subLocation.Y += yOffset;
            foreach (T subShape in subShapes)
            {
                // The x offset from xOffsetSub applies to this shape only; subLocation itself
                // advances only in y.
                NPointF subLoc = subLocation;
                subLoc.X += xOffsetSub(subShape);
                subShape.Location = subLoc;
                subLocation.Y += subShape.Height + ySpace;
                // The location is set before the shape is added to the layer.
                layer.AddChild(subShape);

                // The recursion places this shape's own column relative to its new location, so
                // each deeper level extends further out from the original shape.
                if (recursive)
                {
                    add(subShape, true);
                }
            }
        }

        /// <summary>
        /// Connector buttons are hidden while the layout moves the shapes. Afterwards they are
        /// repositioned for the new connector paths and shown again.
        /// </summary>
        internal void ArrangeNodes(Layout layout, NNodeList nodeList)
        {            
            foreach (NLayer layer in Layers)
            {
                foreach (ReferenceChildLineConnectorShape link in layer.Children(new NInstanceOfTypeFilter(typeof(ReferenceChildLineConnectorShape))))
                {
                    link.SetButtonsVisible(false);
                }
            }

            // The layout runs animated over 12 frames and acts only on the given nodes.
            layout.Animate = true;
            layout.AnimationFrames = 12;
            layout.LayoutGraph(nodeList);

            foreach (NLayer layer in Layers)
            {
                foreach (ReferenceChildLineConnectorShape link in layer.Children(new NInstanceOfTypeFilter(typeof(ReferenceChildLineConnectorShape))))
                {
                    link.SetButtonsLocation();
                    link.SetButtonsVisible(true);
                }
            }
            
            SmartRefreshAllViews();
        }

        /// <summary>
        /// A force-directed layout is used when no layout is supplied.
        /// </summary>
        internal void ArrangeNodes(NNodeList nodeList)
        {
            Layout l = new ForceDirectedLayout(this);
            ArrangeNodes(l, nodeList);
        }

        /// <summary>
        /// Each export creates its own NImageExporter over this document and returns the exporter's
        /// result directly.
        /// </summary>
        public bool SaveAsImage(string fileName, ImageFormat format)
        {
            NImageExporter exporter = new NImageExporter(this);
            return exporter.SaveToImageFile(fileName, format);
        }

        public Bitmap RenderToBitmap()
        {
            NImageExporter exporter = new NImageExporter(this);
            return exporter.RenderToBitmap();
        }

        public bool CopyBitmapToClipboard()
        {
            NImageExporter exporter = new NImageExporter(this);
            return exporter.CopyToClipboard();
        }

        #region Document event handling

        /// <summary>
        /// Pauses nest: each call adds one level, and handling resumes only when every pause has
        /// been matched.
        /// </summary>
        protected void PauseEventsHandling()
        {
            eventHandlingPauseCounter++;
        }

        protected void ResumeEventsHandling()
        {
            // A resume without a matching pause drops the counter below zero and throws.
            eventHandlingPauseCounter--;
            if (eventHandlingPauseCounter < 0)
                throw new InvalidOperationException(Messages.PauseEventsCounterMismatch);
        }

        protected bool EventsHandlingPaused
        {
            get { return eventHandlingPauseCounter > 0; }
        }

        /// <summary>
        /// The base handler always runs. The document's own handling is skipped while events are
        /// paused and for shapes that are not a DiagramShape.
        /// </summary>
        public override void OnShapeInserted(NShape nshape)
        {
            base.OnShapeInserted(nshape);

            if (EventsHandlingPaused)
                return;

            DiagramShape shape = nshape as DiagramShape;
            if (shape == null)
                return;

            // Subscriptions are checked for every DiagramShape, before the type dispatch and
            // regardless of its outcome.
            shape.CheckSubscriptions();

            // Only the first matching type is handled; DiagramShape types other than these three
            // get no connectors.
            if (shape is TransactionShape)
            {
                OnTransactionInserted((TransactionShape)nshape);
                return;
            }
            if (shape is TableShape)
            {
                OnTableInserted((TableShape)nshape);
                return;
            }
            if (shape is ModuleShape)
            {
                OnModuleInserted((ModuleShape)nshape);
                return;
            }
        }

        protected void OnTransactionInserted(TransactionShape transactionShape)
        {
            // Events are paused so the connectors added below are not themselves handled by
            // OnShapeInserted. The finally block restores the counter even if connecting throws.
            PauseEventsHandling();
            try
            {
                // Address the questions what relations to draw
                AddTransactionConnections(transactionShape);
            }
            finally
            {
                ResumeEventsHandling();
            }
        }

        protected void OnTableInserted(TableShape tableShape)
        {
            PauseEventsHandling();
            try
            {
                // Address the questions what relations to draw
                AddTableConnections(tableShape);
            }
            finally
            {
                ResumeEventsHandling();
            }
        }

        protected void OnModuleInserted(ModuleShape moduleShape)
        {
            PauseEventsHandling();
            try
            {
                // Address the questions what relations to draw
                AddModuleConnections(moduleShape);
            }
            finally
            {
                ResumeEventsHandling();
            }
        }

        /// <summary>
        /// Walks the shapes of type TKBObjectShapeType on every layer, skips those without an
        /// ObjectId, and yields the model object for each id that resolves. The result is lazy, so
        /// the layers are read only when it is enumerated. An object shown by several shapes is
        /// yielded once per shape.
        /// </summary>
        protected IEnumerable<TKBObjectType> GetAllKbObjects<TKBObjectType, TKBObjectShapeType>()
            where TKBObjectType : KBObject
            where TKBObjectShapeType : KBObjectShape
        {
            foreach (NLayer layer in Layers)
            {
                foreach (INNode node in layer.Children())
                {
                    TKBObjectShapeType shape = node as TKBObjectShapeType;
                    if (shape == null || shape.ObjectId == null)
                    {
                        continue;
                    }

                    // Objects are looked up in the model reached through the KBObject property,
                    // and ids that match no object are skipped.
                    TKBObjectType obj = (TKBObjectType)KBObject.Model.Objects.Get(shape.ObjectId.EntityKey);
                    if (obj != null)
                    {
                        yield return obj;
                    }
                }
            }
        }

        protected IEnumerable<Transaction> GetAllTransactions()
        {
            return GetAllKbObjects<Transaction, TransactionShape>();
        }

        protected IEnumerable<Table> GetAllTables()
        {
            return GetAllKbObjects<Table, TableShape>();
        }

        protected IEnumerable<Module> GetAllModules()
        {
            return GetAllKbObjects<Module, ModuleShape>();
        }

        /// <summary>
        /// Adds a relation connector to the layer, names its style sheet after the cardinality, and
        /// then attaches both ends.
        /// </summary>
        private void CreateConnector(NLayer layer, NShape fromShape, NShape toShape, RelationCardinality relationKind)
        {
            // Create the connector using the default lines connector
            RelationLineConnectorShape link = new RelationLineConnectorShape();
            link.RelationKind = relationKind;
            link.StyleSheetName = relationKind.ToString();
            layer.AddChild(link);
            link.FromShape = fromShape;
            link.ToShape = toShape;
        }

        /// <summary>
        /// A table relation is drawn as the transaction relation of the same cardinality: the related table
        /// subordinated to the base one (one to many), superordinated to it (many to one), or both (one to one).
        /// </summary>
        private void CreateConnector(NLayer layer, NShape fromShape, NShape toShape, RelationType relationType)
        {
            RelationCardinality relationKind;
            switch (relationType)
            {
                case RelationType.Subordination: relationKind = RelationCardinality.OneToMany; break;
                case RelationType.Superordination: relationKind = RelationCardinality.ManyToOne; break;
                case RelationType.SubAndSuper: relationKind = RelationCardinality.OneToOne; break;
                default: relationKind = RelationCardinality.ManyToMany; break;
            }
            CreateConnector(layer, fromShape, toShape, relationKind);
        }

        /// <summary>
        /// Module connectors also get show-reference buttons on the layer once both ends are
        /// attached; RemoveDanglingConnectors removes these buttons together with the connector.
        /// </summary>
        private void CreateConnector(NLayer layer, NShape fromShape, NShape toShape, ReferenceChildKind kind)
        {
            // Create the connector using the default lines connector
            ReferenceChildLineConnectorShape link = new ReferenceChildLineConnectorShape();
            link.Kind = kind;
            link.StyleSheetName = kind.ToString();
            layer.AddChild(link);
            link.FromShape = fromShape;
            link.ToShape = toShape;
            link.AddShowReferenceButtons(layer);
        }

        /// <summary>
        /// Draws every relation among the transactions shown on the layers present so far, as long
        /// as one endpoint has a shape on this layer. UpdateFromGraph uses it to rebuild a whole
        /// layer. A null layer does nothing.
        /// </summary>
        private void AddTransactionsConnections(NLayer layer, KBModel model)
        {
            if (layer == null)
            {
                return;
            }

            IEnumerable<Transaction> transactions = GetAllTransactions();
            // Relations are requested for all shown transactions in one call, passing 0 where
            // AddTransactionConnections passes a single transaction's id.
            IEnumerable<TransactionRelation> relations = CalroRaServices.TransactionRelations.GetRelations(model, transactions, 0);
            foreach (TransactionRelation rel in relations)
            {
                IEnumerable<TransactionShape> fromShapes = ShapeUtils.GetTransactionShapesFromId(this, rel.FromTransaction.Id);
                IEnumerable<TransactionShape> toShapes   = ShapeUtils.GetTransactionShapesFromId(this, rel.ToTransaction.Id);
                foreach (TransactionShape fromShape in fromShapes)
                {
                    foreach (TransactionShape toShape in toShapes)
                    {
                        // Every pair of shapes for the related ids with at least one shape on this
                        // layer gets a connector, so a transaction shown twice gets one connector
                        // per pairing.
                        if (fromShape != null && toShape != null &&
                            (ShapeUtils.GetLayerFromNode(this, fromShape) == layer || ShapeUtils.GetLayerFromNode(this, toShape) == layer))
                        {
                            // The connector is added to this layer even when only one of its ends
                            // lies on it.
                            CreateConnector(layer, fromShape, toShape, rel.RelationKind);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like AddTransactionsConnections but for tables; each relation's type is mapped to
        /// a cardinality by the RelationType overload of CreateConnector.
        /// </summary>
        private void AddTablesConnections(NLayer layer, KBModel model)
        {
            if (layer == null)
            {
                return;
            }

            IEnumerable<Table> tables = GetAllTables();
            IEnumerable<TableRelation> relations = CalroRaServices.TableRelations.GetRelations(model, tables, 0);
            foreach (TableRelation rel in relations)
            {
                IEnumerable<TableShape> baseTableShapes = ShapeUtils.GetTableShapesFromId(this, rel.BaseTable.Id);
                IEnumerable<TableShape> relTableShapes  = ShapeUtils.GetTableShapesFromId(this, rel.RelatedTable.Id);
                foreach (TableShape baseTableShape in baseTableShapes)
                {
                    foreach (TableShape relTableShape in relTableShapes)
                    {
                        if (baseTableShape != null && relTableShape != null &&
                            (ShapeUtils.GetLayerFromNode(this, baseTableShape) == layer || ShapeUtils.GetLayerFromNode(this, relTableShape) == layer))
                        {
                            CreateConnector(layer, baseTableShape, relTableShape, rel.RelationType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects the module shapes on one layer in pairs, using each module's outgoing
        /// references to decide both directions.
        /// </summary>
        private void AddModulesConnections(NLayer layer, KBModel model)
        {
            if (layer == null)
            {
                return;
            }

            Dictionary<int, HashSet<int>> modRefDict      = new Dictionary<int, HashSet<int>>();
            Dictionary<int, ModuleShape> modShapes        = new Dictionary<int, ModuleShape>();

            // Only the first shape for each module id is kept, so a module shown twice on the
            // layer gets connectors from one of its shapes only.
            foreach (ModuleShape shape in layer.Children(new NInstanceOfTypeFilter(typeof(ModuleShape))))
            {
                if (!modShapes.ContainsKey(shape.Module.Id))
                {
                    modShapes.Add(shape.Module.Id, shape);
                    modRefDict.Add(shape.Module.Id, GetModuleReferencesHash(shape.Module));
                }
            }

            // Iterates a copy of the keys because each key is removed before its inner loop, which
            // visits every unordered pair once. Example: ids 1, 2 and 3 give the pairs (1,2),
            // (1,3) and (2,3), and the last key meets an empty dictionary.
            foreach (int modId in new List<int>(modShapes.Keys))
            {
                ModuleShape shape = modShapes[modId];
                modShapes.Remove(modId);
                foreach (KeyValuePair<int, ModuleShape> kv in modShapes)
                {
                    // modRefDict keeps every entry, so the other module's set is still available
                    // for the reverse test.
                    bool fromToRef = modRefDict[modId].Contains(kv.Key);
                    bool toFromRef = modRefDict[kv.Key].Contains(modId);
                    CreateConnector(layer, shape, kv.Value, fromToRef, toFromRef);
                }
            }
        }

        /// <summary>
        /// child is true when toShape's module has fromShape's module as its Module, and parent is
        /// true in the opposite case. GetReferenceKind chooses the kind and direction, and no
        /// connector is drawn when the two modules neither reference nor contain each other.
        /// </summary>
        private void CreateConnector(NLayer layer, ModuleShape fromShape, ModuleShape toShape, bool fromToRef, bool toFromRef)
        {
            bool child = toShape.Module.Module.Id == fromShape.Module.Id;
            bool parent = fromShape.Module.Module.Id == toShape.Module.Id;

            ReferenceChildKind kind;
            bool reverse;

            if (GetReferenceKind(fromToRef, toFromRef, child, parent, out kind, out reverse))
            {
                if (reverse)
                {
                    CreateConnector(layer, toShape, fromShape, kind);
                }
                else
                {
                    CreateConnector(layer, fromShape, toShape, kind);
                }
            }
        }

        /// <summary>
        /// Chooses the connector kind and whether to draw it starting from toShape. When one module
        /// contains the other, the connector always starts at the containing module: if the
        /// containing module is the from shape and it references the other, the result is
        /// ReferenceParent drawn from→to, and if the contained to shape references from, the result
        /// is Reference, still drawn from→to. Without containment, a one-way reference gives
        /// ReferenceChild drawn from the referencing module, mutual references give
        /// ReferenceDouble, and no reference returns false with kind None.
        /// </summary>
        private bool GetReferenceKind(bool fromToRef, bool toFromRef, bool child, bool parent, out ReferenceChildKind kind, out bool reverse)
        {
            if (fromToRef)
            {
                if (toFromRef)
                {
                    kind = child || parent ? ReferenceChildKind.ReferenceDoubleChild : ReferenceChildKind.ReferenceDouble;
                }
                else
                {
                    kind = child ? ReferenceChildKind.ReferenceParent : (parent ? ReferenceChildKind.Reference : ReferenceChildKind.ReferenceChild);
                }
                reverse = parent;
            }
            else if (toFromRef)
            {
                kind = child ? ReferenceChildKind.Reference : (parent ? ReferenceChildKind.ReferenceParent : ReferenceChildKind.ReferenceChild);
                reverse = !child;
            }
            else
            {
                reverse = parent;
                if (child || parent)
                {
                    kind = ReferenceChildKind.Child;
                }
                else
                {
                    kind = ReferenceChildKind.None;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Collects the ids of other modules that hold objects this module's members reference.
        /// References whose target is a Module are skipped, and references that resolve to no
        /// object are ignored. Example: if members reference objects in modules 7 and 9 and this
        /// module's id is 7, the set is {9}.
        /// </summary>
        public static HashSet<int> GetModuleReferencesHash(Module module)
        {
            HashSet<int> res = new HashSet<int>();

            foreach (KBObject obj in module.Members)
            {
                foreach (Jalnora.Udm.Framework.References.EntityReference eRef in obj.GetReferences())
                {
                    if (eRef.To.Type != Jalnora.Architecture.Common.KBObjectClasses.Module)
                    {
                        KBObject refObj = module.Model.Objects.Get(eRef.To);
                        if (refObj != null)
                        {
                            int refModId = refObj.Module.Id;
                            if (refModId != module.Id && !res.Contains(refModId))
                            {
                                res.Add(refModId);
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Builds the reverse set: the ids of other modules holding objects that reference this
        /// module's members. Members that are themselves modules are skipped, but reference sources
        /// of any type are counted.
        /// </summary>
        public static HashSet<int> GetModuleReferencesToHash(Module module)
        {
            HashSet<int> res = new HashSet<int>();

            foreach (KBObject obj in module.Members)
            {
                if (obj is Module)
                {
                    continue;
                }

                foreach (Jalnora.Udm.Framework.References.EntityReference eRef in obj.GetReferencesTo())
                {
                    KBObject refObj = module.Model.Objects.Get(eRef.From);
                    if (refObj != null)
                    {
                        int refModId = refObj.Module.Id;
                        if (refModId != module.Id && !res.Contains(refModId))
                        {
                            res.Add(refModId);
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Connects a newly inserted transaction shape to every shape of each related transaction
        /// and adds the connectors to the inserted shape's layer. A shape with no Transaction or no
        /// layer gets no connectors.
        /// </summary>
        private void AddTransactionConnections(TransactionShape fromShape)
        {
            Transaction trn = fromShape.Transaction;
            if (trn == null)
            {
                return;
            }

            NLayer layer = ShapeUtils.GetLayerFromNode(this, fromShape);
            if (layer == null)
            {
                return;
            }

	        IEnumerable<Transaction> transactions = GetAllTransactions();
            IEnumerable<TransactionRelation> relations = CalroRaServices.TransactionRelations.GetRelations(trn.Model, transactions, trn.Id);
            foreach (TransactionRelation rel in relations)
            {
                // The from side is always the inserted shape, so a related transaction shown twice
                // gets two connectors.
                foreach (TransactionShape toShape in ShapeUtils.GetTransactionShapesFromId(this, rel.ToTransaction.Id))
                {
                    CreateConnector(layer, fromShape, toShape, rel.RelationKind);
                }
            }
        }

        /// <summary>
        /// Works like AddTransactionConnections but for tables, with relation types mapped to
        /// cardinalities by the RelationType overload.
        /// </summary>
        private void AddTableConnections(TableShape fromShape)
        {
            Table t = fromShape.Table;
            if (t == null)
            {
                return;
            }

            NLayer layer = ShapeUtils.GetLayerFromNode(this, fromShape);
            if (layer == null)
            {
                return;
            }

            IEnumerable<Table> tables = GetAllTables();
            IEnumerable<TableRelation> relations = CalroRaServices.TableRelations.GetRelations(t.Model, tables, t.Id);
            foreach (TableRelation rel in relations)
            {
                foreach (TableShape toShape in ShapeUtils.GetTableShapesFromId(this, rel.RelatedTable.Id))
                {
                    CreateConnector(layer, fromShape, toShape, rel.RelationType);
                }
            }
        }

        /// <summary>
        /// Connects a newly inserted module shape to every other module shape on its layer, using
        /// both the module's outgoing references and the references into it.
        /// </summary>
        private void AddModuleConnections(ModuleShape fromShape)
        {
            Module mod = fromShape.Module;
            if (mod == null)
            {
                return;
            }

            NLayer layer = ShapeUtils.GetLayerFromNode(this, fromShape);
            if (layer == null)
            {
                return;
            }

            HashSet<int> modRef = GetModuleReferencesHash(fromShape.Module);
            HashSet<int> modRefTo = GetModuleReferencesToHash(fromShape.Module);

            foreach (ModuleShape shape in layer.Children(new NInstanceOfTypeFilter(typeof(ModuleShape))))
            {
                // Only the shape itself is skipped. Another shape of the same module is still
                // compared, and because neither reference set holds the module's own id, it gets a
                // connector only when the containment test matches.
                if (fromShape != shape)
                {
                    int shapeModId = shape.Module.Id;
                    bool fromToRef = modRef.Contains(shapeModId);
                    bool toFromRef = modRefTo.Contains(shapeModId);
                    CreateConnector(layer, fromShape, shape, fromToRef, toFromRef);
                }
            }
        }

        public override void OnShapeRemoved(NShape shape)
        {
            base.OnShapeRemoved(shape);

            if (EventsHandlingPaused)
                return;

            // Only node removals trigger cleanup; removing a connector does not.
            if (shape.ShapeType != ShapeType.Node)
                return;

            // Events are paused so the connector removals made here do not re-enter this handler's
            // cleanup.
            PauseEventsHandling();
            try
            {
                // Delete all links that are not connected to 
                // shapes from both ends
                RemoveDanglingConnectors();
            }
            finally
            {
                ResumeEventsHandling();
            }
        }

        /// <summary>
        /// Scans every layer for connectors that no longer have shapes on both ends and removes
        /// them, together with the buttons of module reference connectors.
        /// </summary>
        private void RemoveDanglingConnectors()
        {
            foreach (NLayer layer in Layers)
            {
                // Iterate through all links in the layer
                foreach (INNode linkNode in layer.Children(new DanglingConnectorFilter()))
                {
                    // Remove the link
                    layer.RemoveChild(linkNode);

                    ReferenceChildLineConnectorShape chlink = linkNode as ReferenceChildLineConnectorShape;
                    if (chlink != null)
                    {
                        chlink.RemoveButtons(layer);
                    }
                }
            }
        }

        /// <summary>
        /// Yields the entity key of each KBObjectShape on any layer that has an ObjectId; a key
        /// shown by several shapes is yielded once per shape.
        /// </summary>
        public IEnumerable<Jalnora.Udm.Framework.EntityKey> GetReferencedEntities()
        {
            foreach (NLayer docLayer in Layers)
            {
                foreach (INNode  docNode in docLayer.Children())
                {
                    KBObjectShape objShape = docNode as KBObjectShape;
                    if (objShape != null && objShape.ObjectId != null)
                    {
                        yield return objShape.ObjectId.EntityKey;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Captures each layer by its unique id, records the active layer, and adds one node for
        /// each DiagramShape node. Connectors and other non-node shapes are left out, because
        /// UpdateFromGraph rebuilds them from the model.
        /// </summary>
        public Graph GraphFromDocument()
        {
            Graph graph = new Graph();

            foreach (NLayer layer in Layers)
            {
                CaldaTro.Common.Parts.Diagram.Layer graphLayer = new CaldaTro.Common.Parts.Diagram.Layer(layer.UniqueId);
                graph.Layers.Add(graphLayer);

                if (layer.UniqueId == this.ActiveLayerUniqueId)
                {
                    graph.ActiveLayerId = graphLayer.Id;
                }

                foreach (INNode docNode in layer.Children())
                {
                    NShape shape = docNode as NShape;
                    if (shape == null || shape.ShapeType != ShapeType.Node)
                    {
                        continue;
                    }

                    DiagramShape diagShape = shape as DiagramShape;
                    if (diagShape == null)
                    {
                        continue;
                    }

                    CaldaTro.Common.Parts.Diagram.Node graphNode = diagShape.CreateNode();
                    graphLayer.Nodes.Add(graphNode);
                }
            }

            return graph;
        }

        public KBObject KBObject
        {
            get { return m_KBObject; }
        }

        /// <summary>
        /// Replaces all layers with the graph's contents. Events are paused so that restoring each
        /// shape does not build its connectors one by one; instead, the connectors for each layer
        /// are drawn in one pass after that layer's nodes are added.
        /// </summary>
        public void UpdateFromGraph(Graph graph)
        {
            PauseEventsHandling();
            try
            {
                // Existing layers and their shapes are removed first, so any shapes not described
                // by the graph are lost.
                Layers.RemoveAllChildren();
                for (int i = 0; i < graph.Layers.Count; i++)
                {
                    CaldaTro.Common.Parts.Diagram.Layer graphLayer = graph.Layers[i];
                    NLayer layer = new NLayer();
                    layer.UniqueId = graphLayer.Id;
                    Layers.AddChild(layer);
                    if (graphLayer.Id == graph.ActiveLayerId)
                    {
                        this.ActiveLayerUniqueId = layer.UniqueId;
                    }

                    foreach (CaldaTro.Common.Parts.Diagram.Node graphNode in graphLayer.Nodes)
                    {
                        // Nodes that the factory cannot turn into a shape are dropped.
                        DiagramShape shape = ShapeFactory.CreateShapeFromNode(KBObject.Model, graphNode);
                        if (shape != null)
                        {
                            layer.AddChild(shape);
                        }
                    }

                    // Transactions and tables on later layers are not present yet, so a connector
                    // between this layer and a later one is drawn when the later layer is
                    // processed. Module connectors are drawn only within this layer.
                    AddTransactionsConnections(layer, KBObject.Model);
                    AddTablesConnections(layer, KBObject.Model);
                    AddModulesConnections(layer, KBObject.Model);
                }
            }
            finally
            {
                ResumeEventsHandling();
            }
        }

        /// <remarks>
        /// This is necessary because the diagram can modify Module objects that are not the
        /// Part that manages the Diagram, so it must not be saved by itself.
        /// </remarks>
        public void SaveChangedModules()
        {
            // Saves each dirty module shown in the diagram other than the document's own object; a
            // module shown by several shapes is checked once at each of its shapes.
            foreach (NLayer layer in Layers)
            {
                foreach (INNode node in layer.Children())
                {
                    ModuleShape moduleShape = node as ModuleShape;
                    if (moduleShape != null && (KBObject)moduleShape.Module != KBObject && moduleShape.Module.Dirty)
                    {
                        moduleShape.Module.Save();
                    }
                }
            }
        }
    }
}
