/*
 * Stores a graphical element's layout and style as named entries in a definable property set and
 * offers typed views over them. Location, Size, Bounds and Center are all computed from the four
 * float entries, with no separate state. The colour, fill and border members each map to one
 * entry. Every change passes through OnPropertyValueChanged, which reaches the document only
 * through OwnerElement. OwnerElement is NonSerialized, so it is null after loading until it is
 * assigned again, and until then changes are not reported.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// Where a graphical element is drawn: Location and Size (kept as the properties X, Y, Width and
	/// Height), the Bounds and Center they make, and Visible. A change is told to the document of
	/// the owning element.
	/// </summary>
	[Serializable]
	public class GraphicalProperties : PropertiesObjectEx
	{
		public const string PROP_X = "X";
		public const string PROP_Y = "Y";
		public const string PROP_WIDTH = "Width";
		public const string PROP_HEIGHT = "Height";
		public const string PROP_VISIBLE = "Visible";
		public const string PROP_BACK_COLOR = "BackColor";
		public const string PROP_BACK_COLOR2 = "BackColor2";
		public const string PROP_FILL_STYLE = "FillStyle";
		public const string PROP_BORDER_COLOR = "BorderColor";
		public const string PROP_BORDER_STYLE = "BorderStyle";
		public const string PROP_BORDER_WIDTH = "BorderWidth";
		// Where a collapsible element was and how big it was before its last collapse (074).
		public const string SAVED_LOCATION = "SavedLocation";
		public const string SAVED_SIZE = "SavedSize";

		[NonSerialized]
		private GraphicalElement m_OwnerElement;

		/// <summary>
		/// The default definition set defines every PROP_ name this class reads, with its type and
		/// default value.
		/// </summary>
		public GraphicalProperties()
			: base(new GraphicalPropertiesDefinitionCollection())
		{
		}

		public GraphicalProperties(PropDefinitionCollection propDefinitionCollection)
			: base(propDefinitionCollection)
		{
		}

		public GraphicalProperties(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public GraphicalElement OwnerElement
		{
			get { return m_OwnerElement; }
			set { m_OwnerElement = value; }
		}

		public PointF Location
		{
			// Built fresh on each read from X and Y, so changing the returned PointF does not move
			// the element.
			get { return new PointF(GetPropertyValue<float>(PROP_X), GetPropertyValue<float>(PROP_Y)); }
			set
			{
				// X and Y are written as two separate property sets, so one move can raise two
				// change notifications. The first of them already has the new X but still the old
				// Y.
				SetPropertyValue(PROP_X, value.X);
				SetPropertyValue(PROP_Y, value.Y);
			}
		}

		public SizeF Size
		{
			get { return new SizeF(GetPropertyValue<float>(PROP_WIDTH), GetPropertyValue<float>(PROP_HEIGHT)); }
			set
			{
				// As with Location, Width and Height are written one after the other, each raising
				// its own notification.
				SetPropertyValue(PROP_WIDTH, value.Width);
				SetPropertyValue(PROP_HEIGHT, value.Height);
			}
		}

		public RectangleF Bounds
		{
			get { return new RectangleF(Location, Size); }
			set
			{
				// Location is written before Size, so a full change arrives as up to four
				// notifications in the order X, Y, Width, Height.
				Location = value.Location;
				Size = value.Size;
			}
		}

		public PointF Center
		{
			get
			{
				RectangleF bounds = Bounds;
				// Example: Location (10, 20) and Size (40, 30) give Center (10 + 20, 20 + 15) =
				// (30, 35).
				return new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
			}
			set
			{
				SizeF size = Size;
				// Keeps the size and moves the element so the given point becomes its centre.
				// Setting Center (30, 35) with Size (40, 30) sets Location (10, 20). An odd size
				// gives a location with a half, such as 10.5.
				Location = new PointF(value.X - size.Width / 2, value.Y - size.Height / 2);
			}
		}

		public bool Visible
		{
			get { return GetPropertyValue<bool>(PROP_VISIBLE); }
			set { SetPropertyValue(PROP_VISIBLE, value); }
		}

		public System.Drawing.Color BackColor
		{
			get { return GetPropertyValue<System.Drawing.Color>(PROP_BACK_COLOR); }
			set { SetPropertyValue(PROP_BACK_COLOR, value); }
		}

		public System.Drawing.Color BackColor2
		{
			get { return GetPropertyValue<System.Drawing.Color>(PROP_BACK_COLOR2); }
			set { SetPropertyValue(PROP_BACK_COLOR2, value); }
		}

		public FillStyle FillStyle
		{
			get { return GetPropertyValue<FillStyle>(PROP_FILL_STYLE); }
			set { SetPropertyValue(PROP_FILL_STYLE, value); }
		}

		public System.Drawing.Color BorderColor
		{
			get { return GetPropertyValue<System.Drawing.Color>(PROP_BORDER_COLOR); }
			set { SetPropertyValue(PROP_BORDER_COLOR, value); }
		}

		public System.Drawing.Drawing2D.DashStyle BorderStyle
		{
			get { return GetPropertyValue<System.Drawing.Drawing2D.DashStyle>(PROP_BORDER_STYLE); }
			set { SetPropertyValue(PROP_BORDER_STYLE, value); }
		}

		public float BorderWidth
		{
			get { return GetPropertyValue<float>(PROP_BORDER_WIDTH); }
			set { SetPropertyValue(PROP_BORDER_WIDTH, value); }
		}

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			// The base handler runs first, and the document hears of the change only after that.
			base.OnPropertyValueChanged(args);

			// With no OwnerElement, or an owner that has no document, the change stays local and
			// nothing is reported.
			DiagramDocument document = m_OwnerElement != null ? m_OwnerElement.Document : null;
			if (document != null)
				document.FireGraphicalObjectPropertyValueChanged(m_OwnerElement, this, args.Name, args.OldValue, args.Value);
		}
	}
}
