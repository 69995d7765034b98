/*
 * Draws a process connector according to its kind and sequence-flow subtype, and lets the user
 * edit a conditional flow's rule by double-clicking it. It also acts as a drop target: a flow node
 * with no links that is dragged over the link is inserted into it. OnDragOver finds and checks the
 * dragged node and stores it in m_DraggingNode, which highlights the link. OnDropOver then moves
 * the node into the right container and splits the link around it, all in one transaction.
 * OnDragLeave clears the stored node, so a drop only takes effect after a drag-over has accepted a
 * node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using System.Drawing;
using Northwoods.Go;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.UI.BPMNEditor.Rules;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Aldanix.Common.Resources;
using System.Windows.Forms;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using System.Drawing.Drawing2D;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class ConnectorDesigner : DiagramLinkDesigner, IDragDropTarget
	{
		/// <summary>
		/// The node accepted during the current drag. Once set, later drag-over calls skip all
		/// checks until OnDragLeave clears it.
		/// </summary>
		private BasicNodeDesigner m_DraggingNode;

		public ConnectorDesigner()
			: base(new Connector())
		{
			Initialize();
		}

		public ConnectorDesigner(Connector link)
			: base(link)
		{
			Initialize();
		}

		public Connector Connector
		{
			get { return this.Element as Connector; }
		}

		public override void InitializeFromModel()
		{
			base.InitializeFromModel();
			UpdateShape();
		}

		/// <summary>
		/// Redraws the line for every property change. Only a change to "PWFSeqConnText" also makes
		/// the label visible and copies the new text into it and its model.
		/// </summary>
		public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
			base.UpdateFromModel(args);
			UpdateShape();
			if (args.Name == "PWFSeqConnText")
			{
				LinkLabelDesigner labelDesigner = this.LabelDesigner;
				if (labelDesigner != null)
				{
					labelDesigner.Visible = true;
					labelDesigner.Text = args.Value.ToString();
					labelDesigner.Element.GraphicalProperties.Visible = true;
				}
			}
		}

		/// <summary>
		/// Opens the rule editor only for sequence flows of subtype ConditionalOrDefault that
		/// belong to a business process diagram object. A link without a rule starts from an empty
		/// ConditionalRuleDeclaration. The rule is stored only when the dialog returns true. The
		/// method reports the double-click as handled in all cases.
		/// </summary>
		public override bool OnDoubleClick(Northwoods.Go.GoInputEventArgs evt, Northwoods.Go.GoView view)
		{
			Connector link = this.Connector;

			if (link != null && link.ConnectorType == ConnectorType.SequenceFlow)
			{
				if (link.SequenceFlowConnectorType == SequenceFlowConnectorType.ConditionalOrDefault)
				{
					BusinessProcessDiagramDocument processDocument = link.BusinessProcessDiagramDocument;
					Jalnora.Aldanix.Common.Objects.BusinessProcessDiagramObject process = processDocument.Part.KBObject as Jalnora.Aldanix.Common.Objects.BusinessProcessDiagramObject;

					if (process != null)
					{
						RuleDeclaration currentRule = link.ConditionRule;
						if (currentRule == null)
							currentRule = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration();

						RuleDeclaration newDeclaration = currentRule;

						if (RuleDialogsHelper.DeclareRule(process.DiagramPart, Common.Resources.Messages.ConditionEditor, ref newDeclaration))
						{
							link.ConditionRule = newDeclaration;
						}

					}
				}
			}

			return true;
		}

		/// <summary>
		/// Sets arrowheads, pen and brush from the connector kind and subtype; any property a case
		/// does not set keeps the value left by Initialize or by an earlier call.
		/// </summary>
		private void UpdateShape()
		{
			Connector link = this.Connector;

			switch (link.ConnectorType)
			{
				case ConnectorType.SequenceFlow:
					base.ToArrow = true;
					base.ToArrowFilled = true;
					base.ToArrowStyle = GoStrokeArrowheadStyle.Polygon;
					base.ToArrowShaftLength = 8;
					switch (link.SequenceFlowConnectorType)
					{
						case SequenceFlowConnectorType.Regular:
							base.FromArrow = false;
							base.Pen = new Pen(Color.Black, 1);
							base.Brush = new SolidBrush(Color.Black);
							break;
						// Green conditional flows: a non-default condition leaving a non-gateway
						// source gets a filled polygon marker at its source, while one leaving a
						// gateway gets none; a default condition gets a backslash mark at the
						// source.
						case SequenceFlowConnectorType.ConditionalOrDefault:
							base.Pen = new Pen(Color.Green, 1);
							base.Brush = new SolidBrush(Color.Green);
							if (link.ConditionType != Jalnora.Aldanix.Common.Properties.Connector.ConditionType_Enum.Default)
							{
								if (!(link.From is Gateway))
								{
									base.FromArrow = true;
									base.FromArrowStyle = GoStrokeArrowheadStyle.Polygon;
									base.FromArrowFilled = true;
									base.FromArrowLength = 10;
									base.FromArrowShaftLength = 20;
									base.FromArrowWidth = 14;
								}
								else
									base.FromArrow = false;
							}
							else
							{
								base.FromArrow = true;
								base.FromArrowStyle = GoStrokeArrowheadStyle.BackSlash;
								base.FromArrowFilled = true;
								base.FromArrowLength = 10;
								base.FromArrowWidth = 12;
								base.FromArrowShaftLength = 0;
							}
							break;
						// The Association case changes only the pen to blue, so the brush stays as
						// it was before.
						case SequenceFlowConnectorType.Association:
							base.FromArrow = false;
							base.Pen = new Pen(Color.Blue, 1);
							break;
					}
					break;
				case ConnectorType.Scope:
					base.FromArrow = false;
					// A Scope link touching a text annotation has no arrowheads; other Scope links
					// keep a target arrow with no shaft.
					if (link.From is TextAnnotation || link.To is TextAnnotation)
					{
						base.ToArrow = false;
					}
					else
					{
						base.ToArrow = true;
						base.ToArrowShaftLength = 0;
					}
					Pen pen = new Pen(Color.Black, 1);
					pen.DashStyle = DashStyle.Custom;
					// Dash pattern {1, 4} at pen width 1 draws 1-unit dashes with 4-unit gaps,
					// giving a dotted line; message flows below use 4 on, 6 off.
					pen.DashPattern = new float[] { 1, 4 };
					base.Pen = pen;

					break;
				case ConnectorType.MessageFlow:
					// Message flows get a hollow circle at the source and a hollow polygon arrow
					// at the target.
					base.FromArrow = true;
					base.FromArrowStyle = GoStrokeArrowheadStyle.Circle;
					base.FromArrowWidth = 4;
					base.FromArrowLength = 4;
					base.FromArrowFilled = false;
					base.ToArrow = true;
					base.ToArrowFilled = false;
					base.ToArrowStyle = GoStrokeArrowheadStyle.Polygon;
					base.ToArrowShaftLength = 8;
					Pen msgPen = new Pen(Brushes.Black);
					msgPen.DashStyle = DashStyle.Custom;
					msgPen.DashPattern = new float[] { 4, 6 };
					base.Pen = msgPen;
					break;
			}
		}

		/// <summary>
		/// Shared defaults for both constructors; the 4-wide green HighlightPen is what shows when
		/// Highlight is turned on during a drag-over.
		/// </summary>
		private void Initialize()
		{
			this.AutoRescales = false;
			this.Style = GoStrokeStyle.Bezier;
			this.Orthogonal = true;
			this.ToArrow = true;
			this.ToArrowLength = 8;
			this.ToArrowWidth = 7;
			this.ToArrowShaftLength = 8;
			this.AdjustingStyle = GoLinkAdjustingStyle.Calculate;
			this.HighlightPen = new Pen(Color.FromArgb(0x57, 0x9e, 0x34), 4);
			GoLink realLink = this.RealLink;
			realLink.DraggableOrthogonalSegments = false;
			realLink.AvoidsNodes = false;
			realLink.PenWidth = 1;
			realLink.Reshapable = true;
		}

		#region IDragDropTarget Members

		/// <summary>
		/// A drop counts as over this connector when the point hits the link's own drawn path.
		/// </summary>
		public bool IsInDropArea(PointF point)
		{
			return ContainsPoint(point);
		}

		public void OnDragOver(DragEventArgs args, DiagramView view, bool external)
		{
			if (m_DraggingNode != null)
				return;

			// Inside the view only a single selected node is considered; for an external drag
			// (from the toolbox) the view's dragging object is used.
			if (!external)
			{
				if (view.Selection.Count == 1)
					m_DraggingNode = view.Selection.First as BasicNodeDesigner;
			}
			else
			{
				m_DraggingNode = view.DraggingObject as BasicNodeDesigner;
			}

			if (m_DraggingNode != null)
			{
				// Accepts only an unlinked flow node that is neither an end event nor a group, and
				// only if neither end of this link is a group; otherwise the field is cleared so
				// the next drag-over checks again.
				if (m_DraggingNode.Element is FlowNode && m_DraggingNode.Links.Count == 0 &&
					!(m_DraggingNode is EndEventDesigner) &&
					!(m_DraggingNode is GroupDesigner) && !(this.FromNode is GroupDesigner) &&
					!(this.ToNode is GroupDesigner))
				{
					Highlight = true;
					return;
				}

				m_DraggingNode = null;
			}
		}

		/// <summary>
		/// All changes run in one transaction so they count as one change. The node is first placed
		/// in the compartment under the drop point, or at top level; then the link is split around
		/// it at that point. Returns true in all cases.
		/// </summary>
		public bool OnDropOver(DragEventArgs args, DiagramView view, bool external)
		{
			if (m_DraggingNode != null)
			{
				Highlight = false;

				DiagramViewDocument viewDoc = Document as DiagramViewDocument;
				if (viewDoc != null)
				{
					viewDoc.StartTransaction();
					//If we drop over a compartment
					GoGroup compartment = GetSuitableCompartmentForDrop(view, view.LastInput.DocPoint) as GoGroup;
					//No need to check again if it is suitable for drop. The function GetSuitableCompartmentForDrop returns a suitable one or null.
					if (compartment != null)
					{
						// Re-adding is skipped when the node already sits in that compartment.
						if (m_DraggingNode.Parent != compartment)
						{
							GoCollection targetCollection = new GoCollection() { m_DraggingNode };
							compartment.AddCollection(targetCollection, true);
						}
					}
					// If we are dragging from the toolbox
					else if (m_DraggingNode.Parent != null || external)
					{
						GoCollection targetCollection = new GoCollection() { m_DraggingNode };
						viewDoc.DefaultLayer.AddCollection(targetCollection, true);
					}

					viewDoc.InsertNodeOnLink(m_DraggingNode, this, view.LastInput.DocPoint);

					//The element was dragged from the ToolBox, we must update the elements's position
					if (external)
					{
						// A toolbox node's model still lacks the position it got during the drop,
						// so its final bounds are copied into its graphical properties.
						RectangleF bounds = m_DraggingNode.Bounds;
						GraphicalProperties properties = m_DraggingNode.Element.GraphicalProperties;
						properties.Location = bounds.Location;
						properties.Size = bounds.Size;
					}

					viewDoc.FinishTransaction("AddAndInsertNodeOnLink");
					return true;
				}
			}

			return true;
		}

		public void OnDragLeave()
		{
			m_DraggingNode = null;
			Highlight = false;
		}

		#endregion

		#region Private

		/// <summary>
		/// Only group, embedded sub-process and swimlane child compartments can take a dropped
		/// node; other compartment kinds are rejected.
		/// </summary>
		private static bool IsCompartmentSuitableForDrop(ICompositeElementCompartmentDesigner compartment)
		{
			return compartment is GroupChildrenCompartmentDesigner ||
				compartment is EmbeddedSubProcessChildrenCompartmentDesigner ||
				compartment is SwimLaneChildrenCompartmentDesigner;
		}

		/// <summary>
		/// Picks up to 10 objects under the point and, for the first composite designer that yields
		/// a result, walks its compartments breadth-first. Nested composites inside compartments
		/// that contain the point are queued too. Each suitable compartment found replaces the
		/// previous one, so the last one visited, usually the most deeply nested, is returned;
		/// otherwise the result is null.
		/// </summary>
		private static ICompositeElementCompartmentDesigner GetSuitableCompartmentForDrop(DiagramView view, PointF point)
		{
			GoCollection objectsOverMouse = new GoCollection();
			view.PickObjects(true, false, point, true, objectsOverMouse, 10);

			IEnumerator e = objectsOverMouse.GetEnumerator();
			ICompositeElementCompartmentDesigner suitableCompartmentForDrop = null;

			while (suitableCompartmentForDrop == null && e.MoveNext())
			{
				if (e.Current is ICompositeElementDesigner)
				{
					Queue<ICompositeElementDesigner> designersToCheck = new Queue<ICompositeElementDesigner>();
					designersToCheck.Enqueue((ICompositeElementDesigner)e.Current);
					while (designersToCheck.Count > 0)
					{
						ICompositeElementDesigner designer = designersToCheck.Dequeue();
						foreach (ICompositeElementCompartmentDesigner compartment in designer.GetCompartmentsDesigners())
						{
							if (((GoObject)compartment).Bounds.Contains(point))
							{
								foreach (ICompositeElementDesigner d in compartment.GetElementDesigners().OfType<ICompositeElementDesigner>())
								{
									designersToCheck.Enqueue(d);
								}

								if (IsCompartmentSuitableForDrop(compartment))
									suitableCompartmentForDrop = compartment;
							}
						}
					}
				}
			}

			return suitableCompartmentForDrop;

		}
		#endregion
	}
}
