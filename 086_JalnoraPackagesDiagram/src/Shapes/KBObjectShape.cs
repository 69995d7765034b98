using System;
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts.Diagram;
using Nevron.Diagram;
using Nevron.GraphicsCore;

namespace Jalnora.Packages.Diagram.Shapes
{
	/// <summary>
	/// The box of a KB object on the diagram: a header with the object's name (and its description as tool tip) and
	/// an expand button, over a detail area of indented lines (a table's or transaction's attributes) or of one text
	/// (a module's description), shown while the shape is expanded. The object is kept by reference and read from
	/// the model when first needed.
	/// </summary>
	[Serializable]
	public abstract class KBObjectShape : DiagramShape
	{
		private const float DEFAULT_WIDTH = 150;
		private const float PADDING = 3;
		private const float INDENT = 12;

		private KBModel model;
		private KBObjectReference objectId;
		private KBObject kbObject;

		private HeaderShape header;
		private CollapsedHeaderFrameShape collapsedFrame;
		private ExpandedHeaderFrameShape expandedFrame;
		private DetailFrameShape detailFrame;
		private readonly List<KeyValuePair<int, NTextShape>> detailLines = new List<KeyValuePair<int, NTextShape>>();
		private NTextShape detailText;

		protected KBObjectShape()
			: this(new NPointF(0, 0), DEFAULT_WIDTH)
		{
		}

		private KBObjectShape(NPointF location, float width)
		{
			collapsedFrame = new CollapsedHeaderFrameShape();
			expandedFrame = new ExpandedHeaderFrameShape();
			detailFrame = new DetailFrameShape();
			NStyle.SetFillStyle(detailFrame, new NColorFillStyle(Color.White));
			Shapes.AddChild(collapsedFrame);
			Shapes.AddChild(expandedFrame);
			Shapes.AddChild(detailFrame);

			header = new HeaderShape(new NRectangleF(location.X, location.Y, width, 1));
			Shapes.AddChild(header);
			header.ExpandedChanged += Header_ExpandedChanged;
			ArrangeParts();
		}

		protected KBObjectShape(KBObjectNode objNode, KBModel model)
			: this(new NPointF(objNode.Bounds.X, objNode.Bounds.Y), objNode.Bounds.Width > 0 ? objNode.Bounds.Width : DEFAULT_WIDTH)
		{
			UniqueId = objNode.Id;
			this.model = model;
			objectId = objNode.KBObjectReference;
			UpdateShapeFromKBObjectInfo();
			Expanded = objNode.Expanded;
		}

		protected KBObjectShape(KBObject obj)
			: this()
		{
			Object = obj;
		}

		protected KBObjectShape(KBModel model, EntityKey entity)
			: this()
		{
			this.model = model;
			objectId = new KBObjectReference(entity);
			UpdateShapeFromKBObjectInfo();
		}

		#region Object

		public KBModel Model
		{
			get { return model; }
		}

		public KBObjectReference ObjectId
		{
			get { return objectId; }
		}

		public KBObject Object
		{
			get
			{
				if (kbObject == null && objectId != null && model != null)
					kbObject = model.Objects.Get(objectId.EntityKey);
				return kbObject;
			}
			set
			{
				kbObject = value;
				objectId = value == null ? null : new KBObjectReference(value);
				model = value == null ? model : value.Model;
				UpdateShapeFromKBObjectInfo();
			}
		}

		public override object GetTrackedObject()
		{
			return Object;
		}

		/// <summary>
		/// Shows the object's name and description in the header; the subclasses fill the detail.
		/// </summary>
		public virtual void UpdateShapeFromKBObjectInfo()
		{
			KBObject obj = Object;
			header.Text = obj != null ? obj.Name : string.Empty;
			header.Description = obj != null && obj.Description != null ? obj.Description : string.Empty;
		}

		public override string Text
		{
			get { return header.Text; }
			set { header.Text = value; }
		}

		#endregion

		#region Expanded

		public bool Expanded
		{
			get { return header.Expanded; }
			set { header.Expanded = value; }
		}

