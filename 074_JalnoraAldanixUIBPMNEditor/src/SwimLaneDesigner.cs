/*
 * Implements a diagram node for a swim lane: a border, a header strip and two overlapping
 * compartments. One compartment holds loose child elements and the other holds stacked lanes, and
 * only one is visible at a time. LayoutChildren keeps the header, compartments, border and
 * lane-resize handles aligned, working from whichever part changed. The designer observes its
 * lanes compartment and creates or drops handles as lanes come and go. Drag-and-drop runs in two
 * steps: OnDragOver decides and stores whether the dragged set is acceptable, and OnDropOver then
 * moves lanes or elements in one document transaction. Snapping hooks hold children near the
 * inside edges of the children compartment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Northwoods.Go;
using Orientation = System.Windows.Forms.Orientation;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public abstract class SwimLaneDesigner : BasicNodeDesigner, ICompositeElementDesigner, IGraphicalElementDesigner, ICompositeElementCompartmentDesigner, IDragDropTarget, IHollowObject, IGoDragSnapper
	{
		/// <summary>
		/// Set to Vertical in the constructor and readonly afterwards, so every orientation test in
		/// this class takes the vertical branch for instances built here.
		/// </summary>
		private readonly Orientation m_Orientation;

		private SwimLaneBorder m_Border;
		private SwimLaneHeader m_Header;
		private SwimLaneChildrenCompartmentDesigner m_ChildrenCompartment;
		private LanesCompartmentDesigner m_LanesCompartment;
		private float m_HeaderHeight;
		/// <summary>
		/// Written by OnDragOver and read by OnDropOver, so a drop is only handled after a
		/// drag-over has evaluated the same dragged set.
		/// </summary>
		private bool m_AcceptsDrop;

		/// <summary>
		/// Maps each lane except the last to the resize handle on its trailing edge;
		/// OnObservedChanged maintains it and LayoutChildren repositions its values.
		/// </summary>
		private Dictionary<LaneDesigner, LaneHandle> m_LanesHandles;

		public SwimLaneDesigner(SwimLane swimLane)
			: this(swimLane, 40f)
		{
		}

		public SwimLaneDesigner(SwimLane swimLane, float headerHeight)
			: base(swimLane)
		{
			// While Initializing is true, LayoutChildren returns at once, so the inserts below
			// cause no layout against parts that are not yet created.
			Initializing = true;

			m_HeaderHeight = headerHeight;
			m_Orientation = Orientation.Vertical;
			m_Border = new SwimLaneBorder();
			m_Border.Selectable = false;
			m_Border.Reshapable = true;
			m_Border.Resizable = true;
			m_Border.AutoRescales = false;
			m_Border.ResizesRealtime = true;
			// Goes through the InsertBefore override below; with null as the anchor it inserts
			// after the leading run of border, header, lanes compartment and sub-graphs.
			this.InsertBefore(null, m_Border);

			m_Header = new SwimLaneHeader(m_Orientation);
			m_Header.Selectable = false;
			m_Header.Size = new SizeF(m_HeaderHeight, m_HeaderHeight);
			this.InsertBefore(null, m_Header);

			m_ChildrenCompartment = new SwimLaneChildrenCompartmentDesigner();
			this.InsertAfter(null, m_ChildrenCompartment);

			m_LanesCompartment = new LanesCompartmentDesigner();
			// Makes this designer receive OnObservedChanged when lanes are added or removed, which
			// drives compartment visibility and handle creation.
			m_LanesCompartment.AddObserver(this);
			// Hidden at first because no lanes exist; the children compartment is the one shown
			// until a lane is added.
			m_LanesCompartment.Visible = false;
			this.InsertAfter(null, m_LanesCompartment);

			m_LanesHandles = new Dictionary<LaneDesigner, LaneHandle>();

			Initializing = false;
			// One full layout from this.Bounds now that every part exists (the childchanged ==
			// null branch).
			this.LayoutChildren(null);
		}

		protected float HeaderHeight
		{
			get { return m_HeaderHeight; }
			set { m_HeaderHeight = value; }
		}

		public Orientation Orientation
		{
			get { return m_Orientation; }
		}

		protected SwimLaneChildrenCompartmentDesigner ChildrenCompartment
		{
			get { return m_ChildrenCompartment; }
		}

		/// <summary>
		/// Reports the border's rectangle rather than the group's, since handles and other children
		/// can make the group bounds larger than the drawn lane.
		/// </summary>
		public override RectangleF DesignerBounds
		{
			get
			{
				if (m_Border != null)
					return m_Border.Bounds;
				else
					return Bounds;
			}
			set
			{
				if (m_Border != null)
					m_Border.Bounds = value;
				else
					Bounds = value;
			}
		}

		public override GoObject SelectionObject
		{
			get
			{
				if (m_Border != null)
					return m_Border;
				else
					return base.SelectionObject;
			}
		}

		public override void InitializeFromModel()
		{
			base.InitializeFromModel();

			UpdateText();
		}

		public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
			base.UpdateFromModel(args);

			UpdateText();
		}

		/// <summary>
		/// Adds one new lane inside a single document transaction; first chooses the front of the
		/// lanes compartment, otherwise the end.
		/// </summary>
		public void AddNewLane(bool first)
		{
			LaneDesigner lane = new LaneDesigner();
			this.Document.StartTransaction();

			// With no lanes yet, every element in the children compartment is collected and moved
			// into the new lane, which first takes the lanes compartment's full size.
			if (m_LanesCompartment.Count == 0)
			{
				GoCollection children = new GoCollection();
				foreach (IGraphicalElementDesigner childId in m_ChildrenCompartment.GetElementDesigners())
					children.Add((GoObject)childId);

				lane.Size = m_LanesCompartment.Size;
				m_LanesCompartment.Add(lane);
				lane.m_ChildrenCompartment.AddCollection(children, true);
			}

			// Stretches the lane across the children compartment so it spans the swim lane's full
			// width for vertical stacking.
			if (m_Orientation == Orientation.Vertical)
				lane.Width = m_ChildrenCompartment.Width;
			else
				lane.Height = m_ChildrenCompartment.Height;

			if (first)
				m_LanesCompartment.InsertBefore(null, lane);
			else
				m_LanesCompartment.Add(lane);

			this.Document.FinishTransaction("AddNewLane");
		}

		/// <summary>
		/// Only a null anchor is redirected; a non-null anchor uses the base behavior unchanged.
		/// </summary>
		public override void InsertBefore(GoObject child, GoObject newobj)
		{
			if (child == null)
			{
				// insert after the border, header, lanes compartment and any leading sub-graphs
				GoObject last = null;
				GoObject o;
				// Walks the children from the front and stops at the first object that is not part
				// of the fixed leading run; last ends as the final member of that run, or null if
				// there is none.
				for (GoGroupEnumerator en = this.GetEnumerator(); en.MoveNext(); )
				{
					o = en.Current;
					if (o != m_Border && o != m_Header && o != m_LanesCompartment && !(o is GoSubGraphBase))
						break;
					last = o;
				}
				this.InsertAfter(last, newobj);
			}
			else
				base.InsertBefore(child, newobj);
		}

		/// <summary>
		/// Arranges the parts starting from whichever one changed. A border change or a full layout
		/// (null) derives the header and compartments from an outer rectangle, a lanes-compartment
		/// change rebuilds the header and border around it, and a handle change only repositions
		/// that handle.
		/// </summary>
		public override void LayoutChildren(GoObject childchanged)
		{
			// Returns early during construction or while any required part is missing, for example
			// before CopyChildren has reassigned the fields of a copy.
			if (Initializing || m_Header == null || m_Border == null || (m_ChildrenCompartment == null && m_LanesCompartment == null))
				return;

			RectangleF bounds, childrenBounds, lanesBounds;
			if (childchanged == m_Border)
			{
				bounds = m_Border.Bounds;
				if (m_Orientation == Orientation.Vertical)
				{
					// Vertical split: the header takes the left m_HeaderHeight units and the
					// compartment the rest. For example, a border of (0,0,400,300) with header 40
					// gives a header of (0,0,40,300) and children of (40,0,360,300).
					childrenBounds = new RectangleF(bounds.X + m_HeaderHeight, bounds.Y, bounds.Width - m_HeaderHeight, bounds.Height);
					m_ChildrenCompartment.Bounds = childrenBounds;
					m_Header.Bounds = new RectangleF(bounds.X, bounds.Y, m_HeaderHeight, bounds.Height);
				}
				else
				{
					m_Header.Bounds = new RectangleF(bounds.X, bounds.Y, m_HeaderHeight, bounds.Height);
					m_ChildrenCompartment.Bounds = new RectangleF(bounds.X, bounds.Y + m_HeaderHeight, bounds.Width, bounds.Height - m_HeaderHeight);
				}
				// Both compartments always share one rectangle, so switching which one is visible
				// never changes the layout.
				m_LanesCompartment.Bounds = m_ChildrenCompartment.Bounds;
			}
			else if (childchanged == m_LanesCompartment)
			{
				lanesBounds = m_LanesCompartment.Bounds;
				if (m_Orientation == Orientation.Vertical)
					m_Header.Bounds = new RectangleF(lanesBounds.X - m_HeaderHeight, lanesBounds.Y, m_HeaderHeight, lanesBounds.Height);
				else
					m_Header.Bounds = new RectangleF(lanesBounds.X, lanesBounds.Y - m_HeaderHeight, m_HeaderHeight, lanesBounds.Height);
				m_ChildrenCompartment.Bounds = m_LanesCompartment.Bounds;
				// The border is rebuilt to enclose the header and lanes, so growing a lane grows
				// the whole swim lane.
				m_Border.Bounds = RectangleF.Union(m_Header.Bounds, lanesBounds);
				foreach (KeyValuePair<LaneDesigner, LaneHandle> entry in m_LanesHandles)
					SetLaneHandleBounds(entry.Key, entry.Value);
			}
			else if (childchanged == null)
			{
				// A full layout starts from the group's own bounds and pushes them onto the border
				// first.
				bounds = this.Bounds;
				m_Border.Bounds = bounds;

				if (m_Orientation == Orientation.Vertical)
				{
					m_Header.Bounds = new RectangleF(bounds.X, bounds.Y, m_HeaderHeight, bounds.Height);
					m_ChildrenCompartment.Bounds = new RectangleF(bounds.X + m_HeaderHeight, bounds.Y, bounds.Width - m_HeaderHeight, bounds.Height);
				}
				else
				{
					m_Header.Bounds = new RectangleF(bounds.X, bounds.Y, m_HeaderHeight, bounds.Height);
					m_ChildrenCompartment.Bounds = new RectangleF(bounds.X, bounds.Y + m_HeaderHeight, bounds.Width, bounds.Height - m_HeaderHeight);
				}
				m_LanesCompartment.Bounds = m_ChildrenCompartment.Bounds;
				foreach (KeyValuePair<LaneDesigner, LaneHandle> entry in m_LanesHandles)
					SetLaneHandleBounds(entry.Key, entry.Value);
			}
			else if (childchanged is LaneHandle)
			{
				LaneHandle laneHandle = (LaneHandle)childchanged;
				// The handle's SelectedObject is the lane it was created for in OnObservedChanged,
				// so the cast matches that setup.
				SetLaneHandleBounds((LaneDesigner)laneHandle.SelectedObject, laneHandle);
			}
			base.LayoutChildren(childchanged);
		}

		/// <summary>
		/// Reacts only to lanes being added to or removed from the lanes compartment; changes from
		/// any other observed object are ignored.
		/// </summary>
		protected override void OnObservedChanged(GoObject observed, int subhint, int oldI, object oldVal, RectangleF oldRect, int newI, object newVal, RectangleF newRect)
		{
			if (observed == m_LanesCompartment)
			{
				if (subhint == GoGroup.ChangedAddedChild || subhint == GoGroup.ChangedRemovedChild)
				{
					int count = m_LanesCompartment.Count;

					// show the appropriate compartment (either the children or the lanes)
					m_LanesCompartment.Visible = (count > 0);
					// Exactly one of the two compartments is visible: the lanes compartment when
					// at least one lane exists, otherwise the children compartment.
					m_ChildrenCompartment.Visible = (count == 0);

					if (count > 0)
					{
						// create a lane handle for all lanes (except the last one)
						for (int i = 0; i < count - 1; ++i)
						{
							LaneDesigner lane = (LaneDesigner)m_LanesCompartment[i];
							if (!m_LanesHandles.ContainsKey(lane))
							{
								LaneHandle laneHandle = new LaneHandle();
								// Handle identifier given to every lane handle created here.
								laneHandle.HandleID = 128;
								laneHandle.SelectedObject = lane;
								m_LanesHandles[lane] = laneHandle;
								this.InsertAfter(null, laneHandle);
								// Positions the new handle at once through the LaneHandle branch
								// of LayoutChildren.
								this.LayoutChildren(laneHandle);
							}
						}

						// destroy lane handle corresponding to the last one
						LaneDesigner lastLane = (LaneDesigner)m_LanesCompartment.Last;
						// A lane that was in the middle and has become last, for instance after
						// the lane below it is removed, loses its handle here.
						if (m_LanesHandles.ContainsKey(lastLane))
						{
							m_LanesHandles[lastLane].Remove();
							m_LanesHandles.Remove(lastLane);
						}
					}

					// destroy the lane handle for a removed lane
					if (subhint == GoGroup.ChangedRemovedChild)
					{
						LaneDesigner oldLane = (LaneDesigner)oldVal;
						if (m_LanesHandles.ContainsKey(oldLane))
						{
							m_LanesHandles[oldLane].Remove();
							m_LanesHandles.Remove(oldLane);
						}
					}
				}
			}
		}

		/// <summary>
		/// After the base copy, this points the copy's fields at the copied parts through env, so
		/// the new swim lane does not lay out or observe the original's border, header and
		/// compartments.
		/// </summary>
		protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			base.CopyChildren(newgroup, env);

			SwimLaneDesigner swimLane = (SwimLaneDesigner)newgroup;
			swimLane.m_Border = (SwimLaneBorder)env[m_Border];
			swimLane.m_Header = (SwimLaneHeader)env[m_Header];
			swimLane.m_ChildrenCompartment = (SwimLaneChildrenCompartmentDesigner)env[m_ChildrenCompartment];
			swimLane.m_LanesCompartment = (LanesCompartmentDesigner)env[m_LanesCompartment];
			// Builds a new map for the copy from the copied lanes and handles, and relinks each
			// handle to its copied lane.
			swimLane.m_LanesHandles = new Dictionary<LaneDesigner, LaneHandle>();
			foreach (KeyValuePair<LaneDesigner, LaneHandle> entry in m_LanesHandles)
			{
				LaneDesigner newLane = (LaneDesigner)env[entry.Key];
				LaneHandle newLaneHandle = (LaneHandle)env[entry.Value];
				newLaneHandle.SelectedObject = newLane;
				swimLane.m_LanesHandles[newLane] = newLaneHandle;
			}
		}

		protected override void PaintHighlight(Graphics g, GoView view)
		{
			// no-op
		}

		/// <summary>
		/// Left empty so that scaling the group leaves the children unscaled; LayoutChildren
		/// governs their placement instead.
		/// </summary>
		protected override void RescaleChildren(RectangleF old)
		{
			// no-op
		}

		/// <summary>
		/// Returns the smallest size the lanes allow. The first lane always adds a default of 4 by
		/// 2 header heights, each middle lane adds its actual height, and the last lane adds only
		/// its own computed minimum. For example, header 40, a middle lane 100 high and a last-lane
		/// minimum of 60 give 160 by 240. With no lanes the default size alone is returned.
		/// </summary>
		internal SizeF ComputeMinSize()
		{
			SizeF minSize = SizeF.Empty;
			SizeF defaultLaneSize = new SizeF(m_HeaderHeight * 4, m_HeaderHeight * 2);
			if (m_ChildrenCompartment != null && m_LanesCompartment != null)
			{
				if (m_LanesCompartment.Count > 0)
				{
					for (int i = 0; i < m_LanesCompartment.Count; ++i)
					{
						if (i == 0)
							minSize = defaultLaneSize;
						else if (i == m_LanesCompartment.Count - 1)
						{
							// the last lane can be of any height
							if (m_Orientation == Orientation.Vertical)
								minSize = new SizeF(minSize.Width, minSize.Height + ((LaneDesigner)m_LanesCompartment[i]).ComputeMinSize().Height);
							else
								minSize = new SizeF(minSize.Width + ((LaneDesigner)m_LanesCompartment[i]).ComputeMinSize().Width, minSize.Height);
						}
						else
						{
							if (m_Orientation == Orientation.Vertical)
								minSize = SizeF.Add(minSize, new SizeF(0f, m_LanesCompartment[i].Size.Height));
							else
								minSize = SizeF.Add(minSize, new SizeF(m_LanesCompartment[i].Size.Width, 0f));
						}
					}
				}
				else
					minSize = defaultLaneSize;
			}
			return minSize;
		}

		/// <summary>
		/// Returns the smallest rectangle the border may shrink to around the content, widened by
		/// the header strip, or RectangleF.Empty when there is no content.
		/// </summary>
		internal RectangleF ComputeMinBorder()
		{
			RectangleF minBorder = RectangleF.Empty;
			if (m_ChildrenCompartment != null && m_LanesCompartment != null)
			{
				if (m_LanesCompartment.Count > 0)
				{
					RectangleF laneMinBorder;
					for (int i = 0; i < m_LanesCompartment.Count; ++i)
					{
						if (i == 0)
							minBorder = ((LaneDesigner)m_LanesCompartment[i]).ComputeMinBorder();
						else if (i == m_LanesCompartment.Count - 1)
						{
							// last lane can have any height
							laneMinBorder = ((LaneDesigner)m_LanesCompartment[i]).ComputeMinBorder();
							// An empty lane result is skipped, so lanes without content do not
							// pull the union toward the origin.
							if (laneMinBorder != RectangleF.Empty)
								minBorder = (minBorder != RectangleF.Empty) ? RectangleF.Union(minBorder, laneMinBorder) : laneMinBorder;
						}
						else
						{
							// for each lane (except the last one) we must take the real lane height,
							// and not the one computed from children
							laneMinBorder = ((LaneDesigner)m_LanesCompartment[i]).ComputeMinBorder();
							if (laneMinBorder != RectangleF.Empty)
							{
								// A middle lane keeps its real extent along the stacking
								// direction, since shrinking it would move the lanes after it.
								RectangleF laneRect = m_LanesCompartment[i].Bounds;
								if (m_Orientation == Orientation.Vertical)
									laneMinBorder = new RectangleF(laneMinBorder.X, laneRect.Y, laneMinBorder.Width, laneRect.Height);
								else
									laneMinBorder = new RectangleF(laneRect.X, laneMinBorder.Y, laneRect.Width, laneMinBorder.Height);
								minBorder = (minBorder != RectangleF.Empty) ? RectangleF.Union(minBorder, laneMinBorder) : laneMinBorder;
							}
						}
					}
				}
				else
				{
					bool first = true;
					foreach (GoObject child in m_ChildrenCompartment.GetElementDesigners())
					{
						if (first)
						{
							first = false;
							minBorder = child.Bounds;
						}
						else
							minBorder = RectangleF.Union(minBorder, child.Bounds);
					}
					// Two units of margin on each side around the loose children, applied only
					// when at least one child was found.
					if (!first)
						minBorder.Inflate(4f, 4f);
				}
			}

			if (minBorder != RectangleF.Empty)
			{
				// Extends the rectangle by the header on the header side. For example, children of
				// (100,50,80,30) inflate to (96,46,88,38) and then become (56,46,128,38) with a
				// 40-unit header.
				if (m_Orientation == Orientation.Vertical)
					minBorder = new RectangleF(minBorder.X - m_HeaderHeight, minBorder.Y, minBorder.Width + m_HeaderHeight, minBorder.Height);
				else
					minBorder = new RectangleF(minBorder.X, minBorder.Y - m_HeaderHeight, minBorder.Width, minBorder.Height + m_HeaderHeight);
			}

			return minBorder;
		}

		/// <summary>
		/// Places the handle as an 8-unit strip centred on the lane's trailing edge; a lane whose
		/// bottom is at 200 gets a handle from 196 to 204.
		/// </summary>
		private void SetLaneHandleBounds(LaneDesigner designer, LaneHandle handle)
		{
			RectangleF bounds = designer.DesignerBounds;
			if (m_Orientation == Orientation.Vertical)
				handle.Bounds = new RectangleF(bounds.X, bounds.Bottom - 4, bounds.Width, 8);
			else
				handle.Bounds = new RectangleF(bounds.Right - 4, bounds.Y, 8, bounds.Height);
		}

		private void UpdateText()
		{
			// A null name keeps the header's current text unchanged.
			string laneText = ((SwimLane)this.Element).ElementName;
			if (laneText != null && m_Header != null)
				m_Header.Text = laneText;
		}

		#region IDragDropTarget Members

		public bool IsInDropArea(PointF point)
		{
			return this.ContainsPoint(point);
		}

		/// <summary>
		/// Checks the whole dragged set and sets the effect to Move or None. When lanes exist, only
		/// one lane that is unparented or already in this lanes compartment is accepted. Without
		/// lanes, either one unparented lane alone or any set of non-lane objects is accepted, and
		/// mixing the two is rejected. An empty set is accepted.
		/// </summary>
		public virtual void OnDragOver(DragEventArgs args, DiagramView view, bool external)
		{
			if (m_ChildrenCompartment == null || m_LanesCompartment == null)
			{
				m_AcceptsDrop = false;
				return;
			}

			m_AcceptsDrop = true;
			IEnumerator<GoObject> draggingObjectsEnumerator = GetDraggingObjects(view, external).GetEnumerator();
			if (m_LanesCompartment.Count > 0)
			{
				bool foundLane = false;
				while (m_AcceptsDrop && draggingObjectsEnumerator.MoveNext())
				{
					if (!foundLane && draggingObjectsEnumerator.Current is LaneDesigner &&
						(draggingObjectsEnumerator.Current.Parent == null || draggingObjectsEnumerator.Current.Parent == m_LanesCompartment))
					{
						foundLane = true;
					}
					else
						m_AcceptsDrop = false;
				}
			}
			else
			{
				bool foundLane = false;
				bool foundOthers = false;
				while (m_AcceptsDrop && draggingObjectsEnumerator.MoveNext())
				{
					if (draggingObjectsEnumerator.Current is LaneDesigner)
					{
						if (foundOthers || foundLane || draggingObjectsEnumerator.Current.Parent != null)
							m_AcceptsDrop = false;
						else
							foundLane = true;
					}
					else
					{
						if (foundLane)
							m_AcceptsDrop = false;
						else
							foundOthers = true;
					}
				}
			}

			args.Effect = m_AcceptsDrop ? DragDropEffects.Move : DragDropEffects.None;
		}

		/// <summary>
		/// Performs the drop that OnDragOver approved. A lane goes to the outermost swim lane, and
		/// other objects, except pools and labels, go into this children compartment. All changes
		/// happen in one transaction.
		/// </summary>
		public virtual bool OnDropOver(DragEventArgs args, DiagramView view, bool external)
		{
			if (!m_AcceptsDrop)
				return false;

			GoCollection children = new GoCollection();
			LaneDesigner lane = null;
			foreach (GoObject draggingObject in GetDraggingObjects(view, external))
			{
				if (draggingObject is LaneDesigner)
					lane = (LaneDesigner)draggingObject;
				else if (!(draggingObject is PoolDesigner) && !(draggingObject is LabelDesigner))
					children.Add(draggingObject);
			}

			this.Document.StartTransaction();

			if (lane != null)
			{
				// Lanes are always added to the outermost enclosing swim lane, never to a nested
				// one.
				SwimLaneDesigner swimLane = GetTopSwimLaneDesigner();
				LanesCompartmentDesigner lanesCompartment = swimLane.m_LanesCompartment;
				SwimLaneChildrenCompartmentDesigner childrenCompartment = swimLane.m_ChildrenCompartment;

				// If lanes compartment has no children, add the dropped lane and transfer all existing children to it
				if (lanesCompartment.Count == 0)
				{
					GoCollection swimLaneChildren = new GoCollection();
					foreach (IGraphicalElementDesigner childId in childrenCompartment.GetElementDesigners())
						swimLaneChildren.Add((GoObject)childId);

					lane.Size = lanesCompartment.Size;
					lanesCompartment.Add(lane);
					lane.m_ChildrenCompartment.AddCollection(swimLaneChildren, true);
				}
				else
				{
					// The drop point picks the end. Above the vertical midpoint of the swim lane,
					// the lane goes first; otherwise it goes last.
					PointF docPos = view.LastInput.DocPoint;
					RectangleF lanesBounds = swimLane.Bounds;
					if (m_Orientation == Orientation.Vertical)
					{
						lane.Width = childrenCompartment.Width;
						if (docPos.Y < lanesBounds.Y + lanesBounds.Height / 2)
							lanesCompartment.InsertBefore(null, lane);
						else
							lanesCompartment.Add(lane);
					}
					else
					{
						lane.Height = childrenCompartment.Height;
						if (docPos.X < lanesBounds.X + lanesBounds.Width / 2)
							lanesCompartment.InsertBefore(null, lane);
						else
							lanesCompartment.Add(lane);
					}
				}
			}
			else
				m_ChildrenCompartment.AddCollection(children, true);
			this.Document.FinishTransaction("Add objects to swimlane");
			return true;
		}

		public virtual void OnDragLeave()
		{
			// no-op
		}

		#endregion

		/// <summary>
		/// Lazily yields either the single externally dragged object or every selected object that
		/// is not a direct child of this designer.
		/// </summary>
		protected IEnumerable<GoObject> GetDraggingObjects(DiagramView view, bool external)
		{
			if (external)
				yield return (GoObject)view.DraggingObject;
			else
			{
				foreach (GoObject selObj in view.Selection)
				{
					if (selObj.Parent != this)
						yield return selObj;
				}
			}
		}

		/// <summary>
		/// Walks every ancestor and keeps the last swim lane found, so the result is the outermost
		/// one, or this when there is none.
		/// </summary>
		protected SwimLaneDesigner GetTopSwimLaneDesigner()
		{
			SwimLaneDesigner swimLane = this;
			for (GoObject g = this.Parent; g != null; g = g.Parent)
			{
				if (g is SwimLaneDesigner)
					swimLane = (SwimLaneDesigner)g;
			}
			return swimLane;
		}

		#region ICompositeElementDesigner Members

		/// <summary>
		/// Yields three compartments in a fixed order: this designer itself as the inter-lane
		/// connector compartment, then children, then lanes.
		/// </summary>
		public IEnumerable<ICompositeElementCompartmentDesigner> GetCompartmentsDesigners()
		{
			yield return this;
			yield return m_ChildrenCompartment;
			yield return m_LanesCompartment;
		}

		/// <summary>
		/// Recognizes exactly three ids matching the compartments' Id values; any other id returns
		/// null.
		/// </summary>
		public ICompositeElementCompartmentDesigner GetCompartmentDesignerById(string id)
		{
			if (id == "InterLanesConnectors")
				return this;
			else if (id == "Children")
				return m_ChildrenCompartment;
			else if (id == "Lanes")
				return m_LanesCompartment;
			return null;
		}

		#endregion

		#region IHollowObject Members

		/// <summary>
		/// The hollow area is the visible compartment shrunk by 10 units on each side, so points
		/// near the edge count as the frame rather than the interior.
		/// </summary>
		public virtual bool IsInHollowArea(PointF point)
		{
			RectangleF lanesRectangle = RectangleF.Empty;
			if (m_LanesCompartment != null && m_LanesCompartment.Count > 0)
				lanesRectangle = m_LanesCompartment.Bounds;
			else if (m_ChildrenCompartment != null)
				lanesRectangle = m_ChildrenCompartment.Bounds;

			if (lanesRectangle != RectangleF.Empty)
				return RectangleF.Inflate(lanesRectangle, -10f, -10f).Contains(point);

			return false;
		}

		#endregion

		#region IGoDragSnapper Members

		/// <summary>
		/// Snapping applies only to objects inside this swim lane whose point lies outside the
		/// children compartment but within 10 units of it.
		/// </summary>
		public bool CanSnapPoint(PointF p, GoObject obj, GoView view)
		{
			// Never snap while this swim lane is itself part of a selected object
			if (view.Selection.Cast<GoObject>().Any(selObj => this.IsChildOf(selObj)))
				return false;

			RectangleF childrenCompartmentBounds = ((GoObject)m_ChildrenCompartment).Bounds;
			RectangleF childrenCompartmentInflatedBounds = RectangleF.Inflate(childrenCompartmentBounds, 10, 10);

			if (obj.IsChildOf(this))
			{
				// true for children of this swim lane that are outside this swim lane
				if (!((GoObject)m_ChildrenCompartment).Bounds.Contains(p))
				{
					// return true only if the point is inside the inflated compartment
					return childrenCompartmentInflatedBounds.Contains(p);
				}
			}

			return false;
		}

		public bool SnapOpaque
		{
			get { return true; }
		}

		/// <summary>
		/// Clamps the point into the children compartment shrunk by 5 units, then moves it to the
		/// nearest edge. With inner bounds (5,5,100,50) the point (20,50) has distances top 45,
		/// bottom 5, left 15 and right 85, so it snaps to (20,55). Ties fall through to the right
		/// edge.
		/// </summary>
		public PointF SnapPoint(PointF point, GoObject obj, GoView view)
		{
			// Return the given point if it's not a child of this swim lane
			if (!obj.IsChildOf(m_ChildrenCompartment))
				return point;

			RectangleF bounds = m_ChildrenCompartment.Bounds;
			bounds.Inflate(-5f, -5f);

			// Make sure the given point is within these bounds
			if (point.X < bounds.X)
				point.X = bounds.X;
			else if (point.X > bounds.Right)
				point.X = bounds.Right;
			if (point.Y < bounds.Y)
				point.Y = bounds.Y;
			else if (point.Y > bounds.Bottom)
				point.Y = bounds.Bottom;

			// Compute the nearest border point of the swim lane
			PointF topPoint = new PointF(point.X, bounds.Y);
			PointF bottomPoint = new PointF(point.X, bounds.Bottom);
			PointF leftPoint = new PointF(bounds.X, point.Y);
			PointF rightPoint = new PointF(bounds.Right, point.Y);

			float dTop = Math.Abs(point.Y - topPoint.Y);
			float dBottom = Math.Abs(point.Y - bottomPoint.Y);
			float dLeft = Math.Abs(point.X - leftPoint.X);
			float dRight = Math.Abs(point.X - rightPoint.X);

			if (dTop < dBottom && dTop < dLeft && dTop < dRight)
				return topPoint;
			else if (dBottom < dTop && dBottom < dLeft && dBottom < dRight)
				return bottomPoint;
			else if (dLeft < dTop && dLeft < dBottom && dLeft < dRight)
				return leftPoint;
			else
				return rightPoint;
		}

		#endregion

		#region ICompositeElementCompartmentDesigner Members

		public string Id
		{
			get { return "InterLanesConnectors"; }
		}

		public ICompositeElementDesigner CompositeElementDesigner
		{
			get { return this; }
		}

		/// <summary>
		/// Only connectors placed directly in this group belong to the inter-lane compartment;
		/// other direct children such as the border or handles are skipped.
		/// </summary>
		public IEnumerable<IGraphicalElementDesigner> GetElementDesigners()
		{
			foreach (GoObject child in this)
			{
				if (child is ConnectorDesigner)
					yield return (ConnectorDesigner)child;
			}
		}

		#endregion
	}
}
