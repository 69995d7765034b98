using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Services;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;


namespace Jalnora.FrameworkDE.Comparer
{
	public class StructDiffPane : UserControl, IDiffPane, ICommandTarget, IScrollableDiffPane<StructDiffPane>
	{
		/// <summary>
		/// An empty line is appended with this single empty cell value.
		/// </summary>
		private static readonly string[] s_EmptyStrings = new string[] { System.String.Empty };
		private readonly Stack<TreeListNodes> m_NodesListStack;
		private TreeListNodes m_CurrentNodes;
		private TreeListNode m_LastNode;
		private DiffViewPosition m_Position;
		private readonly DiffViewLines m_ViewLines;
		private int m_NonEmptyLines;
		private EventHandler m_ScrollHandler;
		private TreeList treList;

		/// <summary>
		/// Construye una instancia de <see cref="StructDiffPane"/>.
		/// </summary>
		/// <param name="viewPart">Una de las partes del editor dif donde estar visualizando.</param>
		/// <param name="columns">Información de columnas.</param>
		/// <param name="headerVisible">Indica si las columnas deben mostrarse o no.</param>
		public StructDiffPane(DiffViewPart viewPart, IEnumerable<DiffColumn> columns, bool headerVisible)
		{
			InitializeComponent();
			m_ViewLines = new DiffViewLines(viewPart);
			// Numbering starts at 1 and only AddLine advances it. After two real lines and one
			// empty line, the next real line is numbered 3.
			m_NonEmptyLines = 1;
			m_Position = new DiffViewPosition(0, -1);
			treList.SelectImageList = new ImageList();
			bool hasColumns = false;

			if (columns != null)
			{
				foreach (var column in columns)
				{
					hasColumns = true;
					TreeListColumn diffColumn = treList.Columns.Add();
					diffColumn.Name = column.Name;
					diffColumn.Caption = column.Description;
					diffColumn.Visible = true;
					diffColumn.Width = column.Width;
					// Del form de prop normal
					diffColumn.OptionsColumn.AllowSort = false;
					diffColumn.OptionsColumn.AllowMove = false;
					diffColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
					diffColumn.OptionsColumn.AllowEdit = false;
				}
			}

			// Without columns the tree still needs one column to show the node text.
			if (!hasColumns)
			{
				TreeListColumn dummyColumn = treList.Columns.Add();
				dummyColumn.Name = "Default";
				dummyColumn.Visible = true;

				// Del form de prop normal
				dummyColumn.OptionsColumn.AllowSort = false;
				dummyColumn.OptionsColumn.AllowMove = false;
				dummyColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
				dummyColumn.OptionsColumn.AllowEdit = false;
			}

			// The header appears only when real columns were given and it was asked for.
			treList.OptionsView.ShowColumns = hasColumns && headerVisible;
			// The unbound load opened here stays open while AddLine, AddEmptyLine, AddLevel and
			// EndLevel build the tree, and ExpandAll closes it.
			treList.BeginUnboundLoad();
			m_CurrentNodes = treList.Nodes;
			m_NodesListStack = new Stack<TreeListNodes>();
			m_LastNode = null;
		}

		/// <summary>
		/// Adiciona una línea a los datos en el árbol.
		/// </summary>
		/// <param name="structNode">Nodo que se va a adicionar.</param>
		public void AddLine(StructNode structNode)
		{
			// At the top level m_CurrentNodes is treList.Nodes, whose ParentNode is null, so the
			// node is appended as a root.
			AddLine(structNode, m_CurrentNodes.ParentNode);
		}

		/// <summary>
		/// Adiciona una línea a los datos del árbol, a partir del nodo dado.
		/// </summary>
		/// <param name="structNode">Nodo que se va a adicionar.</param>
		/// <param name="fromNode">Nodo a partir del cual se va a adicionar.</param>
		public void AddLine(StructNode structNode, TreeListNode fromNode)
		{
			AppendNode(structNode, fromNode);
			ExtendedInfo extInfo = structNode.ShowExtendedInfo ? structNode.ExtendedInfo : new StringInfo(structNode.Key);

			m_ViewLines.AddLine(extInfo, m_NonEmptyLines, structNode.NodeType);
			m_NonEmptyLines++;
		}

		/// <summary>
		/// Adiciona una línea vacía a la vista.
		/// </summary>
		public void AddEmptyLine()
		{
			AppendEmptyNode();
			m_ViewLines.AddEmptyLine();
		}