		void Header_ExpandedChanged(object sender, ExpandedChangedEventArgs e)
		{
			ArrangeParts();
		}

		/// <summary>
		/// A cloned header still calls the shape it was cloned from: it is pointed at this one.
		/// </summary>
		public override void CheckSubscriptions()
		{
			if (header.GetExpandedEventTarget() != this)
				header.ExpandedChanged += Header_ExpandedChanged;
		}

		#endregion

		#region Detail

		protected void RemoveDetail()
		{
			foreach (KeyValuePair<int, NTextShape> line in detailLines)
				Shapes.RemoveChild(line.Value);
			detailLines.Clear();
			if (detailText != null)
			{
				Shapes.RemoveChild(detailText);
				detailText = null;
			}
			ArrangeParts();
		}

		/// <summary>
		/// Adds a line of the detail, indented by its level. The stand-in's text shapes draw no image, so the
		/// line's icon is not shown.
		/// </summary>
		protected void AddDetailLine(int indent, string text, Bitmap image)
		{
			NTextShape line = new NTextShape(text, Location, new NSizeF(1, DetailLineHeight));
			ShapeUtils.DisableInPlaceEdit(line);
			Shapes.AddChild(line);
			detailLines.Add(new KeyValuePair<int, NTextShape>(indent, line));
			ArrangeParts();
		}

		/// <summary>
		/// Shows one text as the detail. textChanged takes the text when it is edited in place, which the view
		/// does not offer, so it is not called.
		/// </summary>
		protected void SetDetailText(string text, Action<string> textChanged)
		{
			if (detailText == null)
			{
				detailText = new NTextShape(string.Empty, Location, new NSizeF(1, DetailLineHeight));
				Shapes.AddChild(detailText);
			}
			detailText.Text = text ?? string.Empty;
			UpdateDetailTextBounds();
		}

		protected void UpdateDetailTextBounds()
		{
			ArrangeParts();
		}

		static float DetailLineHeight
		{
			get { return FontMetrics.MeasureString(SystemFonts.DefaultFont, "Wg").Height + 2; }
		}

		/// <summary>
		/// Places the frames, the header and the detail from the shape's top left corner down, and shows the
		/// detail only while expanded.
		/// </summary>
		private void ArrangeParts()
		{
			NRectangleF headerBounds = header.Bounds;
			float x = headerBounds.X, y = headerBounds.Y, width = headerBounds.Width;
			float detailTop = headerBounds.Bottom;
			bool expanded = Expanded;

			collapsedFrame.Bounds = headerBounds;
			expandedFrame.Bounds = headerBounds;
			collapsedFrame.Visible = !expanded;
			expandedFrame.Visible = expanded;

			float detailHeight = 0;
			foreach (KeyValuePair<int, NTextShape> line in detailLines)
			{
				float indent = PADDING + (line.Key - 1) * INDENT;
				line.Value.Bounds = new NRectangleF(x + indent, detailTop + PADDING + detailHeight, Math.Max(1, width - indent - PADDING), DetailLineHeight);
				line.Value.Visible = expanded;
				detailHeight += DetailLineHeight;
			}
			if (detailText != null)
			{
				float textHeight = detailText.Text.Length == 0 ? 0 : FontMetrics.MeasureString(SystemFonts.DefaultFont, detailText.Text).Height * (float)Math.Ceiling(FontMetrics.MeasureString(SystemFonts.DefaultFont, detailText.Text).Width / Math.Max(1, width - 2 * PADDING)) + 2;
				detailText.Bounds = new NRectangleF(x + PADDING, detailTop + PADDING + detailHeight, Math.Max(1, width - 2 * PADDING), Math.Max(1, textHeight));
				detailText.Visible = expanded && textHeight > 0;
				detailHeight += textHeight;
			}
			header.ShowExpandButton = detailHeight > 0;
			detailFrame.Bounds = new NRectangleF(x, detailTop, width, detailHeight + 2 * PADDING);
			detailFrame.Visible = expanded && detailHeight > 0;
			UpdateModelBounds();
		}

		#endregion
	}
}
