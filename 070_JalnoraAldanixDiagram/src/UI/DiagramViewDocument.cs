/*
 * Keeps a GoDiagram document of designer objects in step with a DiagramDocument model, in both
 * directions. Setting ModelDocument clears the UI and rebuilds it: one UI layer per model layer, a
 * designer tree for each top-level element, node and composite designers initialized first, then
 * ports wired and links initialized last. UI edits reach the model only when the undo manager ends
 * a transaction, undo or redo, and are then replayed from the compound edit by OnUIDocumentChanged
 * and OnUIObjectChanged. Model graphical-property changes flow back to designers through an event
 * handler. Nesting pause counters stop each direction from echoing the other's changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Northwoods.Go;
using Jalnora.Common.Collections;
using System.Diagnostics.CodeAnalysis;
using Jalnora.Common.Helpers.Structure;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// A basic document class for UI diagram. Must be derived in order to be used.
	/// </summary>
	[Serializable]
	public abstract class DiagramViewDocument : GoDocument
	{
		/// <summary>
		/// A format string that identifies the data element object as UI diagram data.
		/// </summary>
		public const string DIAGRAM_FORMAT = "Jalnora.Aldanix.Diagram";

		// Document change hints
		const int EndTransactionHint = 105;
		const int EndUndoHint = 108;
		const int EndChangeTransactionHint = 109;
		const int EndRedoHint = 110;

		// Layer change hints
		const int ChangedObjectHint = 901;
		const int InsertedObjectHint = 902;
		const int RemovedObjectHint = 903;
		const int ChangedObjectLayerHint = 904;
		const int ChangedZOrderHint = 905;

		// Object change sub hints
		const int ChangedBoundsSubHint = 1001;
		const int InsertedObjectSubHint = 1051;
		const int RemovedObjectSubHint = 1052;
		const int AddedPointSubHint = 1201;
		const int RemovedPointSubHint = 1202;
		const int ModifiedPointSubHint = 1203;
		const int ChangedAllPointsSubHint = 1204;
		const int ChangedTextSubHint = 1501;
		const int PortAddedLinkSubHint = 1709;
		const int PortRemovedLinkSubHint = 1710;

		/// <summary>
		/// Maps the Guid of each top-level model element, a direct child of a model layer, to its
		/// designer. Nested designers are never stored here; GetElementDesigner finds them by
		/// searching from their root's designer. Rebuilt by LoadFromModelDocument and kept current
		/// when top-level objects are inserted or removed in the UI.
		/// </summary>
		[NonSerialized]
		Dictionary<Guid, IGraphicalElementDesigner> m_RootDesignersIndex = new Dictionary<Guid, IGraphicalElementDesigner>();

		/// <summary>
		/// Set only through the ModelDocument property, which also rebuilds the UI and moves the
		/// event subscriptions.
		/// </summary>
		[NonSerialized]
		DiagramDocument m_ModelDocument;
		/// <summary>
		/// Nesting counter: model-to-UI handling is active only while it is zero. Each Pause adds
		/// one and each Resume takes one away, stopping at zero, so two pauses need two resumes.
		/// </summary>
		[NonSerialized]
		int m_ModelDocumentEventsPaused;
		/// <summary>
		/// Nesting counter for UI-to-model handling, with the same rules as the model counter;
		/// OnChanged checks it before replaying any edit.
		/// </summary>
		[NonSerialized]
		int m_UIDocumentEventsPaused;
		/// <summary>
		/// Per-hint pause counts; a hint counts as paused while its count is above zero, and a
		/// missing key counts as zero.
		/// </summary>
		[NonSerialized]
		Dictionary<int, int> m_UIDocumentEventsHintsPaused = new Dictionary<int, int>();
		[NonSerialized]
		Dictionary<int, int> m_UIDocumentEventsSubHintsPaused = new Dictionary<int, int>();
		/// <summary>
		/// One entry per model layer, in model order. It stays null until a model document is
		/// loaded, so both layer lookups throw NullReferenceException before then.
		/// </summary>
		[NonSerialized]
		List<DiagramLayerInfo> m_LayersInfo;

		/// <summary>
		/// Pairs a model layer with the UI layers that show its links and its elements.
		/// LoadFromModelDocument passes the same GoLayer for both, so either lookup returns that
		/// one layer.
		/// </summary>
		class DiagramLayerInfo
		{
			public readonly DiagramLayer ModelLayer;
			public readonly GoLayer LinksLayer;
			public GoLayer ElementsLayer;

			public DiagramLayerInfo(DiagramLayer modelLayer, GoLayer linksLayer, GoLayer elementsLayer)
			{
				this.ModelLayer = modelLayer;
				this.LinksLayer = linksLayer;
				this.ElementsLayer = elementsLayer;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiagramViewDocument">DiagramViewDocument</see> class.
		/// </summary>
		public DiagramViewDocument()
		{
			// UI-to-model sync reads the compound edits this undo manager builds, which OnChanged
			// receives when a transaction, undo or redo ends.
			UndoManager = new GoUndoManager();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiagramViewDocument">DiagramViewDocument</see> class.
		/// </summary>
		/// <param name="document"></param>
		public DiagramViewDocument(DiagramDocument document)
		{
			UndoManager = new GoUndoManager();
			// The setter clears the document, loads the model and subscribes to its events before
			// the constructor returns.
			ModelDocument = document;
		}

		/// <summary>
		/// Gets or sets the model document.
		/// </summary>
		/// <value>The model document.</value>
		public DiagramDocument ModelDocument
		{
			get { return m_ModelDocument; }
			set
			{
				// The rebuild runs with the undo manager skipped, so loading the model is not
				// recorded as edits that could later be undone.
				SkipsUndoManager = true;

				if (m_ModelDocument != null)
				{
					// Unsubscribes from the previous model first, so its events can no longer
					// reach this document.
					DetachFromModelDocumentEvents();
				}

				m_ModelDocument = value;
				// Clear drops the old designers before loading. LoadFromModelDocument reads
				// m_ModelDocument.Layers, so the assigned value must not be null.
				Clear();
				LoadFromModelDocument();

				if (m_ModelDocument != null)
				{
					// Subscribes only after loading, so building the UI does not trigger any model
					// event handling here.
					AttachToModelDocumentEvents();
				}

				SkipsUndoManager = false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether [model document event handling is active].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [model document event handling is active]; otherwise, <c>false</c>.
		/// </value>
		public bool IsModelDocumentEventHandlingActive
		{
			get { return m_ModelDocumentEventsPaused == 0; }
		}

		/// <summary>
		/// Gets a value indicating whether [UI document event handling is active].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [UI document event handling is active]; otherwise, <c>false</c>.
		/// </value>
		public bool IsUIDocumentEventHandlingActive
		{
			get { return m_UIDocumentEventsPaused == 0; }
		}
		/// <summary>
		/// Gets the element designer corresponding to the specified model element.
		/// </summary>
		/// <param name="element">The model element.</param>
		/// <returns></returns>
		public IGraphicalElementDesigner GetElementDesigner(DiagramElement element)
		{
			// Looks first in the root index. On a miss it searches breadth-first from the designer
			// of element.Root, through every compartment's designers, matching by Guid. Composite
			// designers that don't match are queued, so deeper levels are reached. Example: root
			// composite, then a compartment, then a child composite, then the target; the first
			// pass queues the child composite and the second pass finds the target. Returns null
			// when nothing matches or the root designer is not composite. The indexer throws
			// KeyNotFoundException when the root's Guid is not indexed.
			IGraphicalElementDesigner designer;

			if (!m_RootDesignersIndex.TryGetValue(element.Guid, out designer))
			{
				ICompositeElementDesigner compositeDesigner = m_RootDesignersIndex[element.Root.Guid] as ICompositeElementDesigner;
				
				if (compositeDesigner != null)
				{
					Queue<ICompositeElementDesigner> queue = new Queue<ICompositeElementDesigner>();
					queue.Enqueue(compositeDesigner);

					while (designer == null && queue.Count > 0)
					{
						compositeDesigner = queue.Dequeue();

						foreach (ICompositeElementCompartmentDesigner ed in compositeDesigner.GetCompartmentsDesigners())
						{
							foreach (IGraphicalElementDesigner eld in ed.GetElementDesigners())
							{
								// This break leaves only the inner loop; the check below leaves
								// the compartment loop, and the while condition then stops the
								// search.
								if (eld.Element is DiagramElement && (((DiagramElement)eld.Element).Guid == element.Guid))
								{
									designer = eld;
									break;
								}
								else if (eld is ICompositeElementDesigner)
								{
									queue.Enqueue((ICompositeElementDesigner)eld);
								}
							}

							if (designer != null)
								break;
						}
					}
				}
			}

			return designer;
		}

		/// <summary>
		/// Gets the model layer linked to the specified UI model layer id.
		/// </summary>
		/// <param name="id">The UI layer id.</param>
		/// <returns></returns>
		public DiagramLayer GetModelLayerByUILayerId(int id)
		{
			// Linear scan comparing the boxed GoLayer.Identifier with id. Loading sets each UI
			// layer's Identifier to its model layer's Id, so here a UI layer id equals the model
			// layer id. Returns the first match, or null.
			foreach (DiagramLayerInfo info in m_LayersInfo)
			{
				if (info.LinksLayer.Identifier.Equals(id) || info.ElementsLayer.Identifier.Equals(id))
				{
					return info.ModelLayer;
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the UI layer linked to the specified model layer id.
		/// </summary>
		/// <param name="id">The model layer id.</param>
		/// <param name="linksLayer">if set to <c>true</c> [links layer].</param>
		/// <returns></returns>
		public GoLayer GetUILayerByModelLayerId(int id, bool linksLayer)
		{
			// The flag picks LinksLayer or ElementsLayer of the first entry whose model layer Id
			// matches; null when none does.
			foreach (DiagramLayerInfo info in m_LayersInfo)
			{
				if (info.ModelLayer.Id == id)
				{
					return linksLayer ? info.LinksLayer : info.ElementsLayer;
				}
			}

			return null;
		}

		/// <summary>
		/// Inserts the node between two nodes connected by a link designer.
		/// </summary>
		/// <param name="nodeDesigner">The node designer.</param>
		/// <param name="linkDesigner">The link designer.</param>
		/// <param name="pointOnLink">The point location on link.</param>
		public void InsertNodeOnLink(BasicNodeDesigner nodeDesigner, DiagramLinkDesigner linkDesigner, PointF pointOnLink)
		{
			// Splits a link around a node. The original link is cut to end at the node's near side
			// port, and a new link of the same type runs from the node's opposite side to the
			// link's old target. The node is moved so its center lies on the split segment. If the
			// node's bounds meet the link nowhere, nothing changes.
			RectangleF nodeBounds = nodeDesigner.DesignerBounds;

			//calculate intersection in link and node
			PointF intersectPoint;
			// The node is tested along its diagonal, from the top-left to the bottom-right corner.
			if (!linkDesigner.GetNearestIntersectionPoint(new PointF(nodeBounds.X, nodeBounds.Y), new PointF(nodeBounds.Right, nodeBounds.Bottom), out intersectPoint))
				return;

			// Segment i runs between link points i and i + 1, which fixes the direction used to
			// choose ports below.
			int segmentNearPoint = linkDesigner.RealLink.GetSegmentNearPoint(intersectPoint);

			PointF fromLinkPoint = linkDesigner.RealLink.GetPoint(segmentNearPoint);
			PointF toLinkPoint = linkDesigner.RealLink.GetPoint(segmentNearPoint + 1);

			// Activator.CreateInstance needs a public parameterless constructor on the link's
			// runtime type and throws MissingMethodException otherwise; this runs before the
			// transaction starts.
			DiagramLinkDesigner newLinkDesigner = (DiagramLinkDesigner)Activator.CreateInstance(linkDesigner.GetType());

			// Keeps the original target, because linkDesigner.ToPort is reassigned below.
			IGoPort linkToPort = (IGoPort)linkDesigner.ToPort;

			// All the following changes form one transaction, so OnChanged replays them to the
			// model together and one undo reverts the whole insertion.
			StartTransaction();

			// The new link goes into the same group as the original link when it has one,
			// otherwise into the document itself.
			if (linkDesigner.Parent != null)
				linkDesigner.Parent.Add(newLinkDesigner);
			else
				Add(newLinkDesigner);

			RectangleF boundsToUpdate = nodeDesigner.DesignerBounds;
			PointF center = new PointF(boundsToUpdate.X + boundsToUpdate.Width / 2F, boundsToUpdate.Y + boundsToUpdate.Height / 2F);
			PointF delta;

			// Only a segment with exactly equal Y values counts as horizontal. Any other segment
			// is handled as vertical and uses the from point's X.
			if (fromLinkPoint.Y == toLinkPoint.Y)
			{
				delta = new PointF(center.X, fromLinkPoint.Y);
				// For a left-to-right segment the old link enters the node's left port and the new
				// link leaves from its right; the else branch mirrors this.
				if (fromLinkPoint.X < toLinkPoint.X)
				{
					linkDesigner.ToPort = nodeDesigner.MiddleLeftPortDesigner;
					newLinkDesigner.FromPort = nodeDesigner.MiddleRightPortDesigner;
					newLinkDesigner.ToPort = linkToPort;
				}
				else
				{
					linkDesigner.ToPort = nodeDesigner.MiddleRightPortDesigner;
					newLinkDesigner.FromPort = nodeDesigner.MiddleLeftPortDesigner;
					newLinkDesigner.ToPort = linkToPort;
				}
			}
			else
			{
				delta = new PointF(fromLinkPoint.X, center.Y);
				if (fromLinkPoint.Y < toLinkPoint.Y)
				{
					linkDesigner.ToPort = nodeDesigner.MiddleTopPortDesigner;
					newLinkDesigner.FromPort = nodeDesigner.MiddleBottomPortDesigner;
					newLinkDesigner.ToPort = linkToPort;
				}
				else
				{
					linkDesigner.ToPort = nodeDesigner.MiddleBottomPortDesigner;
					newLinkDesigner.FromPort = nodeDesigner.MiddleTopPortDesigner;
					newLinkDesigner.ToPort = linkToPort;
				}
			}

			// Shifts the bounds by delta minus center. Example: segment (0,50) to (200,50) and
			// bounds (80,30,40,30) give center (100,45) and delta (100,50), so the new Y is 30 +
			// 50 - 45 = 35 and the center ends at (100,50).
			nodeDesigner.DesignerBounds = new RectangleF(boundsToUpdate.X + delta.X - center.X, boundsToUpdate.Y + delta.Y - center.Y, boundsToUpdate.Width, boundsToUpdate.Height);

			FinishTransaction("InsertNodeOnLink");
		}

		/// <summary>
		/// Copies the objects of a collection into this document.
		/// Overridden to shift the copied model elements by the copy offset.
		/// </summary>
		/// <param name="coll"></param>
		/// <param name="copyableOnly"></param>
		/// <param name="dragging"></param>
		/// <param name="offset"></param>
		/// <param name="env"></param>
		/// <returns></returns>
		public override GoCopyDictionary CopyFromCollection(IGoCollection coll, bool copyableOnly, bool dragging, SizeF offset, GoCopyDictionary env)
		{
            // The base call copies the UI objects and moves them by offset. The loop then moves
            // each copied designer's model Location by the same offset, so model and UI positions
            // agree.
            GoCopyDictionary copy = base.CopyFromCollection(coll, copyableOnly, dragging, offset, env);

            // Adjusts model's location
            foreach (GoObject copiedObj in copy.Values)
            {
                // Copies that are not designers, or whose designer has no element, are left as the
                // base produced them.
                IGraphicalElementDesigner designer = copiedObj as IGraphicalElementDesigner;
                if (designer != null)
                {
                    GraphicalElement element = designer.Element;
                    if (element != null)
                    {
                        if (element != null)
                        {
                            element.GraphicalProperties.Location += offset;
                        }
                    }
                }
            }

            return copy;
		}

	    public override GoCopyDictionary CreateCopyDictionary()
	    {
	        // Copies made into this document use a UICopyDictionary whose destination is set to
	        // this document.
	        UICopyDictionary dictionary = new UICopyDictionary() {DestinationDocument = this};

	        return dictionary;
	    }

	    /// <summary>
	    /// Derived classes map each model element to its designer. The result must not be null,
	    /// because CreateElementDesignerHierarchy sets its bounds straight away.
	    /// </summary>
	    protected abstract IGraphicalElementDesigner CreateElementDesigner(DiagramElement element);

		protected IGraphicalElementDesigner CreateElementDesignerHierarchy(DiagramElement element)
		{
			// Builds a designer and, depth-first, the designers of every element in every
			// compartment. Each child's designer object is added to the compartment designer with
			// the same compartment Id. A child whose compartment designer is not a GoGroup is
			// still built but never attached. Link designers skip the bounds assignment.
			IGraphicalElementDesigner designer = CreateElementDesigner(element);

			// In this call adds the binding to link, therefore needs to be invoked multiple times
			if (!(designer is IGoLink))
				designer.DesignerBounds = element.GraphicalProperties.Bounds;

			// If the diagram element is a composite element and the designer
			// implements the interface for composite elements...
			if (element is CompositeElement && designer is ICompositeElementDesigner)
			{
				CompositeElement ce = (CompositeElement)element;
				ICompositeElementDesigner cd = (ICompositeElementDesigner)designer;
				
				// Recursively process any model associated with each element compartment.
				foreach (CompositeElementCompartment com in ce)
				{
					foreach (DiagramElement e in com)
					{
						IGraphicalElementDesigner child = CreateElementDesignerHierarchy(e);
						if (child != null)
						{
							GoGroup parent = cd.GetCompartmentDesignerById(com.Id) as GoGroup;
							if (parent != null)
								parent.Add(child.DesignerObject);
						}
					}
				}
			}

			return designer;
		}

		protected virtual void ConnectElementDesigners()
		{
			// Runs after node designers are initialized and before link designers are. Each model
			// link with both ends set has its designer's ports chosen by model port Id. An end
			// whose port designer isn't found keeps its current port. Both node designers are then
			// initialized again from the model. The link's FromPort and ToPort must be non-null
			// when its From and To are.
			foreach (IDiagramLink diagramLink in m_ModelDocument.GetElements<IDiagramLink>())
			{
				if (diagramLink.From != null && diagramLink.To != null)
				{
                    IDiagramLinkDesigner diagramLinkDesigner = (IDiagramLinkDesigner)GetElementDesigner((DiagramElement)diagramLink);
					IDiagramNodeDesigner fromNodeDesigner = GetElementDesigner((DiagramElement)diagramLink.From) as IDiagramNodeDesigner;
					IDiagramNodeDesigner toNodeDesigner = GetElementDesigner((DiagramElement)diagramLink.To) as IDiagramNodeDesigner;

					if (fromNodeDesigner != null && toNodeDesigner != null)
					{
						IGoPort port = fromNodeDesigner.GetPortDesignerByModelId(diagramLink.FromPort.Id);
						if (port != null)
						{
							diagramLinkDesigner.FromPort = port;
						}

						port = toNodeDesigner.GetPortDesignerByModelId(diagramLink.ToPort.Id);
						if (port != null)
						{
							diagramLinkDesigner.ToPort = port;
						}

						fromNodeDesigner.InitializeFromModel();
						toNodeDesigner.InitializeFromModel();
					}
				}
			}
		}

		void LoadFromModelDocument()
		{
			// BeginUpdateViews and EndUpdateViews bracket the whole rebuild. The index and layer
			// list are replaced, not cleared, so nothing from an earlier model remains.
			BeginUpdateViews();

			// GoDocument.Clear() has an issue with calculating canvas size, there is a workaround of setting defualt visible area.
			Size = new SizeF(-23, -24);
			// The default visible area starts at 1000 by 1000.
			Size = new SizeF(1000, 1000);

			// Links go to the default layer until the model's default layer is met in the loop
			// below.
			LinksLayer = DefaultLayer;

			m_RootDesignersIndex = new Dictionary<Guid, IGraphicalElementDesigner>();
			m_LayersInfo = new List<DiagramLayerInfo>();

			GoLayer defaultUILayer = null;
			int defaultUILayerId = 0;

			foreach (DiagramLayer modelLayer in m_ModelDocument.Layers)
			{
				// The first model layer reuses the existing DefaultLayer, and each later one gets
				// a new UI layer after the previous one. Example: model layers 1, 2 and 3 become
				// DefaultLayer, then a layer after it, then one after that, so UI stacking follows
				// model order.
				defaultUILayer = defaultUILayer == null ? DefaultLayer : Layers.CreateNewLayerAfter(defaultUILayer);
				defaultUILayer.Identifier = modelLayer.Id;
				DiagramLayerInfo info = new DiagramLayerInfo(modelLayer, defaultUILayer, defaultUILayer);
				m_LayersInfo.Add(info);

				if (modelLayer == m_ModelDocument.Layers.DefaultLayer)
				{
					// The UI layer for the model's default layer becomes the document's default
					// and links layer.
					DefaultLayer = defaultUILayer;
					LinksLayer = defaultUILayer;
				}

				if (modelLayer.Id > defaultUILayerId)
					defaultUILayerId = modelLayer.Id;

				foreach (DiagramElement element in modelLayer)
				{
					IGraphicalElementDesigner designer = CreateElementDesignerHierarchy(element);

				    // A designer that is not a GoObject is neither added to the layer nor indexed.
				    if (designer != null && designer is GoObject)
					{
						defaultUILayer.Add((GoObject)designer);
						m_RootDesignersIndex[element.Guid] = designer;
					}
				}
			}

			List<DiagramLinkDesigner> links = new List<DiagramLinkDesigner>();

			// Breadth-first walk over every indexed tree. Link designers are set aside without
			// initialization and their children are not walked, so links are initialized only
			// after ports are wired.
			foreach (IGraphicalElementDesigner rootDesigner in m_RootDesignersIndex.Values)
			{
				Queue<IGraphicalElementDesigner> designersQueue = new Queue<IGraphicalElementDesigner>();
				designersQueue.Enqueue(rootDesigner);

				while (designersQueue.Count > 0)
				{
					IGraphicalElementDesigner designer = designersQueue.Dequeue();
					if (!(designer is DiagramLinkDesigner))
					{
						designer.InitializeFromModel();
						if (designer is ICompositeElementDesigner)
						{
							foreach (ICompositeElementCompartmentDesigner compartmentDesigner in ((ICompositeElementDesigner)designer).GetCompartmentsDesigners())
							{
								foreach (IGraphicalElementDesigner elementDesigner in compartmentDesigner.GetElementDesigners())
								{
									designersQueue.Enqueue(elementDesigner);
								}
							}
						}
					}
					else
					{
						links.Add((DiagramLinkDesigner)designer);
					}
				}
			}

			ConnectElementDesigners();

			foreach (DiagramLinkDesigner linkDesigner in links)
			{
				linkDesigner.InitializeFromModel();
			}

			EndUpdateViews();
		}


		#region Interface with model document

		/// <summary>
		/// Pauses the model document event handling.
		/// </summary>
		public void PauseModelDocumentEventHandling()
		{
			// Calls may nest; handling resumes only after a matching number of
			// ResumeModelDocumentEventHandling calls.
			m_ModelDocumentEventsPaused++;
		}

		/// <summary>
		/// Resumes the model document event handling.
		/// </summary>
		public void ResumeModelDocumentEventHandling()
		{
			// The guard keeps the counter from going below zero, so an extra resume has no effect.
			if (m_ModelDocumentEventsPaused > 0)
			{
				m_ModelDocumentEventsPaused--;
			}
		}

		/// <summary>
		/// Pauses the UI document event handling.
		/// </summary>
		public void PauseUIDocumentEventHandling()
		{
			m_UIDocumentEventsPaused++;
		}

		/// <summary>
		/// Gets a value indicating whether the hint is paused.
		/// </summary>
		/// <param name="hint">The hint.</param>
		/// <returns></returns>
		public bool GetUIDocumentEventHintPaused(int hint)
		{
			int hints;
			// TryGetValue sets hints to 0 for a missing key, so an unseen hint reads as not
			// paused.
			m_UIDocumentEventsHintsPaused.TryGetValue(hint, out hints);

			return hints > 0;
		}

		/// <summary>
		/// Gets a value indicating whether the sub hint is paused.
		/// </summary>
		/// <param name="subhint">The sub hint.</param>
		/// <returns></returns>
		public bool GetUIDocumentEventSubHintPaused(int subhint)
		{
			int subhints;
			m_UIDocumentEventsSubHintsPaused.TryGetValue(subhint, out subhints);

			return subhints > 0;
		}

		/// <summary>
		/// Pauses the UI document event hint handling.
		/// </summary>
		/// <param name="hint">The hint.</param>
		public void PauseUIDocumentEventHintHandling(int hint)
		{
			int hints;
			// A missing key starts at zero, so the first pause stores 1.
			if (!m_UIDocumentEventsHintsPaused.TryGetValue(hint, out hints))
			{
				hints = 0;
			}

			m_UIDocumentEventsHintsPaused[hint] = hints+1;
		}

		/// <summary>
		/// Pauses the UI document event sub hint handling.
		/// </summary>
		/// <param name="subhint">The sub hint.</param>
		public void PauseUIDocumentEventSubHintHandling(int subhint)
		{
			int subhints;
			if (!m_UIDocumentEventsSubHintsPaused.TryGetValue(subhint, out subhints))
			{
				subhints = 0;
			}

			m_UIDocumentEventsSubHintsPaused[subhint] = subhints + 1;
		}

		/// <summary>
		/// Resumes the UI document event handling.
		/// </summary>
		public void ResumeUIDocumentEventHandling()
		{
			// Stops at zero, like the model-side resume.
			if (m_UIDocumentEventsPaused > 0)
			{
				m_UIDocumentEventsPaused--;
			}
		}

		/// <summary>
		/// Resumes the UI document event hint handling.
		/// </summary>
		/// <param name="hint">The hint.</param>
		public void ResumeUIDocumentEventHandling(int hint)
		{
			// This overload pairs with PauseUIDocumentEventHintHandling. It decrements only an
			// existing positive count and keeps the key at zero, so a hint never paused stays
			// unpaused.
			int hints;
			if (m_UIDocumentEventsHintsPaused.TryGetValue(hint, out hints))
			{
				if (hints > 0)
				{
					m_UIDocumentEventsHintsPaused[hint] = hints - 1;
				}
			}
		}

		/// <summary>
		/// Resumes the UI document event sub hint handling.
		/// </summary>
		/// <param name="subhint">The sub hint.</param>
		public void ResumeUIDocumentEventSubHintHandling(int subhint)
		{
			int subhints;
			// Same rules as the hint resume, applied to the sub-hint counts.
			if (m_UIDocumentEventsSubHintsPaused.TryGetValue(subhint, out subhints))
			{
				if (subhints > 0)
				{
					m_UIDocumentEventsSubHintsPaused[subhint] = subhints - 1;
				}
			}
		}

		protected override void OnChanged(GoChangedEventArgs e)
		{
			// The base runs first. Replay happens only while UI handling is active. Model handling
			// is paused so that model events raised by the replay are not sent back into the UI.
			base.OnChanged(e);

			if (IsUIDocumentEventHandlingActive)
			{
				PauseModelDocumentEventHandling();

				// Single changes are not replayed as they happen. Only ends of transactions, undos
				// and redos carry the compound edit that is replayed. EndChangeTransactionHint and
				// every other hint cause no model change.
				switch (e.Hint)
				{
					case EndTransactionHint:
						OnUIDocumentChanged(e.Object as GoUndoManagerCompoundEdit, ModelChangeType.Do);
						break;
					case EndUndoHint:
						OnUIDocumentChanged(e.Object as GoUndoManagerCompoundEdit, ModelChangeType.Undo);
						break;
					case EndRedoHint:
						OnUIDocumentChanged(e.Object as GoUndoManagerCompoundEdit, ModelChangeType.Redo);
						break;
					case EndChangeTransactionHint:
						break;
				}

				ResumeModelDocumentEventHandling();
			}
		}
		
		protected virtual void OnUIDocumentChanged(GoUndoManagerCompoundEdit edits, ModelChangeType changeType)
		{
			// A null edit set, including a non-compound e.Object, changes nothing.
			if (edits != null && edits.AllEdits != null)
			{
				List<IGraphicalElementDesigner> designersToRefresh = new List<IGraphicalElementDesigner>();
				System.Collections.IList items = edits.AllEdits;
				// Undo replays the edits last to first, so each reversal sees the state the later
				// edits left behind. Do and redo replay in recorded order.
				if (changeType == ModelChangeType.Undo)
				{
					for (int i = items.Count - 1; i >= 0; i--)
					{
						OnUIDocumentChanged((IGoUndoableEdit)items[i], changeType, designersToRefresh);
					}
				}
				else
				{
					foreach (object edit in items)
					{
						OnUIDocumentChanged((IGoUndoableEdit)edit, changeType, designersToRefresh);
					}
				}

				// Designers are refreshed only after every edit is applied, with model handling
				// paused, which nests inside OnChanged's own pause, and with the undo manager
				// skipped, so refreshing is neither echoed nor recorded.
				PauseModelDocumentEventHandling();
				SkipsUndoManager = true;
				foreach (IGraphicalElementDesigner designer in designersToRefresh)
				{
					RefreshDesigner(designer);
				}
				ResumeModelDocumentEventHandling();
				SkipsUndoManager = false;
			}
		}

		static void RefreshDesigner(IGraphicalElementDesigner designer)
		{
			// Initializes the designer, then every nested designer in every compartment,
			// depth-first.
			designer.InitializeFromModel();

			ICompositeElementDesigner compositeDesigner = designer as ICompositeElementDesigner;
			if (compositeDesigner != null)
			{
				foreach (ICompositeElementCompartmentDesigner compartmentDesigner in compositeDesigner.GetCompartmentsDesigners())
				{
					foreach (IGraphicalElementDesigner nestedDesigner in compartmentDesigner.GetElementDesigners())
					{
						RefreshDesigner(nestedDesigner);
					}
				}
			}
		}

		protected virtual void OnUIDocumentChanged(IGoUndoableEdit edit, ModelChangeType changeType, IList<IGraphicalElementDesigner> designersToRefresh)
		{
			// Anything that is not a GoChangedEventArgs, or whose hint or sub-hint is paused, is
			// ignored.
			GoChangedEventArgs changedEdit = edit as GoChangedEventArgs;

			// Check if this event should be paused or should update part of the model.
			if (changedEdit == null || GetUIDocumentEventHintPaused(changedEdit.Hint) || GetUIDocumentEventSubHintPaused(changedEdit.SubHint))
			{
				return;
			}

			// Find out the type of UIDocument change in the UI and update the model.
			switch (changedEdit.Hint)
			{
				// Insert UI object into UI document
				case InsertedObjectHint:
					// Do and redo add the element to the model layer matching the UI layer in the
					// edit's new value, copy its bounds, index it and queue it for refresh. Undo
					// removes it from the index and the model.
					IGraphicalElementDesigner insertedDesigner = changedEdit.GoObject as IGraphicalElementDesigner;
					if (insertedDesigner != null)
					{
						DiagramElement modelElement = insertedDesigner.Element as DiagramElement;

						if (modelElement != null)
						{
							if (changeType != ModelChangeType.Undo)
							{
								GoLayer layer = (GoLayer)changedEdit.GetValue(false);
								DiagramLayer modelLayer = GetModelLayerByUILayerId((int)layer.Identifier);

								modelLayer.Add(modelElement);
								UpdateModelElementBounds(insertedDesigner);

								m_RootDesignersIndex[modelElement.Guid] = insertedDesigner;

								designersToRefresh.Add(insertedDesigner);
							}
							else
							{
								m_RootDesignersIndex.Remove(modelElement.Guid);
								modelElement.Remove();
							}
						}
					}
					break;
				// Remove UI object from UI document
				case RemovedObjectHint:
					// The mirror of insertion: do and redo remove the element from the index and
					// the model. Undo adds it back to the model layer matching the UI layer stored
					// as the edit's old value and indexes it again.
					IGraphicalElementDesigner removedDesigner = changedEdit.GoObject as IGraphicalElementDesigner;
					if (removedDesigner != null)
					{
						DiagramElement modelElement = removedDesigner.Element as DiagramElement;

						if (modelElement != null)
						{
							if (changeType != ModelChangeType.Undo)
							{
								m_RootDesignersIndex.Remove(modelElement.Guid);
								modelElement.Remove();
							}
							else
							{
								GoLayer container = (GoLayer)changedEdit.OldValue;
								DiagramLayer modelLayer = GetModelLayerByUILayerId((int)container.Identifier);

								modelLayer.Add(modelElement);
								m_RootDesignersIndex[modelElement.Guid] = removedDesigner;
							}
						}
					}
					break;
				// Change z-order of UI object in UI document
				case ChangedZOrderHint:
					IGraphicalElementDesigner movedDesigner = changedEdit.GoObject as IGraphicalElementDesigner;
					if (movedDesigner != null && movedDesigner.Element is DiagramElement)
					{
						int newPosition;
						int oldPosition;
						// Do and redo remove the element at the edit's OldInt and insert it at
						// NewInt; undo does the reverse. Example: OldInt 2 and NewInt 5 make do
						// and redo move it from index 2 to 5, and undo move it from 5 back to 2.
						if (changeType == ModelChangeType.Undo)
						{
							newPosition = changedEdit.NewInt;
							oldPosition = changedEdit.OldInt;
						}
						else
						{
							oldPosition = changedEdit.NewInt;
							newPosition = changedEdit.OldInt;
						}

						DiagramLayer modelLayer = GetModelLayerByUILayerId((int)changedEdit.GoObject.Layer.Identifier);

						modelLayer.RemoveAt(newPosition);
						modelLayer.Insert(oldPosition, (DiagramElement) movedDesigner.Element);
					}
					break;
				// Reshape UI object in UI document
				case ChangedObjectHint:
					if (changedEdit.GoObject != null)
					{
						OnUIObjectChanged(changedEdit, changeType, designersToRefresh);
					}
					break;
				// A change of UI layer causes no model change.
				case ChangedObjectLayerHint:
					break;
			}
		}

		/// <summary>
		/// Three independent sections run for the same change: element-level sub-hints, node port
		/// changes, and compartment insertions or removals. A plain GoLink, the inner link of a
		/// labeled link, is resolved to its parent link designer.
		/// </summary>
		protected virtual void OnUIObjectChanged(GoChangedEventArgs args, ModelChangeType changeType, IList<IGraphicalElementDesigner> designersToRefresh)
		{
			GoObject obj = args.GoObject;
			IGraphicalElementDesigner designer  = obj as IGraphicalElementDesigner;
			if (designer == null && obj is GoLink)
			{
				designer = obj.Parent as IDiagramLinkDesigner;
			}

			if (designer != null && designer.Element != null)
			{
				switch (args.SubHint)
				{
					// Detected move
					case ChangedBoundsSubHint:
						// The designer already shows the current state for do, undo and redo
						// alike, so its bounds are copied as they are.
						designer.Element.GraphicalProperties.Bounds = designer.DesignerBounds;
						break;
					// Detected reshape
					case AddedPointSubHint:
					case RemovedPointSubHint:
					case ModifiedPointSubHint:
					case ChangedAllPointsSubHint:
						GoLink link = designer as GoLink;
						if (link == null && designer is GoLabeledLink)
						{
							link = ((GoLabeledLink)designer).RealLink;
						}

						if (link != null)
						{
							PathGraphicalProperties graphicalProperties = designer.Element.GraphicalProperties as PathGraphicalProperties;
							if (graphicalProperties != null)
							{
								PointF[] points = null;

								// A link whose AdjustingStyle is Calculate stores null, so the
								// model keeps no explicit points; otherwise every current point is
								// copied.
								if (link.AdjustingStyle != GoLinkAdjustingStyle.Calculate)
								{
									points = new PointF[link.PointsCount];

									for (int i = 0; i < link.PointsCount; i++)
									{
										points[i] = link.GetPoint(i);
									}
								}

								graphicalProperties.Points = points;
							}
						}
						break;
					case ChangedTextSubHint:
						LabelDesigner labelDesigner = designer as LabelDesigner;
						if (labelDesigner != null)
						{
							DiagramElementLabel label = designer.Element as DiagramElementLabel;
							if (label != null)
							{
								// The model label's text is set from the designer's TextKey.
								label.Text = labelDesigner.TextKey;
							}
						}
						break;
					// Detected link connected to port
					case PortAddedLinkSubHint:
						// The changed object is a port designer, and NewValue is the connected
						// link or its inner link. Comparing the port with the link's ToPort and
						// FromPort tells which end changed. Do and redo set that model end to the
						// port's element; undo clears it.
						GoObject connectedObject = (GoObject)args.NewValue;
						IDiagramLinkDesigner connectedLinkDesigner = connectedObject as IDiagramLinkDesigner ?? connectedObject.Parent as IDiagramLinkDesigner;
						if (connectedLinkDesigner != null)
						{
							IDiagramLink connectedLink = (IDiagramLink)connectedLinkDesigner.Element;

							if (changeType != ModelChangeType.Undo)
							{
								if (designer == connectedLinkDesigner.ToPort)
								{
									connectedLink.ToPort = (IDiagramPort)designer.Element;
								}
								else if (designer == connectedLinkDesigner.FromPort)
								{
									connectedLink.FromPort = (IDiagramPort)designer.Element;
								}
							}
							else
							{
								if (designer == connectedLinkDesigner.ToPort)
								{
									connectedLink.ToPort = null;
								}
								else if (designer == connectedLinkDesigner.FromPort)
								{
									connectedLink.FromPort = null;
								}
							}
						}
						break;
					// Detected link disconnected from port
					case PortRemovedLinkSubHint:
						// The mirror of connecting: OldValue holds the link. Do and redo clear the
						// matching model end, and undo restores the port's element.
						GoObject disconnectedObject = (GoObject)args.OldValue;
						IDiagramLinkDesigner disconnectedLinkDesigner = disconnectedObject as IDiagramLinkDesigner ?? disconnectedObject.Parent as IDiagramLinkDesigner;
						if (disconnectedLinkDesigner != null)
						{
							IDiagramLink disconnectedLink = (IDiagramLink)disconnectedLinkDesigner.Element;

							if (changeType != ModelChangeType.Undo)
							{
								if (designer == disconnectedLinkDesigner.ToPort)
								{
									disconnectedLink.ToPort = null;
								}
								else if (designer == disconnectedLinkDesigner.FromPort)
								{
									disconnectedLink.FromPort = null;
								}
							}
							else
							{
								if (designer == disconnectedLinkDesigner.ToPort)
								{
									disconnectedLink.ToPort = (IDiagramPort)designer.Element;
								}
								else if (designer == disconnectedLinkDesigner.FromPort)
								{
									disconnectedLink.FromPort = (IDiagramPort)designer.Element;
								}
							}
						}
						break;
				}
			}

			// This part assumes that node model element for node designer was already updated. 
			IDiagramNodeDesigner nodeDesigner = args.GoObject as IDiagramNodeDesigner;
			// A port designer added to a node adds its model port and copies its bounds; undo
			// removes it. Removal mirrors this, and undo puts the port back with its bounds.
			if (nodeDesigner != null)
			{
				switch (args.SubHint)
				{
					case InsertedObjectSubHint:
						IDiagramPortDesigner addedPortDesigner = args.NewValue as IDiagramPortDesigner;
						if (addedPortDesigner != null)
						{
							IDiagramNode node = (IDiagramNode) nodeDesigner.Element;
							IDiagramPort port = (IDiagramPort) addedPortDesigner.Element;

							if (changeType != ModelChangeType.Undo)
							{
								node.AddPort(port);
								UpdateModelElementBounds(addedPortDesigner);
							}
							else
							{
								node.RemovePort(port);
							}
						}
						break;
					case RemovedObjectSubHint:
						IDiagramPortDesigner removedPortDesigner = args.OldValue as IDiagramPortDesigner;
						if (removedPortDesigner != null)
						{
							IDiagramNode node = (IDiagramNode)nodeDesigner.Element;
							IDiagramPort port = (IDiagramPort)removedPortDesigner.Element;

							if (changeType == ModelChangeType.Undo)
							{
								node.AddPort(port);
								UpdateModelElementBounds(removedPortDesigner);
							}
							else
							{
								node.RemovePort(port);
							}
						}
						break;
				}
			}

			ICompositeElementCompartmentDesigner compartmentDesigner = args.GoObject as ICompositeElementCompartmentDesigner;
			// Compartment insertions go into the model compartment with the designer's Id at the
			// edit's NewInt index, then the bounds are copied and the designer is queued for
			// refresh. Undo removes the element. Removals mirror this, and undo reinserts the
			// element at OldInt.
			if (compartmentDesigner != null)
			{
				switch (args.SubHint)
				{
					// Detected element insertion
					case InsertedObjectSubHint:
						IGraphicalElementDesigner addedDesigner = args.NewValue as IGraphicalElementDesigner;
						if (addedDesigner != null)
						{
							if (changeType != ModelChangeType.Undo)
							{
								DiagramElement addedElement = addedDesigner.Element as DiagramElement;
								if (addedElement != null)
								{
									CompositeElement parentElement = (CompositeElement)compartmentDesigner.CompositeElementDesigner.Element;
									CompositeElementCompartment compartment = parentElement.GetCompartment(compartmentDesigner.Id);

									compartment.Insert(args.NewInt, addedElement);
									UpdateModelElementBounds(addedDesigner);

									designersToRefresh.Add(addedDesigner);
								}
							}
							else
							{
								DiagramElement addedElement = addedDesigner.Element as DiagramElement;
								addedElement.Remove();
							}
						}
						break;
					// Detected element removal
					case RemovedObjectSubHint:
						IGraphicalElementDesigner removedDesigner = args.OldValue as IGraphicalElementDesigner;
						if (removedDesigner != null)
						{
							DiagramElement addedElement = removedDesigner.Element as DiagramElement;
							if (addedElement != null)
							{
								if (changeType != ModelChangeType.Undo)
								{
									addedElement.Remove();
								}
								else
								{
									CompositeElement parentElement = (CompositeElement)compartmentDesigner.CompositeElementDesigner.Element;
									CompositeElementCompartment compartment = parentElement.GetCompartment(compartmentDesigner.Id);

									compartment.Insert(args.OldInt, addedElement);
								}
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Occurs when graphical element property value changed.
		/// </summary>
		/// <param name="args">The args.</param>
		protected virtual void OnGraphicalElementPropertyValueChanged(GraphicalElementPropertyValueChangedEventArgs args)
		{
			// Element changes go to the element's designer when one is found. Label changes go to
			// the owner element's designer when it is a GoGroup, and then to each direct
			// LabelDesigner child; labels nested deeper are not visited.
			DiagramElement de = args.Element as DiagramElement;
			if (de != null)
			{
				IGraphicalElementDesigner designer = GetElementDesigner(de);
				designer?.UpdateFromModel(args);
			}
			else
			{
				DiagramElementLabel label = args.Element as DiagramElementLabel;
				if (label != null)
				{
					de = label.OwnerElement;
					if (de != null)
					{
						GoGroup group = GetElementDesigner(de) as GoGroup;
						if (group != null)
						{
							foreach (GoObject obj in group)
							{
								if (obj is LabelDesigner)
								{
									((LabelDesigner) obj).UpdateFromModel(args);
								}
							}
						}
	                }
	            }
			}
		}
		#endregion

		#region Model document events

		void AttachToModelDocumentEvents()
		{
			// Each handler attached here is removed by DetachFromModelDocumentEvents, which the
			// ModelDocument setter calls before it replaces the model.
			m_ModelDocument.ElementAdded += m_ModelDocument_ElementAdded;
			m_ModelDocument.ElementRemoved += m_ModelDocument_ElementRemoved;
			m_ModelDocument.GraphicalObjectPropertyValueChanged += m_ModelDocument_GraphicalObjectPropertyValueChanged;
			m_ModelDocument.LinkConnected += m_ModelDocument_LinkConnected;
			m_ModelDocument.LinkDisconnected += m_ModelDocument_LinkDisconnected;
		}

		void DetachFromModelDocumentEvents()
		{
			m_ModelDocument.ElementAdded -= m_ModelDocument_ElementAdded;
			m_ModelDocument.ElementRemoved -= m_ModelDocument_ElementRemoved;
			m_ModelDocument.GraphicalObjectPropertyValueChanged -= m_ModelDocument_GraphicalObjectPropertyValueChanged;
			m_ModelDocument.LinkConnected -= m_ModelDocument_LinkConnected;
			m_ModelDocument.LinkDisconnected -= m_ModelDocument_LinkDisconnected;
		}

		private void m_ModelDocument_GraphicalObjectPropertyValueChanged(object sender, GraphicalElementPropertyValueChangedEventArgs e)
		{
			// Skipped while a UI replay is running. UI handling is paused so the designer updates
			// are not replayed back into the model. They still form one transaction, with a
			// compound edit created when none is open, so they stay undoable.
			if (IsModelDocumentEventHandlingActive)
			{
				PauseUIDocumentEventHandling();
				StartTransaction();

				if(UndoManager.CurrentEdit == null)
				{
					UndoManager.CurrentEdit = new GoUndoManagerCompoundEdit();
				}

				OnGraphicalElementPropertyValueChanged(e);
			    FinishTransaction("Change model document property");
				ResumeUIDocumentEventHandling();
			}
		}

		private void m_ModelDocument_LinkDisconnected(object sender, LinkConnectionEventArgs e)
		{
			
		}

		private void m_ModelDocument_LinkConnected(object sender, LinkConnectionEventArgs e)
		{
			
		}

		private void m_ModelDocument_ElementRemoved(object sender, ChildElementEventArgs e)
		{
			
		}

		private void m_ModelDocument_ElementAdded(object sender, ChildElementEventArgs e)
		{
			
		}
		#endregion

		/// <summary>
		/// Updates the model element position based on the UI designer position.
		/// </summary>
		/// <param name="designer">The designer.</param>
		protected virtual void UpdateModelElementBounds(IGraphicalElementDesigner designer)
		{
			// Walks the designer object and every object nested in its groups, breadth-first.
			// Strokes and labeled links copy all their current points into
			// PathGraphicalProperties, regardless of adjusting style, and are skipped when the
			// properties are of another type. Every other designer copies its bounds. Example: a
			// node with two port designers updates the node, then each port.
			GoObject obj = designer.DesignerObject;

			Queue<GoObject> queue = new Queue<GoObject>();
			queue.Enqueue(obj);

			while (queue.Count > 0)
			{
				obj = queue.Dequeue();

				if (obj is IGraphicalElementDesigner)
				{
					designer = (IGraphicalElementDesigner) obj;

					if (designer is GoStroke || designer is GoLabeledLink)
					{
						PathGraphicalProperties graphicalProperties = designer.Element.GraphicalProperties as PathGraphicalProperties;
						if (graphicalProperties != null)
						{
							GoStroke link;
							if (designer is GoStroke)
							{
								link = (GoStroke)designer;
							}
							else
							{
								link = ((GoLabeledLink)designer).RealLink;
							}

							PointF[] points = new PointF[link.PointsCount];

							for (int i = 0; i < link.PointsCount; i++)
							{
								points[i] = link.GetPoint(i);
							}

							graphicalProperties.Points = points;
						}
					}
					else
					{
						designer.Element.GraphicalProperties.Bounds = designer.DesignerBounds;
					}
				}

				// Groups that are not designers are still walked, so designers nested inside them
				// are reached.
				if (obj is GoGroup)
				{
					foreach (GoObject child in (GoGroup)obj)
					{
						queue.Enqueue(child);
					}
				}
			}
		}
	}
}