		private void AppendNode(StructNode structNode, TreeListNode rootNode)
		{
			// Nodes may be added from another thread, so the call is re-issued on the UI thread
			// and this call returns without appending.
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new AppendNodeDelegate(AppendNode), structNode, rootNode);
				return;
			}

			m_LastNode = treList.AppendNode(structNode.Data, rootNode, structNode);
			// The image list stays empty; icons are painted in TreListCustomDrawNodeImages from
			// the StructNode, not taken from the list.
			m_LastNode.ImageIndex = 0;
			m_LastNode.SelectImageIndex = 0;
		}

		private void AppendEmptyNode()
		{
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new AppendEmptyNodeDelegate(AppendEmptyNode));
				return;
			}

			// Empty nodes get no tag, so drawing finds no icon for them and
			// InvalidateViewLineNodeType does not descend below them.
			m_LastNode = treList.AppendNode(s_EmptyStrings, m_CurrentNodes.ParentNode);
		}

		/// <summary>
		/// Empieza un nuevo nivel donde se agregarán los nodos hijo.
		/// </summary>
		public void AddLevel()
		{
			m_NodesListStack.Push(m_CurrentNodes);
			// AddLevel needs a node already appended at the current level, because m_LastNode
			// becomes the parent of the new level. Two AddLevel calls in a row with no node
			// between them find m_LastNode null.
			m_CurrentNodes = m_LastNode.Nodes;
			m_LastNode = null;
		}

		/// <summary>
		/// Termina el nivel anterior.
		/// </summary>
		public void EndLevel()
		{
			// Making the closed level's parent the last node lets a following AddLevel reopen that
			// same node. Each EndLevel must pair with an earlier AddLevel, since popping an empty
			// stack throws InvalidOperationException.
			m_LastNode = m_CurrentNodes.ParentNode;
			m_CurrentNodes = m_NodesListStack.Pop();
		}

		/// <summary>
		/// Expande los noddos y termina la creación del árbol.
		/// </summary>
		public void ExpandAll()
		{
			treList.EndUnboundLoad();
			treList.ExpandAll();
			// Handlers are attached only after loading, so building and expanding the tree raises
			// no scroll, focus or click notifications.
			treList.TopVisibleNodeIndexChanged += TreListTopVisibleNodeIndexChanged;
			treList.FocusedNodeChanged += TreListFocusedNodeChanged;
			treList.MouseDown += TreListMouseDown;
		}

		private void TreListCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			Brush bkBrush = GetBrushForNode(e.Node);
			e.Cache.FillRectangle(bkBrush, e.Bounds);
			DrawFocusedRect(e.Node, e.Cache, bkBrush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Bottom);
			Rectangle r = e.Bounds;
			// Text is inset 2 pixels on the left and right so it does not touch the coloured
			// background's edges.
			r.Inflate(-2, 0);
			e.Appearance.DrawString(e.Cache, e.CellText, r);
			e.Handled = true;
		}

		private void TreListCustomDrawNodeIndent(object sender, CustomDrawNodeIndentEventArgs e)
		{
			Brush bkBrush = GetBrushForNode(e.Node);
			e.Cache.FillRectangle(bkBrush, e.Bounds);
			DrawFocusedRect(e.Node, e.Cache, bkBrush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Bottom);
			e.Handled = true;
		}

		private void TreListCustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e)
		{
			Brush bkBrush = GetBrushForNode(e.Node);
			e.Cache.FillRectangle(bkBrush, e.Bounds);
			StructNode structNode = e.Node.Tag as StructNode;

			if (structNode != null)
			{
				// Icons and images are drawn at 16x16 from the top-left of the image area.
				Rectangle imageRectangle = new Rectangle(e.Bounds.Location, new Size(16, 16));

				if (structNode.Icon != null)
					e.Graphics.DrawIcon(structNode.Icon, imageRectangle);
				else
					if (structNode.Image != null)
						e.Graphics.DrawImage(structNode.Image, imageRectangle);
			}

			DrawFocusedRect(e.Node, e.Cache, bkBrush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Bottom);
			e.Handled = true;
		}

		private Brush GetBrushForNode(TreeListNode treNode)
		{
			// View lines are looked up by the node's Id, so this relies on every appended node
			// getting exactly one view line, in the same order. AddLine and AddEmptyLine each
			// append one node and one line, which keeps Ids and line indexes aligned.
			DiffViewLine line = m_ViewLines[treNode.Id];

			// A line whose number is -1 gets the orphan brush instead of the colour for its change
			// type.
			if (line.Number != -1)
			{
				return UIServices.Comparer.ColorOptions.GetBackBrushForEditType(line.LineType);
			}

			return UIServices.Comparer.ColorOptions.OrphanEmptySideBackBrush;
		}

		private void DrawFocusedRect(TreeListNode node, GraphicsCache cache, Brush backBrush, int x, int y, int width, int bottom)
		{
			// Only the focused node gets the highlight, on top of the background fill already
			// painted.
			if (node != treList.FocusedNode)
				return;

			Brush focusedLineBrush = UIServices.Comparer.ColorOptions.GetBrushForFocusedLine(backBrush);
			// The focus is shown as two 1-pixel lines, at the top and bottom of the area, so the
			// change colour underneath stays visible.
			cache.FillRectangle(focusedLineBrush, new Rectangle(x, y, width, 1));
			cache.FillRectangle(focusedLineBrush, new Rectangle(x, bottom - 1, width, 1));
		}

		private void TreListTopVisibleNodeIndexChanged(object sender, EventArgs e)
		{
			if (m_ScrollHandler != null)
			{
				m_ScrollHandler(this, EventArgs.Empty);
			}
		}

		private void TreListFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			// Positions in this pane always use -1 as the column, because only whole rows are
			// tracked.
			m_Position = new DiffViewPosition(e.Node.Id, -1);

			if (PositionChanged != null)
				PositionChanged(this, EventArgs.Empty);
		}

		private void TreListMouseDown(object sender, MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left:
					if (e.Clicks == 1)
					{
						// With no subscriber the hit test is skipped. Clicks that land on no node
						// raise nothing.
						if (LineClicked == null)
							return;

						TreeListHitInfo tlHitInfo = treList.CalcHitInfo(e.Location);
						TreeListNode tlNode = tlHitInfo.Node;

						if (tlNode != null)
						{
							LineClicked(this, EventArgs.Empty);
						}
					}
					else
					{
						if (e.Clicks == 2)
						{
							if (LineDoubleClicked == null)
								return;

							TreeListHitInfo tlHitInfo = treList.CalcHitInfo(e.Location);
							TreeListNode tlNode = tlHitInfo.Node;

							if (tlNode != null)
							{
								LineDoubleClicked(this, EventArgs.Empty);
							}
						}
					}

					break;
			}
		}

		#region **** ICommandTarget ********
		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return false;
		}
		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			return false;
		}
		#endregion

		/// <summary>
		/// Intercambia los lados(izq/der) de la vista dif, los valores de los nueobos/originales y los colores.
		/// </summary>
		public void SwapSides()
		{
			m_ViewLines.SwapSides();
			treList.Invalidate();
		}

		public void OnColorChanged()
		{
			this.Invalidate();
			// Line types are copied again from each StructNode so new colour options apply to the
			// current data. The walk starts at m_CurrentNodes, which is the top level once every
			// level has been ended.
			InvalidateViewLineNodeType(m_CurrentNodes);
		}

		private void InvalidateViewLineNodeType(TreeListNodes nodes)
		{
			foreach (TreeListNode node in nodes)
			{
				StructNode structNode = node.Tag as StructNode;

				if (structNode != null)
				{
					this.m_ViewLines[node.Id].LineType = structNode.NodeType;
					InvalidateViewLineNodeType(node.Nodes);
				}
			}
		}

		/// <summary>
		/// Libera los recursos usados.
		/// </summary>
		public void Release()
		{
		}

		/// <summary>
		/// Devuelve el número de lneas en la vista. Solo visbles si este modo está activo.
		/// </summary>
		public int LinesCount
		{
			get { return treList.AllNodesCount; }
		}

		#region **** IDiffPane ***********
		float IDiffPane.LineHeight
		{
			get { return treList.ViewInfo.RowHeight; }
		}

		int IDiffPane.FirstLineStart
		{
			get
			{
				// Line offsets start below the column header only when the header is shown.
				if (!treList.OptionsView.ShowColumns)
					return 0;

				return treList.ViewInfo.ColumnPanelHeight;
			}
		}

		/// <summary>
		/// Obtiene o establece la posición relativa a la vista (panel de diferencias) que tiene el control.
		/// </summary>
		public DiffViewPosition Position
		{
			get { return m_Position; }
			set { FocusedIndex = value.Line; }
		}

		/// <summary>
		/// Gets the focused node tag as a StructNode.
		/// </summary>
		/// <value>The selected node</value>
		public StructNode SelectedNode
		{
			get { return this.treList.FocusedNode.Tag as StructNode; }
		}

		/// <summary>
		/// Gets the nodes list.
		/// </summary>
		/// <value>The nodes.</value>
		public IEnumerable<TreeListNode> Nodes
		{
			get { return this.treList.Nodes.Cast<TreeListNode>(); }
		}

		/// <summary>
		/// Obtiene o establece el índice de la línea seleccionada en la vista.
		/// </summary>
		public int FocusedIndex
		{
			get
			{
				return treList.FocusedNode == null ? -1 : treList.FocusedNode.Id;
			}

			set
			{
				// Setting the index that is already focused does nothing and leaves m_Position
				// unchanged.
				if (value == FocusedIndex)
					return;

				try
				{
					// Focus changes made through code are kept from raising PositionChanged, so
					// one pane following the other does not echo the move back. The finally block
					// re-attaches the handler even if focusing throws.
					this.treList.FocusedNodeChanged -= this.TreListFocusedNodeChanged;
					// An index outside 0..Count-1 clears the focus, but m_Position still takes the
					// requested value.
					treList.FocusedNode = (value >= 0 && value < m_ViewLines.Count) ? treList.FindNodeByID(value) : null;
					m_Position = new DiffViewPosition(value, -1);
				}
				finally
				{
					this.treList.FocusedNodeChanged += this.TreListFocusedNodeChanged;
				}
			}
		}

		/// <summary>
		/// Obtiene la información de la línea actual.
		/// </summary>
		public DiffViewLines Lines
		{
			get { return m_ViewLines; }
		}

		/// <summary>
		/// Evento que ocurre cuando la posición de la vista cambió.
		/// </summary>
		public event EventHandler PositionChanged;

		/// <summary>
		/// Evento que ocurre cuando una línea de la vista es clickeada.
		/// </summary>
		public event EventHandler LineClicked;

		/// <summary>
		/// Evento que ocurre cuando una línea de la vista recibe un doble click
		/// </summary>
		public event EventHandler LineDoubleClicked;

		/// <summary>
		/// Evento que ocurre cuando las líneas de la vista fueron cambiadas. 
		/// </summary>
		public event EventHandler LinesChanged;

		event EventHandler IDiffPane.MinimumSizeChanged
		{
			add { }
			remove { }
		}
		#endregion

		#region **** IScrollableDiffPane ***********

		/// <summary>
		/// Indica al control que debe parar actualizar los cambios.
		/// </summary>
		public void BeginUpdate()
		{
			treList.BeginUpdate();
		}

		/// <summary>
		/// Indica al control que a partir de ahora puede actualizar los cambios.
		/// </summary>
		public void EndUpdate()
		{
			treList.EndUpdate();
		}

		/// <summary>
		/// Obtiene o establece la posición de scrolling de la vista.
		/// </summary>
		public Point ScrollPosition
		{
			get { return new Point(0, treList.TopVisibleNodeIndex); }
			set { treList.TopVisibleNodeIndex = value.Y; }
		}

		/// <summary>
		/// Verifica que la la línea dada es visible. En caso contrario se expande la vista 
		/// para mostrarla.
		/// </summary>
		/// <param name="lineIndex">Índice de la línea a verificar.</param>
		/// <param name="forced">Forzar la actualización de la vista para que ponga la línea dada en la primera posición.</param>
		public void ScrollToLineIndex(int lineIndex, bool forced)
		{
			// A line above the view, or any forced request, is moved to the top. A line below the
			// view is scrolled up to the last visible row: with the first line at 10 and 20
			// visible rows, line 35 sets the top to 16.
			if (lineIndex < FirstVisibleLine || forced)
			{
				treList.TopVisibleNodeIndex = lineIndex;
				return;
			}

			if (lineIndex >= FirstVisibleLine + MaxVisibleLines)
			{
				treList.TopVisibleNodeIndex = lineIndex - MaxVisibleLines + 1;
			}
		}

		/// <summary>
		/// Redibuja el contenido de la vista.
		/// </summary>
		public void RedrawView()
		{
			treList.Update();
		}

		/// <summary>
		/// Obtiene la instancia actual.
		/// </summary>
		public StructDiffPane DiffPane
		{
			get { return this; }
		}

		/// <summary>
		/// Devuelve el número máximo de lneas visibles en la vista.
		/// </summary>
		public int MaxVisibleLines
		{
			get { return treList.ViewInfo.VisibleRowCount; }
		}

		/// <summary>
		/// Devuelve el número de la primera línea visible en la vista.
		/// </summary>
		public int FirstVisibleLine
		{
			get { return treList.TopVisibleNodeIndex; }
		}

		event EventHandler IScrollableDiffPane<StructDiffPane>.Scroll
		{
			add { m_ScrollHandler += value; }
			remove { m_ScrollHandler -= value; }
		}

		/// <summary>
		/// Evento que ocurre cuando cambia el número máximo de líneas visibles en la vista.
		/// </summary>
		public event EventHandler MaxVisibleLinesChanged;

		#endregion

		protected override void OnClientSizeChanged(EventArgs e)
		{
			base.OnClientSizeChanged(e);

			// The number of visible rows depends on the client height, so listeners are told on
			// every size change.
			if (MaxVisibleLinesChanged != null)
				MaxVisibleLinesChanged(this, EventArgs.Empty);
		}

		private delegate void AppendEmptyNodeDelegate();
		private delegate void AppendNodeDelegate(StructNode structNode, TreeListNode rootNode);

		#region **** Initialize Component ****

		private void InitializeComponent()
		{
			this.treList = new TreeList();
			((System.ComponentModel.ISupportInitialize)(this.treList)).BeginInit();
			this .SuspendLayout();
			// 
			// treList
			// 
			this.treList.Appearance.FocusedRow.BackColor = Color.White;
			this.treList.Appearance.FocusedRow.ForeColor = Color.Black;
			this.treList.Appearance.FocusedRow.Options.UseBackColor = true;
			this.treList.Appearance.FocusedRow.Options.UseForeColor = true;
			this.treList.Appearance.GroupButton.BackColor = SystemColors.Window;
			this.treList.Appearance.GroupButton.Options.UseBackColor = true;
			this.treList.Appearance.HideSelectionRow.ForeColor = Color.Black;
			this.treList.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.treList.Dock = DockStyle.Fill;
			this.treList.Location = new Point(0, 0);
			this.treList.Name = "treList";
			this.treList.OptionsBehavior.AllowExpandOnDblClick = false;
			this.treList.OptionsBehavior.Editable = false;
			this.treList.OptionsBehavior.ExpandNodeOnDrag = false;
			this.treList.OptionsBehavior.ImmediateEditor = false;
			this.treList.OptionsBehavior.MoveOnEdit = false;
			this.treList.OptionsBehavior.ResizeNodes = false;
			this.treList.OptionsBehavior.ShowToolTips = false;
			this.treList.OptionsBehavior.UseTabKey = true;
			this.treList.OptionsMenu.EnableColumnMenu = false;
			this.treList.OptionsView.ShowButtons = false;
			this.treList.OptionsView.ShowFocusedFrame = false;
			this.treList.OptionsView.ShowHorzLines = false;
			this.treList.OptionsView.ShowIndicator = false;
			this.treList.OptionsView.ShowVertLines = false;
			this.treList.OptionsView.ShowRoot = false;
			this.treList.Size = new Size(150, 150);
			this.treList.TabIndex = 0;
			this.treList.VertScrollVisibility = ScrollVisibility.Always;
			this.treList.CustomDrawNodeCell += this.TreListCustomDrawNodeCell;
			this.treList.CustomDrawNodeImages += this.TreListCustomDrawNodeImages;
			this.treList.CustomDrawNodeIndent += this.TreListCustomDrawNodeIndent;
			// 
			// StructDiffPane
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.treList);
			this.Name = "StructDiffPane";
			((System.ComponentModel.ISupportInitialize)(this.treList)).EndInit();
			this.ResumeLayout(false);
		}
		void IScrollableDiffPane<StructDiffPane>.SuspendLayout()
		{
			this.SuspendLayout();
		}

		void IScrollableDiffPane<StructDiffPane>.ResumeLayout(bool a) { this.ResumeLayout(a); }
		string IScrollableDiffPane<StructDiffPane>.Name
		{
			get { return this.Name; }
			set { this.Name = value; }
		}
		#endregion
	}
}
