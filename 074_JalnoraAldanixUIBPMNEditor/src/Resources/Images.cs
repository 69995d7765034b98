// The editor's images: the BPMN symbols of the diagram's elements and of the toolbox, drawn once on first use
// (events as circles, gateways as diamonds, tasks and subprocesses as rounded boxes, each with its marker).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Jalnora.Aldanix.UI.BPMNEditor.Resources
{
	/// <summary>
	/// Each property hands back one cached instance per name, so all callers share the same Bitmap
	/// or Icon object; disposing one would leave a disposed object in the cache for every later
	/// caller.
	/// </summary>
	public static class Images
	{
		/// <summary>
		/// Holds both bitmaps and icons, keyed by name alone. A name must belong to only one kind,
		/// since an object cached under a name and read back through the other getter fails its
		/// cast; the shown names keep the kinds apart, as EndEventCancel and EndEventCancelIcon do.
		/// </summary>
		private static readonly Dictionary<string, object> s_Cache = new Dictionary<string, object>();
		public static Bitmap Compensation2 { get { return GetBitmap("Compensation2", 32); } }
		public static Bitmap EndEventCancel { get { return GetBitmap("EndEventCancel", 32); } }
		public static Bitmap EndEventCompensate { get { return GetBitmap("EndEventCompensate", 32); } }
		public static Bitmap EndEventError { get { return GetBitmap("EndEventError", 32); } }
		public static Bitmap EndEventMessage { get { return GetBitmap("EndEventMessage", 32); } }
		public static Bitmap EndEventNone { get { return GetBitmap("EndEventNone", 32); } }
		public static Bitmap EndEventSignal { get { return GetBitmap("EndEventSignal", 32); } }
		public static Bitmap EndEventTerminate { get { return GetBitmap("EndEventTerminate", 32); } }
		public static Bitmap GatewayEvent { get { return GetBitmap("GatewayEvent", 32); } }
		public static Bitmap GatewayExclusive { get { return GetBitmap("GatewayExclusive", 32); } }
		public static Bitmap GatewayInclusive { get { return GetBitmap("GatewayInclusive", 32); } }
		public static Bitmap GatewayParallel { get { return GetBitmap("GatewayParallel", 32); } }
		public static Bitmap InterEventCancel { get { return GetBitmap("InterEventCancel", 32); } }
		public static Bitmap InterEventCancelThrow { get { return GetBitmap("InterEventCancelThrow", 32); } }
		public static Bitmap InterEventCompensate { get { return GetBitmap("InterEventCompensate", 32); } }
		public static Bitmap InterEventCompensateThrow { get { return GetBitmap("InterEventCompensateThrow", 32); } }
		public static Bitmap InterEventConditional { get { return GetBitmap("InterEventConditional", 32); } }
		public static Bitmap InterEventError { get { return GetBitmap("InterEventError", 32); } }
		public static Bitmap InterEventErrorThrow { get { return GetBitmap("InterEventErrorThrow", 32); } }
		public static Bitmap InterEventLink { get { return GetBitmap("InterEventLink", 32); } }
		public static Bitmap InterEventLinkThrow { get { return GetBitmap("InterEventLinkThrow", 32); } }
		public static Bitmap InterEventNone { get { return GetBitmap("InterEventNone", 32); } }
		public static Bitmap InterEventSignal { get { return GetBitmap("InterEventSignal", 32); } }
		public static Bitmap InterEventSignalThrow { get { return GetBitmap("InterEventSignalThrow", 32); } }
		public static Bitmap InterEventTimer { get { return GetBitmap("InterEventTimer", 32); } }
		public static Bitmap Loop { get { return GetBitmap("Loop", 32); } }
		public static Bitmap MultipleInstance { get { return GetBitmap("MultipleInstance", 32); } }
		public static Bitmap StartEventMessage { get { return GetBitmap("StartEventMessage", 32); } }
		public static Bitmap StartEventNone { get { return GetBitmap("StartEventNone", 32); } }
		public static Bitmap StartEventSignal { get { return GetBitmap("StartEventSignal", 32); } }
		public static Bitmap StartEventTimer { get { return GetBitmap("StartEventTimer", 32); } }
		public static Bitmap SubProcessMinus { get { return GetBitmap("SubProcessMinus", 32); } }
		public static Bitmap SubProcessPlus { get { return GetBitmap("SubProcessPlus", 32); } }
		public static Bitmap SubProcessReusable { get { return GetBitmap("SubProcessReusable", 32); } }
		public static Bitmap TaskScript { get { return GetBitmap("TaskScript", 32); } }
		public static Bitmap TaskUser { get { return GetBitmap("TaskUser", 32); } }
		public static Bitmap Attribute { get { return GetBitmap("Attribute", 32); } }
		public static Bitmap Method { get { return GetBitmap("Method", 32); } }
		public static Bitmap Property { get { return GetBitmap("Property", 32); } }
		public static Icon ArtifactGroupIco { get { return GetIcon("ArtifactGroupIco"); } }
		public static Icon ArtifactLabelIco { get { return GetIcon("ArtifactLabelIco"); } }
		public static Icon EndEventCancelIcon { get { return GetIcon("EndEventCancelIcon"); } }
		public static Icon EndEventCompensateIcon { get { return GetIcon("EndEventCompensateIcon"); } }
		public static Icon EndEventErrorIcon { get { return GetIcon("EndEventErrorIcon"); } }
		public static Icon EndEventMessageIcon { get { return GetIcon("EndEventMessageIcon"); } }
		public static Icon EndEventNoneIcon { get { return GetIcon("EndEventNoneIcon"); } }
		public static Icon EndEventSignalIcon { get { return GetIcon("EndEventSignalIcon"); } }
		public static Icon EndEventTerminateIcon { get { return GetIcon("EndEventTerminateIcon"); } }
		public static Icon GatewayEventIcon { get { return GetIcon("GatewayEventIcon"); } }
		public static Icon GatewayExclusiveIcon { get { return GetIcon("GatewayExclusiveIcon"); } }
		public static Icon GatewayInclusiveIcon { get { return GetIcon("GatewayInclusiveIcon"); } }
		public static Icon GatewayParallelIcon { get { return GetIcon("GatewayParallelIcon"); } }
		public static Icon InterEventCancelIcon { get { return GetIcon("InterEventCancelIcon"); } }
		public static Icon InterEventCompensateIcon { get { return GetIcon("InterEventCompensateIcon"); } }
		public static Icon InterEventConditionalIcon { get { return GetIcon("InterEventConditionalIcon"); } }
		public static Icon InterEventErrorIcon { get { return GetIcon("InterEventErrorIcon"); } }
		public static Icon InterEventLinkIcon { get { return GetIcon("InterEventLinkIcon"); } }
		public static Icon InterEventNoneIcon { get { return GetIcon("InterEventNoneIcon"); } }
		public static Icon InterEventSignalIcon { get { return GetIcon("InterEventSignalIcon"); } }
		public static Icon InterEventTimerIcon { get { return GetIcon("InterEventTimerIcon"); } }
		public static Icon StartEventMessageIcon { get { return GetIcon("StartEventMessageIcon"); } }
		public static Icon StartEventNoneIcon { get { return GetIcon("StartEventNoneIcon"); } }
		public static Icon StartEventSignalIcon { get { return GetIcon("StartEventSignalIcon"); } }
		public static Icon SubProcessEmbeddedIcon { get { return GetIcon("SubProcessEmbeddedIcon"); } }
		public static Icon SubProcessReusableIcon { get { return GetIcon("SubProcessReusableIcon"); } }
		public static Icon SwimlaneVPoolIco { get { return GetIcon("SwimlaneVPoolIco"); } }
		public static Icon TaskNone { get { return GetIcon("TaskNone"); } }
		public static Icon TaskScriptIcon { get { return GetIcon("TaskScriptIcon"); } }
		public static Icon TaskUserIcon { get { return GetIcon("TaskUserIcon"); } }

		/// <summary>
		/// Draws the named image once and caches it. The size only counts on that first call,
		/// because the key is the name without the size.
		/// </summary>
		private static Bitmap GetBitmap(string name, int size)
		{
			// The lock makes lookup and draw one step, so two threads asking for a new name at the
			// same time draw it once and get the same object.
			lock (s_Cache)
			{
				object image;
				if (!s_Cache.TryGetValue(name, out image))
					s_Cache[name] = image = Draw(name, size);
				return (Bitmap)image;
			}
		}

		private static Icon GetIcon(string name)
		{
			lock (s_Cache)
			{
				object icon;
				// Icons are drawn at 16 pixels and made from the handle GetHicon returns for that
				// bitmap.
				if (!s_Cache.TryGetValue(name, out icon))
					s_Cache[name] = icon = Icon.FromHandle(Draw(name, 16).GetHicon());
				return (Icon)icon;
			}
		}

		/// <summary>
		/// Picks the outline from the name's prefix (event, gateway, task-like shape, or none) and
		/// then lets DrawMarker add the inner symbol. Names that match no marker branch, such as
		/// those ending in None, get the outline alone; names with no known prefix, such as Loop or
		/// Attribute, get the marker alone in the square area.
		/// </summary>
		private static Bitmap Draw(string name, int size)
		{
			Bitmap bmp = new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// s is the last pixel index and w the stroke unit every measure scales by: at 32
				// pixels s is 31 and w is 2, at 16 pixels s is 15 and w is 1.
				float s = size - 1, w = size / 16f;
				// The square drawing area, inset by w on each side: (2, 2, 27, 27) at 32 pixels.
				RectangleF box = new RectangleF(w, w, s - 2 * w, s - 2 * w);
				// Throw events and every end event get a solid marker rather than an outlined one.
				bool filled = name.Contains("Throw") || name.StartsWith("EndEvent");
				using (Pen pen = new Pen(Color.Black, w))
				using (Brush fill = new SolidBrush(Color.White))
				{
					if (name.StartsWith("StartEvent") || name.StartsWith("InterEvent") || name.StartsWith("EndEvent"))
					{
						// The ring's colour tells start (green), end (dark red) and intermediate
						// events apart, and the end event's ring is three strokes thick.
						Color border = name.StartsWith("StartEvent") ? Color.Green : name.StartsWith("EndEvent") ? Color.DarkRed : Color.DarkGoldenrod;
						using (Pen eventPen = new Pen(border, name.StartsWith("EndEvent") ? 3 * w : w))
						{
							g.FillEllipse(fill, box);
							g.DrawEllipse(eventPen, box);
							// Intermediate events get a second ring 2w inside the first.
							if (name.StartsWith("InterEvent"))
								g.DrawEllipse(eventPen, RectangleF.Inflate(box, -2 * w, -2 * w));
						}
						// The marker sits 4w inside the ring: (10, 10, 11, 11) at 32 pixels.
						DrawMarker(g, name, RectangleF.Inflate(box, -4 * w, -4 * w), filled, w);
					}
					else if (name.StartsWith("Gateway"))
					{
						// The diamond's corners are the midpoints of the edges of the inset area:
						// (15.5, 2), (29, 15.5), (15.5, 29) and (2, 15.5) at 32 pixels.
						PointF[] diamond = { new PointF(s / 2, w), new PointF(s - w, s / 2), new PointF(s / 2, s - w), new PointF(w, s / 2) };
						g.FillPolygon(fill, diamond);
						g.DrawPolygon(pen, diamond);
						// A gateway's marker is never filled and sits 5w inside, (12, 12, 7, 7) at
						// 32 pixels, which keeps it well within the diamond, whose sides cut off
						// the square's corners.
						DrawMarker(g, name, RectangleF.Inflate(box, -5 * w, -5 * w), false, w);
					}
					else if (name.StartsWith("Task") || name.StartsWith("SubProcess") || name.StartsWith("Swimlane") || name.StartsWith("Artifact"))
					{
						// Task-like shapes use a landscape body inset 3w from top and bottom: (2,
						// 6, 27, 19) at 32 pixels.
						RectangleF body = new RectangleF(w, 3 * w, s - 2 * w, s - 6 * w);
						// Groups are a dashed box, labels an open bracket 4w deep, and swimlanes a
						// box with a header strip 4w wide; none of these gets a marker.
						if (name.StartsWith("ArtifactGroup"))
							using (Pen dashed = new Pen(Color.Black, w) { DashStyle = DashStyle.Dash }) g.DrawRectangle(dashed, body.X, body.Y, body.Width, body.Height);
						else if (name.StartsWith("ArtifactLabel"))
							g.DrawLines(pen, new[] { new PointF(body.X + 4 * w, body.Y), new PointF(body.X, body.Y), new PointF(body.X, body.Bottom), new PointF(body.X + 4 * w, body.Bottom) });
						else if (name.StartsWith("Swimlane"))
						{
							g.DrawRectangle(pen, body.X, body.Y, body.Width, body.Height);
							g.DrawLine(pen, body.X + 4 * w, body.Y, body.X + 4 * w, body.Bottom);
						}
						else if (name == "SubProcessPlus" || name == "SubProcessMinus")
						{
							// The expand and collapse buttons use the square area, not the body: a
							// minus across the middle, and for the plus a vertical bar as well.
							g.FillRectangle(fill, box);
							g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
							g.DrawLine(pen, box.X + 3 * w, s / 2, box.Right - 3 * w, s / 2);
							if (name == "SubProcessPlus")
								g.DrawLine(pen, s / 2, box.Y + 3 * w, s / 2, box.Bottom - 3 * w);
						}
						else
						{
							// Corner radius 3w, which is 6 pixels at 32; its 12-pixel diameter
							// fits within the 19-pixel body height.
							using (GraphicsPath path = RoundedRectangle(body, 3 * w))
							{
								g.FillPath(fill, path);
								g.DrawPath(pen, path);
							}
							// The marker area is inset 4w sideways but only 2w vertically, (10, 8,
							// 11, 15) at 32 pixels, as the body is wider than it is tall.
							DrawMarker(g, name, RectangleF.Inflate(body, -4 * w, -2 * w), false, w);
						}
					}
					else
						DrawMarker(g, name, box, false, w);
				}
			}
			return bmp;
		}

		/// <summary>The symbol inside a shape: the trigger of an event, the kind of a gateway, task or subprocess.</summary>
		private static void DrawMarker(Graphics g, string name, RectangleF r, bool filled, float w)
		{
			// Branches are tried in order and the first match wins, so a name holding several keys
			// takes the earlier one: InterEventCancelThrow draws the cancel cross and
			// Compensation2 the compensation marker. The filled flag only affects the branches
			// that pass it on; Terminate is always solid and the Loop arrowhead always filled.
			using (Pen pen = new Pen(Color.Black, w))
			using (Brush brush = new SolidBrush(Color.Black))
			{
				// c is the centre of the marker area, the point most symbols are built around.
				PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
				if (name.Contains("Message"))
				{
					// The envelope takes the middle three fifths of the height. Its flap runs from
					// the top-left corner down to the centre and up to the top-right, and is drawn
					// in white over a filled envelope so it shows against the black.
					RectangleF env = new RectangleF(r.X, r.Y + r.Height / 5, r.Width, r.Height * 3 / 5);
					if (filled) g.FillRectangle(brush, env); else g.DrawRectangle(pen, env.X, env.Y, env.Width, env.Height);
					g.DrawLines(filled ? Pens.White : pen, new[] { env.Location, new PointF(c.X, c.Y), new PointF(env.Right, env.Y) });
				}
				else if (name.Contains("Timer"))
				{
					// A clock face whose hands run from near the top down to the centre and on to
					// near the right edge.
					g.DrawEllipse(pen, r);
					g.DrawLines(pen, new[] { new PointF(c.X, r.Y + w * 2), c, new PointF(r.Right - w * 2, c.Y) });
				}
				else if (name.Contains("Signal"))
					Shape(g, pen, brush, filled, new[] { new PointF(c.X, r.Y), new PointF(r.Right, r.Bottom), new PointF(r.X, r.Bottom) });
				else if (name.Contains("Error"))
					Shape(g, pen, brush, filled, new[] { new PointF(r.X, r.Bottom), new PointF(r.X + r.Width / 3, r.Y), new PointF(r.X + r.Width * 2 / 3, c.Y), new PointF(r.Right, r.Y), new PointF(r.Right - r.Width / 3, r.Bottom), new PointF(r.X + r.Width / 3, c.Y) });
				else if (name.Contains("Cancel") || name == "GatewayExclusive" || name == "GatewayExclusiveIcon")
				{
					// The cancel cross and the exclusive gateway's mark are the same
					// corner-to-corner X. The gateway is matched by its exact names because
					// "Exclusive" has no branch of its own.
					g.DrawLine(pen, r.X, r.Y, r.Right, r.Bottom);
					g.DrawLine(pen, r.Right, r.Y, r.X, r.Bottom);
				}
				else if (name.Contains("Compensat"))
				{
					// Two left-pointing triangles side by side, the second starting at the centre.
					Shape(g, pen, brush, filled, new[] { new PointF(r.X, c.Y), new PointF(c.X, r.Y), new PointF(c.X, r.Bottom) });
					Shape(g, pen, brush, filled, new[] { new PointF(c.X, c.Y), new PointF(r.Right, r.Y), new PointF(r.Right, r.Bottom) });
				}
				else if (name.Contains("Link"))
					Shape(g, pen, brush, filled, new[] { new PointF(r.X, c.Y - r.Height / 5), new PointF(c.X, c.Y - r.Height / 5), new PointF(c.X, r.Y), new PointF(r.Right, c.Y), new PointF(c.X, r.Bottom), new PointF(c.X, c.Y + r.Height / 5), new PointF(r.X, c.Y + r.Height / 5) });
				else if (name.Contains("Conditional"))
				{
					// A bordered box with lines at a quarter, a half and three quarters of its
					// height.
					g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
					for (int i = 1; i <= 3; i++)
						g.DrawLine(pen, r.X + w * 2, r.Y + r.Height * i / 4, r.Right - w * 2, r.Y + r.Height * i / 4);
				}
				else if (name.Contains("Terminate"))
					g.FillEllipse(brush, r);
				else if (name.Contains("Inclusive"))
					g.DrawEllipse(pen, r);
				else if (name.Contains("Parallel"))
				{
					// A plus through the centre.
					g.DrawLine(pen, c.X, r.Y, c.X, r.Bottom);
					g.DrawLine(pen, r.X, c.Y, r.Right, c.Y);
				}
				else if (name.StartsWith("GatewayEvent"))
				{
					// Matched by prefix, as no earlier key is in either gateway event name: two
					// circles 2w apart.
					g.DrawEllipse(pen, r);
					g.DrawEllipse(pen, RectangleF.Inflate(r, -w * 2, -w * 2));
				}
				else if (name.Contains("Script"))
					for (int i = 1; i <= 3; i++)
						g.DrawLine(pen, r.X + r.Width / 4, r.Y + r.Height * i / 4, r.Right - r.Width / 4, r.Y + r.Height * i / 4);
				else if (name.Contains("User") || name == "Attribute" || name == "Property" || name == "Method")
				{
					// A head two fifths of the height across, centred on c.X at the top, over the
					// upper half of an ellipse as shoulders; Attribute, Property and Method reuse
					// this figure.
					g.DrawEllipse(pen, c.X - r.Height / 5, r.Y, r.Height * 2 / 5, r.Height * 2 / 5);
					g.DrawArc(pen, c.X - r.Height / 3, r.Y + r.Height / 2, r.Height * 2 / 3, r.Height, 180, 180);
				}
				else if (name == "Loop")
				{
					// The arc starts at 120 degrees and sweeps 300, leaving a 60-degree gap at the
					// bottom (angles run clockwise from the right, with y pointing down). The
					// filled arrowhead sits at the lower left and reaches 2w past the left edge.
					g.DrawArc(pen, r, 120, 300);
					Shape(g, pen, brush, true, new[] { new PointF(r.X, c.Y + r.Height / 4), new PointF(r.X + r.Width / 4, c.Y + r.Height / 2), new PointF(r.X - w * 2, c.Y + r.Height / 2) });
				}
				else if (name == "MultipleInstance")
					for (int i = 0; i < 3; i++)
						g.FillRectangle(brush, r.X + r.Width * i / 3 + w, r.Y, w * 2, r.Height);
				else if (name.StartsWith("SubProcess"))
				{
					// A square half the height on each side, centred at the bottom. It always gets
					// the minus, and only names holding Embedded get the vertical bar too, so
					// SubProcessReusable shows a minus box.
					RectangleF plus = new RectangleF(c.X - r.Height / 4, r.Bottom - r.Height / 2, r.Height / 2, r.Height / 2);
					g.DrawRectangle(pen, plus.X, plus.Y, plus.Width, plus.Height);
					g.DrawLine(pen, plus.X + w, plus.Y + plus.Height / 2, plus.Right - w, plus.Y + plus.Height / 2);
					if (name.Contains("Embedded"))
						g.DrawLine(pen, plus.X + plus.Width / 2, plus.Y + w, plus.X + plus.Width / 2, plus.Bottom - w);
				}
			}
		}

		/// <summary>
		/// Fills the polygon with the brush when filled is set, and otherwise outlines it with the
		/// pen.
		/// </summary>
		private static void Shape(Graphics g, Pen pen, Brush brush, bool filled, PointF[] points)
		{
			if (filled)
				g.FillPolygon(brush, points);
			else
				g.DrawPolygon(pen, points);
		}

		/// <summary>
		/// Builds a closed path from four quarter-circle arcs, clockwise from the top-left corner;
		/// the path joins consecutive arcs with straight edges. The arcs do not overlap only while
		/// the radius is at most half the shorter side.
		/// </summary>
		private static GraphicsPath RoundedRectangle(RectangleF r, float radius)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddArc(r.X, r.Y, radius * 2, radius * 2, 180, 90);
			path.AddArc(r.Right - radius * 2, r.Y, radius * 2, radius * 2, 270, 90);
			path.AddArc(r.Right - radius * 2, r.Bottom - radius * 2, radius * 2, radius * 2, 0, 90);
			path.AddArc(r.X, r.Bottom - radius * 2, radius * 2, radius * 2, 90, 90);
			path.CloseFigure();
			return path;
		}
	}
}
