/*
 * Builds a diagram group that shows an object's name as a centered, bold text line with an expand
 * button pinned to its top-right corner. The bounds constructor creates the button first and then
 * the text line, which is sized to leave room for the button. It also subscribes to the button's
 * ToggledState and re-raises each toggle as ExpandedChanged. Children are looked up by type each
 * time rather than kept in fields, so Expanded, ShowExpandButton and Text fall back quietly when a
 * child is absent. Text and Description both feed the tooltip, which is rebuilt whenever either
 * one changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.GDI;

using Nevron.Dom;
using Nevron.Utility;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.GraphicsCore;
using System.Globalization;

namespace Jalnora.Packages.Diagram.Shapes
{
	public class HeaderShape : NGroup
	{
		/// <summary>
		/// Shared by every header and created on the first read of NameFont, as a bold copy of the
		/// system default font.
		/// </summary>
		static Font nameFont = null;
        public static Font NameFont
        {
            get
            {
                if (nameFont == null)
                    nameFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
                return nameFont;
            }
        }

		/// <summary>
		/// Zero means not yet measured; NameLineHeight fills it on first read by measuring a sample
		/// string in NameFont, then reuses it.
		/// </summary>
		static float nameLineHeight = 0.0f;
        static float NameLineHeight
        {
            get
            {
				if (nameLineHeight == 0.0f)
                    nameLineHeight = FontMetrics.MeasureString(NameFont, "WgyÂ").Height;
                return nameLineHeight;
            }
        }

		/// <summary>
		/// Strips the group's labels and applies the same in-place edit protection that the name
		/// line gets.
		/// </summary>
		public HeaderShape()
		{
            ShapeUtils.RemoveLabels(this);
            ShapeUtils.DisableInPlaceEdit(this);
		}

		public HeaderShape(NRectangleF bounds)
			: this()
		{
			// The button must exist before CreateHeaderLines runs, because that method reads the
			// button's width to size the text line.
			CreateExpandButton(bounds);
			CreateHeaderLines(bounds);

            UpdateModelBounds();
		}

        void CreateExpandButton(NRectangleF totalBounds)
        {
			ExpandButtonShape expandButton = new ExpandButtonShape();
			// X is the right edge of the bounds minus the button width and Y is their top edge, so
			// the button's top-right corner sits on the bounds' top-right corner.
			NPointF location = new NPointF(totalBounds.Right - expandButton.Width, totalBounds.Y);

            expandButton.Location = location;
            expandButton.PinAlignment = new NContentAlignment(ContentAlignment.TopRight);

            Shapes.AddChild(expandButton);
			AttachToEvents();
        }

		ExpandButtonShape ExpandButton
		{
			get { return (ExpandButtonShape)GetTypedShapeAt<ExpandButtonShape>(0); }
		}

		NTextShape NameLine
		{
			get { return (NTextShape)GetTypedShapeAt<NTextShape>(0); }
		}

		/// <summary>
		/// Returns the child at position index among the direct children of type T, or null when
		/// there are fewer; ExpandButton and NameLine both take the first match.
		/// </summary>
		object GetTypedShapeAt<T>(int index)
		{
			NNodeList children = Shapes.Children(new NInstanceOfTypeFilter(typeof(T)));
			if (children.Count > index)
				return children[index];
			return null;
		}

        void AttachToEvents()
        {
			ExpandButtonShape expandButton = ExpandButton;
			if (expandButton != null)
				expandButton.ToggledState += new EventHandler<ToggledStateEventArgs>(expandButton_ToggledState);
        }

        /// <summary>
        /// Forwards the button's new state, so one toggle produces one ExpandedChanged with the
        /// same value.
        /// </summary>
        void expandButton_ToggledState(object sender, ToggledStateEventArgs e)
        {
            OnExpandedChanged(e.State);
        }

		/// <summary>
		/// AttachToEvents is called on the clone so that the clone's own expand button is wired to
		/// the clone's handler and raises the clone's ExpandedChanged.
		/// </summary>
		public override object Clone()
		{
			HeaderShape clone = base.Clone() as HeaderShape;
			clone.AttachToEvents();
			return clone;
		}

		#region Public Interface

        /// <summary>
        /// Maps to the button's State; it reads false and ignores writes when there is no button.
        /// </summary>
        public bool Expanded
        {
			get
			{
				ExpandButtonShape expandButton = ExpandButton;
				return expandButton != null && expandButton.State;
			}
			set
			{
				ExpandButtonShape expandButton = ExpandButton;
				if (expandButton != null)
					expandButton.State = value;
			}
		}

		/// <summary>
		/// Maps to the button's Visible flag, with the same fallback as Expanded when no button
		/// exists.
		/// </summary>
		public bool ShowExpandButton
		{
			get
			{
				ExpandButtonShape expandButton = ExpandButton;
				return expandButton != null && expandButton.Visible;
			}
			set
			{
				ExpandButtonShape expandButton = ExpandButton;
				if (expandButton != null)
					expandButton.Visible = value;
			}
		}

		public event EventHandler<ExpandedChangedEventArgs> ExpandedChanged;

		protected void OnExpandedChanged(bool expanded)
		{
			if (ExpandedChanged != null)
			{
				ExpandedChangedEventArgs e = new ExpandedChangedEventArgs(expanded);
				ExpandedChanged(this, e);
			}
		}

		/// <summary>
		/// Number of handlers attached to ExpandedChanged, or 0 when none are.
		/// </summary>
		public int SubscriptionCount
		{
			get
			{
				if (ExpandedChanged != null)
					return ExpandedChanged.GetInvocationList().Length;
				else
					return 0;
			}
		}

		#endregion

		private void CreateHeaderLines(NRectangleF bounds)
        {
			NPointF textLocation = bounds.Location;
			float totalWidth = bounds.Width;
			const float PADDING = 3;
			float expandButtonSize = 0;
			ExpandButtonShape expandButton = ExpandButton;
			if (expandButton != null)
				expandButtonSize = expandButton.Bounds.Width;
			// Width left for text after the padding and the button, never below 1: bounds 100 wide
			// with a 16-wide button give 100 - 3 - 16 = 81. The text line is two name lines tall.
			float textWidth = Math.Max(1, totalWidth - PADDING - expandButtonSize);

			// -> Name Text Line
			NTextShape nameTextLine = new NTextShape(string.Empty, textLocation, new NSizeF(textWidth, NameLineHeight * 2));
            ShapeUtils.DisableInPlaceEdit(nameTextLine);

			Shapes.AddChild(nameTextLine);

			NTextStyle nameTextLineStyle = new NTextStyle();
			nameTextLineStyle.StringFormatStyle.HorzAlign = HorzAlign.Center;
			nameTextLineStyle.StringFormatStyle.VertAlign = VertAlign.Center;
			nameTextLineStyle.FontStyle.InitFromFont(NameFont);
			nameTextLineStyle.BackplaneStyle.Visible = false;

			NStyle.SetTextStyle(nameTextLine, nameTextLineStyle);
        }

		/// <summary>
		/// Stored in the name line child. Setting a different value updates it and rebuilds the
		/// tooltip; without a name line the getter returns empty and the setter does nothing.
		/// </summary>
		public override string Text
		{
			get
			{
				NTextShape nameLine = NameLine;
				if (nameLine != null)
					return nameLine.Text;
				else
					return string.Empty;
			}
			set
			{
				NTextShape nameLine = NameLine;
				if ((nameLine != null) && value != nameLine.Text)
                {
					nameLine.Text = value;
                    UpdateTooltipText(); // Update tooltip text when text changed.
                }
			}
		}

        string description = string.Empty;

        public string Description
        {
            get { return description; }
            set
            {
                if (value != description)
                {
                    description = value;
                    UpdateTooltipText(); // Update tooltip text when description changed.
                }
            }
        }

        /// <summary>
        /// Uses Description when it is non-empty, otherwise Text, followed on a new line by the
        /// double-click hint in parentheses: Text "Orders" with no description gives "Orders\n(" +
        /// hint + ")".
        /// </summary>
        private string GetTooltipText()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0}\n({1})",
                Description.Length > 0 ? Description : Text, 
                Messages.Doubleclicktoopenobject);
        }

        private void UpdateTooltipText()
        {
            NInteractivityStyle style = new NInteractivityStyle(GetTooltipText());
            NStyle.SetInteractivityStyle(this, style);
        }

		/// <summary>
		/// For several handlers, Delegate.Target is that of the last handler in the invocation
		/// list; it is null when the handler is static.
		/// </summary>
		internal object GetExpandedEventTarget()
		{
			if (ExpandedChanged != null)
				return ExpandedChanged.Target;
			return null;
		}
	}
}
