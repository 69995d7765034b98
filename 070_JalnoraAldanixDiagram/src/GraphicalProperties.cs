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

		[NonSerialized]
		private GraphicalElement m_OwnerElement;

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
			get { return new PointF(GetPropertyValue<float>(PROP_X), GetPropertyValue<float>(PROP_Y)); }
			set
			{
				SetPropertyValue(PROP_X, value.X);
				SetPropertyValue(PROP_Y, value.Y);
			}
		}

		public SizeF Size
		{
			get { return new SizeF(GetPropertyValue<float>(PROP_WIDTH), GetPropertyValue<float>(PROP_HEIGHT)); }
			set
			{
				SetPropertyValue(PROP_WIDTH, value.Width);
				SetPropertyValue(PROP_HEIGHT, value.Height);
			}
		}

		public RectangleF Bounds
		{
			get { return new RectangleF(Location, Size); }
			set
			{
				Location = value.Location;
				Size = value.Size;
			}
		}

		public PointF Center
		{
			get
			{
				RectangleF bounds = Bounds;
				return new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
			}
			set
			{
				SizeF size = Size;
				Location = new PointF(value.X - size.Width / 2, value.Y - size.Height / 2);
			}
		}

		public bool Visible
		{
			get { return GetPropertyValue<bool>(PROP_VISIBLE); }
			set { SetPropertyValue(PROP_VISIBLE, value); }
		}

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);

			DiagramDocument document = m_OwnerElement != null ? m_OwnerElement.Document : null;
			if (document != null)
				document.FireGraphicalObjectPropertyValueChanged(m_OwnerElement, this, args.Name, args.OldValue, args.Value);
		}
	}
}
