/*
 * Draws an embedded BPMN sub-process that can expand to show its child elements or collapse to a
 * box. The designer holds a children compartment placed after the events compartment. Toggle keeps
 * two sizes: it swaps the current size with SavedSize and moves nearby designers by the
 * difference. It also grows enclosing lanes and pools by that difference. SavedSize and IsExpanded
 * changes are recorded through Changed with their own sub-hints, so undo and redo come back
 * through ChangeValue. The Initializing flag blocks LayoutChildren while state is being built, and
 * a single layout runs after it is cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.Graph;
using Jalnora.Aldanix.Common.Definitions;
using Jalnora.Aldanix.Parser;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.UI.BPMNEditor.Properties;
using Jalnora.Aldanix.UI.BPMNEditor.Management;
using Jalnora.Aldanix.UI.BPMNEditor.MenuServices;

using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class EmbeddedSubProcessDesigner : ReusableSubProcessDesigner, IHollowObject
	{
		#region Constructor / destructor

		public EmbeddedSubProcessDesigner()
			: this(new SubProcess())
		{
			// Runs after the chained constructor, so the new model is marked embedded before
			// anyone else sees it.
			SubProcess.SubProcessType = Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.Embedded;
		}

		public EmbeddedSubProcessDesigner(SubProcess subprocess)
			: base(subprocess)
		{
			// Stops LayoutChildren during the compartment insert and expand; the designer is laid
			// out once at the end.
			Initializing = true;

			m_ChildrenCompartment = new EmbeddedSubProcessChildrenCompartmentDesigner()
			{
				Selectable = false
			};

			InsertAfter(EventsCompartmentDesigner, m_ChildrenCompartment);
			((GoSubGraph)m_ChildrenCompartment).Expand();
			m_IsExpanded = true;

			Initializing = false;
			LayoutChildren(null);
		}
		#endregion

		#region Properties

		public EmbeddedSubProcessChildrenCompartmentDesigner ChildrenCompartmentDesigner
		{
			get { return m_ChildrenCompartment; }
		}

        private SizeF m_SavedSize = new SizeF(130, 50);
        private bool m_IsExpanded;

		/// <summary>
		/// The size the shape takes on the next Toggle; changes go through Changed so they can be
		/// undone.
		/// </summary>
		internal SizeF SavedSize
		{
			set
			{
                var old = m_SavedSize;
                if (!old.Equals(value))
                {
                    m_SavedSize = value;
                    Changed(ChangedSavedSize, 0, old, GoObject.NullRect, 0, value, GoObject.NullRect);
                }
			}

			get { return m_SavedSize; }
		}
		#endregion

		#region Calculations

		/// <summary>
		/// Returns the union of all child bounds, padded on each side by MARGIN plus 5. For
		/// example, a union of (100,100,50,40) gives (83,75,84,90). It returns RectangleF.Empty
		/// when there is no compartment, the compartment is collapsed, or it has no children.
		/// </summary>
		public RectangleF ComputeBorder()
		{
			RectangleF rect = RectangleF.Empty;

			bool useArea = true;
			if (m_ChildrenCompartment != null && m_ChildrenCompartment.IsExpanded)
			{
				foreach (IGraphicalElementDesigner designer in m_ChildrenCompartment.GetElementDesigners())
				{
					if (useArea)
					{
						useArea = false;
						rect = designer.DesignerObject.Bounds;
						continue;
					}
					rect = RectangleF.Union(rect, designer.DesignerObject.Bounds);
				}
			}

			if (!useArea)
			{
                rect = new RectangleF(rect.X - MARGIN.Width - 5, rect.Y - MARGIN.Height - 5, rect.Width + (MARGIN.Width + 5) * 2, rect.Height + (MARGIN.Height + 5) * 2);
			}

			return rect;
		}

		/// <summary>
		/// Starts from a 1x1 rectangle at Position so the result always includes the designer's own
		/// corner. It then adds all child bounds and grows the result by MARGIN on every side, so
		/// width gains 24 and height gains 40.
		/// </summary>
		public RectangleF ComputeMinExpandedBounds()
		{
			RectangleF preferred = new RectangleF(Position, new SizeF(1, 1));

			preferred = ChildrenCompartmentDesigner.GetElementDesigners().Aggregate(preferred, (RectangleF current, IGraphicalElementDesigner childDesigner) => RectangleF.Union(current, childDesigner.DesignerObject.Bounds));
			preferred.Inflate(MARGIN);
			return preferred;
		}
		#endregion

		#region IGoTree Impl.

		public override void ChangeValue(GoChangedEventArgs e, bool undo)
		{
			switch (e.SubHint)
			{
				// Undo and redo both return here: the setters re-record the old or new value taken
				// from the event.
				case EmbeddedSubProcessDesigner.ChangedSavedSize:
					SavedSize = (SizeF) e.GetValue(undo);
					break;

				case EmbeddedSubProcessDesigner.ChangedIsExpanded:
					IsExpanded = (bool)e.GetValue(undo);
					break;

				default:
					base.ChangeValue(e, undo);
					break;
			}
		}

		public override void LayoutChildren(GoObject childchanged)
		{
			// Skipped while Initializing; callers run LayoutChildren(null) themselves once setup
			// ends.
			if (Initializing)
			{
				return;
			}

			base.LayoutChildren(childchanged);
			RectangleF r = DesignerBounds;
			if (r != RectangleF.Empty)
			{
				if (m_ChildrenCompartment != null)
				{
					// Places the children compartment inside the outer bounds, inset by MARGIN on
					// each side.
					r.Inflate(-MARGIN.Width, -MARGIN.Height);
					m_ChildrenCompartment.Bounds = r;
				}
			}
		}

		public override bool OnPlusImageClick(GoInputEventArgs args, GoView view)
		{
			BusinessProcessDiagramView diagramView = view as BusinessProcessDiagramView;
			if (diagramView != null)
			{
				// Closes any open editor for this sub-process before it changes shape in place.
				diagramView.CloseSubProcessEditor(this);
			}
			Toggle(view);
			return true;
		}

		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
		{
			// Collapses first, then opens it in the view's sub-process editor. The base handler,
			// which opens the referenced application, is not called.
			if (IsExpanded)
			{
				Toggle(view);
			}

            BusinessProcessDiagramView diagramView = view as BusinessProcessDiagramView;
            if (diagramView != null)
            {
                diagramView.EditSubprocess(this);
            }

			return true;
		}

		public override void InitializeFromModel()
		{
			base.InitializeFromModel();

			// Initializing keeps the setters and the Expand/Collapse calls below from triggering
			// layout before all state is restored.
			Initializing = true;
			{
				EmbeddedSubProcessChildrenCompartmentDesigner designer = ChildrenCompartmentDesigner;
				SubProcess subProcess = SubProcess;
				if (designer != null && subProcess != null)
				{
					ExpandableGraphicalProperties expandableProps = subProcess.GraphicalProperties as ExpandableGraphicalProperties;
					if (expandableProps != null)
					{
                        // Restores both values from the model's expandable graphical properties;
                        // the compartment is then set to match IsExpanded.
                        SavedSize = (SizeF)expandableProps["SavedSize"];
                        IsExpanded = (bool)expandableProps["IsExpanded"];

						if (!IsExpanded)
						{
							designer.Collapse();
						}
						else
						{
							designer.Expand();
						}
					}
				}

				ActivityEventsCompartmentDesigner eventDesigner = EventsCompartmentDesigner;
				if (eventDesigner != null)
				{
					eventDesigner.Initializing = true;

					eventDesigner.UpdatePen();
					eventDesigner.UpdateBrush();
					eventDesigner.UpdateTopImage();
					eventDesigner.UpdateBottomImages();
					eventDesigner.UpdateText();

					eventDesigner.Initializing = false;
				}
			}
			Initializing = false;

			LayoutChildren(null);
		}

		public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
			base.UpdateFromModel(args);

			ActivityEventsCompartmentDesigner eventDesigner = EventsCompartmentDesigner;
			if (eventDesigner != null)
			{
				eventDesigner.Initializing = true;

				// Changes to graphical properties refresh pen and brush; each named task property
				// refreshes only the part of the events compartment that shows it.
				if (args.Owner == Element.GraphicalProperties)
				{
					eventDesigner.UpdatePen();
					eventDesigner.UpdateBrush();
				}
				else if (args.Name == "PWFTaskName")
				{
					eventDesigner.UpdateText();
				}
                else if (args.Name == "PWFTaskLopType")
                {
                    eventDesigner.UpdateBottomImages();
                }
                else if (args.Name == "PWFTaskPrcIsTrn")
                {
                    eventDesigner.UpdatePen();
                }

				eventDesigner.Initializing = false;
			}
		}
		#endregion

		#region IGraphicalElementDesigner Impl.

		public override ICompositeElementCompartmentDesigner GetCompartmentDesignerById(string id)
		{
			switch (id)
			{
				case "Children":
					return m_ChildrenCompartment;

				default:
					return base.GetCompartmentDesignerById(id);
			}
		}

		/// <summary>
		/// Order matters to callers that walk compartments: events first, then children.
		/// </summary>
		public override IEnumerable<ICompositeElementCompartmentDesigner> GetCompartmentsDesigners()
		{
			yield return EventsCompartmentDesigner;
			yield return m_ChildrenCompartment;
		}
		#endregion

		#region Copy + Class + Image

		protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			base.CopyChildren(newgroup, env);

			EmbeddedSubProcessDesigner newdesigner = (EmbeddedSubProcessDesigner)newgroup;

			// Points the copy at its own copied compartment, found through the copy map, instead
			// of the original's.
			newdesigner.m_ChildrenCompartment = (EmbeddedSubProcessChildrenCompartmentDesigner)env[m_ChildrenCompartment];
		}

		protected override ActivityEventsCompartmentDesigner CreateEventsCompartment()
		{
			return new EmbeddedSubProcessEventsCompartmentDesigner();
		}
		#endregion

		#region Bounds

		protected override void OnBoundsChanged(RectangleF old)
		{
			base.OnBoundsChanged(old);

			// Only while collapsed: a move of the left or top edge outward adds to the saved size.
			// For example, old X 100 and new Left 90 adds 10 to the width.
			if (!IsExpanded & !old.Size.Equals(Size))
			{
                var s = SavedSize;
				if (old.X > Left)
                    s.Width += (old.X - Left);
				if (old.Y > Top)
                    s.Height += (old.Y - Top);
				SavedSize = s;
			}
		}

		/// <summary>
		/// Unions the bounds of all child objects but leaves out the children compartment when it
		/// is collapsed. With no children, it keeps the current Bounds.
		/// </summary>
		protected override RectangleF ComputeBounds()
		{
            RectangleF r = Bounds;
			bool first = false;
			GoGroupEnumerator e = GetEnumerator();
			while (e.MoveNext())
			{
				GoObject o = e.Current;
				if (o != m_ChildrenCompartment || m_ChildrenCompartment.IsExpanded)
				{
					if (!first)
					{
						r = o.Bounds;
						first = true;
					}
					else
					{
						r = RectangleF.Union(r, o.Bounds);
					}
				}
			}
			return r;
		}

		#endregion

		/// <summary>
		/// Collects the designers to shift when this shape changes size. These are objects
		/// positioned from Position out to the document's size. Sibling designers come from each
		/// ancestor compartment, skipping this designer and its ancestors. Links are taken only
		/// when they adjust at their End. Swim-lane compartments also add their lane's
		/// end-adjusting links. Last, all selectable objects fully inside that area are added,
		/// except the top-level object and links.
		/// </summary>
		private GoSelection GetDesignersToRepositionate(GoView view)
		{
			GoSelection designers = new GoSelection(null);

			GoObject top = TopLevelObject;
			RectangleF fScan = new RectangleF(Position, new SizeF(Document.Size));

			GoObject item = this;
			while (item.Parent != null)
			{
				item = item.Parent;

				if (item is ICompositeElementCompartmentDesigner)
				{
					foreach (GoObject n in ((ICompositeElementCompartmentDesigner)item).GetElementDesigners())
					{
						if (n != this &&
							fScan.Contains(n.Position) &&
							!this.IsChildOf(n))
						{
							if (n is IGoLink)
							{
								GoLink realLink = GetRealLink((IGoLink)n);

								if (realLink != null && realLink.AdjustingStyle == GoLinkAdjustingStyle.End)
								{
									designers.Add(n);
								}
							}
							else
							{
								designers.Add(n);
							}
						}
					}

					if (item is SwimLaneChildrenCompartmentDesigner)
					{
						SwimLaneDesigner laneDesigner = ((SwimLaneChildrenCompartmentDesigner)item).CompositeElementDesigner as SwimLaneDesigner;
						if (laneDesigner != null)
						{
							foreach (IGraphicalElementDesigner n in laneDesigner.GetElementDesigners())
							{
								if (n is IGoLink)
								{
									GoLink realLink = GetRealLink((IGoLink)n);

									if (realLink != null && realLink.AdjustingStyle == GoLinkAdjustingStyle.End)
									{
										designers.Add(((IGoLink)n).GoObject);
									}
								}
							}
						}
					}
				}
			}

			IGoCollection collection1 = view.PickObjectsInRectangle(true, false, fScan, GoPickInRectangleStyle.SelectableOnlyContained, null, 100000);
			foreach (GoObject designer in (System.Collections.IEnumerable)collection1)
			{
				if (designer != top &&
					!(designer is IGoLink)
					)
				{
					designers.Add(designer);
				}
			}

			return designers;
		}

		/// <summary>
		/// Returns the GoLink behind a plain or labeled link, or null for any other IGoLink.
		/// </summary>
		private static GoLink GetRealLink(IGoLink link)
		{
			GoLink realLink = null;
			if (link is GoLink)
			{
				realLink = (GoLink)link;
			}
			else if (link is GoLabeledLink)
			{
				realLink = ((GoLabeledLink)link).RealLink;
			}
			return realLink;
		}

		#region State

		public bool IsExpanded
		{
			get
			{
				return m_IsExpanded;
			}
			// Private: only Toggle, ChangeValue and InitializeFromModel set it; each change is
			// recorded for undo.
			private set
			{
				bool oldWasExpanded = m_IsExpanded;
				if (oldWasExpanded != value)
				{
					m_IsExpanded = value;
					Changed(ChangedIsExpanded, 0, oldWasExpanded, GoObject.NullRect, 0, value, GoObject.NullRect);
				}
			}
		}

		/// <summary>
		/// Toggles only when the state differs, so repeated calls do nothing.
		/// </summary>
		public void Expand(DiagramView view)
		{
			if (!this.IsExpanded)
				this.Toggle(view);
		}

		public void Collapse(DiagramView view)
		{
			if (this.IsExpanded)
				this.Toggle(view);
		}

		/// <summary>
		/// Everything up to FinishTransaction is one undoable "Toggle Subgraph" step.
		/// </summary>
		public void Toggle(GoView view)
		{
            GoDocument document = Document;
            if (document != null)
            {
                document.StartTransaction();
            }

			// Before doing anything make sure we are having valid size
			SizeF localSavedSize = SavedSize;
			// A pair of negative infinities means there is no usable saved size, so the smallest
			// box that fits the children is used instead.
			if (localSavedSize.Equals(new SizeF(float.NegativeInfinity, float.NegativeInfinity)))
			{
				RectangleF border = ComputeMinExpandedBounds();
				localSavedSize = border.Size;
			}
			// Stores the size being left, so the next Toggle can return to it.
			SavedSize = DesignerBounds.Size;

			if (m_ChildrenCompartment != null)
			{
				// Gathered before the resize, while the positions still describe the old layout.
				GoSelection designers = view != null ? GetDesignersToRepositionate(view) : null;

				IsExpanded = !m_ChildrenCompartment.IsExpanded;
				this.DesignerBounds = new RectangleF(DesignerBounds.Location, localSavedSize);
				m_ChildrenCompartment.Position = PointF.Add(DesignerBounds.Location, MARGIN);
				m_ChildrenCompartment.Toggle();
				m_ChildrenCompartment.Visible = m_ChildrenCompartment.IsExpanded;

				// m_SavedSize now holds the old size, so this is new minus old. For example,
				// expanding from 130x50 to 400x300 gives 270x250.
				SizeF dDelta = new SizeF(DesignerBounds.Width - m_SavedSize.Width, DesignerBounds.Height - m_SavedSize.Height);

				GoObject toFix = this;

				bool inLane = false;

				if (view != null)
				{
					view.MoveSelection(designers, dDelta, true);

					// Walks up the node designers. The first lane met grows only in height, and
					// ancestors above it do not grow, except a pool, which then gets the width.
					// Outside any lane, each node grows by the full delta.
					while (toFix.Parent != null)
					{
						toFix = toFix.Parent;
						if (toFix is IDiagramNodeDesigner)
						{
							SizeF p = new SizeF(toFix.Size);

							if (!inLane)
							{
                                if (toFix is LaneDesigner)
                                {
                                    inLane = true;
                                    p.Height += dDelta.Height;
                                }
                                else
                                {
                                    p = SizeF.Add(p, dDelta);
                                }
							}

                            if (toFix is PoolDesigner)
                            {
                                if (inLane)
                                {
                                    p.Width += dDelta.Width;
                                }
                            }

                            toFix.DoResize(view,
                                toFix.Bounds,
                                new PointF(toFix.Bounds.X + p.Width, toFix.Bounds.Y + p.Height),
                                0x8, GoInputState.Finish,
                                SizeF.Empty,
                                new SizeF(1e21f, 1e21f));
						}
					}
				}

				ActivityEventsCompartmentDesigner compartmentDesigner = EventsCompartmentDesigner;
				if (compartmentDesigner != null)
				{
					compartmentDesigner.UpdateText();
					compartmentDesigner.UpdateBottomImages();
				}
			}

			if (document != null)
			{
				document.FinishTransaction("Toggle Subgraph");
			}

			// Runs after the transaction closes so the compartment fits the final bounds.
			LayoutChildren(null);

			if (view != null)
			{
				view.ScrollRectangleToVisible(Bounds);
			}

		}

		#endregion

		#region IHollowObject Members

		/// <summary>
		/// The hit is hollow only inside the border of an expanded children compartment, so points
		/// there reach the child elements.
		/// </summary>
		public bool IsInHollowArea(PointF point)
		{
			if (m_ChildrenCompartment != null &&
				m_ChildrenCompartment.IsExpanded &&
				m_ChildrenCompartment.BorderBounds.Contains(point))
			{
				return true;
			}

            return false;
		}
		#endregion

		private EmbeddedSubProcessChildrenCompartmentDesigner m_ChildrenCompartment;

        /// <summary>
        /// Gap between the outer shape and the children compartment.
        /// </summary>
        internal static SizeF MARGIN = new SizeF(12, 20);

		/// <summary>
		/// Sub-hints that ChangeValue matches to replay SavedSize and IsExpanded.
		/// </summary>
		public const int ChangedSavedSize = 10200;
		public const int ChangedIsExpanded = 10201;
	}
}
