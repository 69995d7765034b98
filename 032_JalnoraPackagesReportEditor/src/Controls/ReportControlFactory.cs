/*
 * Links report model elements to the report designer controls they are drawn with.
 * ReportControlFactory turns model elements and bands into designer controls. ReportControlHelper
 * copies a model component's styling and geometry onto a control, and fills a band with one newly
 * created control per model element. In text mode the helper's conversions map columns and rows to
 * report units through pixels, and back again. The adapter classes point the other way: they wrap
 * a designer control so it can be read and written through the model's component interface.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using DevExpress.XtraReports.UI;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using DevExpress.Utils;
using DevExpress.Data.Filtering;
using Jalnora.Common;
using DevExpress.XtraReports;
using CaldaTro.Common.Types;
using System.Collections;
using System.Drawing;
using DevExpress.XtraPrinting;
using Jalnora.Common.Helpers;
using Convert = System.Convert;
using CaldaTro.Common.Controls;
using Jalnora.Architecture.Datatypes;

namespace Jalnora.Packages.ReportEditor.Controls
{
	/// <summary>
	/// Exposes an XRControl through IReportComponent. Geometry, text and style reads and writes go
	/// straight to the wrapped control.
	/// </summary>
	public class ReportComponentAdapter : IReportComponent
	{
		protected XRControl adapted;
		/// <summary>
		/// Kept only in the adapter: it is never written to the wrapped control.
		/// </summary>
		int id = 0;
		RuntimeControlType runtimeType;

		public ReportComponentAdapter(XRControl control, RuntimeControlType type)
		{
			this.adapted = control;
			this.runtimeType = type;
		}

		public bool Visible
		{
			get { return adapted.Visible; }
			set { adapted.Visible = value; }
		}

		public int X
		{
			get
			{
				return adapted.Left;
			}
			set
			{
				adapted.Left = value;
			}
		}

		public int Y
		{
			get
			{
				return adapted.Top;
			}
			set
			{
				adapted.Top = value;
			}
		}

		public int Width
		{
			get
			{
				return adapted.Width;
			}
			set
			{
				adapted.Width = value;
			}
		}

		public int Height
		{
			get
			{
				return adapted.Height;
			}
			set
			{
				adapted.Height = value;
			}
		}

		public string Text
		{
			get
			{
				return adapted.Text;
			}
			set
			{
				adapted.Text = value;
			}
		}

		public Color BackColor
		{
			get
			{
				return adapted.BackColor;
			}
			set
			{
				adapted.BackColor = value;
			}
		}

		public Color BorderColor
		{
			get
			{
				return adapted.BorderColor;
			}
			set
			{
				adapted.BorderColor = value;
			}
		}

		public ApplyBorders Borders
		{
			get
			{
				// Border flags are converted through their integer value, so both flag enums must
				// use the same bit values for each side.
				return (ApplyBorders)Enum.Parse(typeof(ApplyBorders), Convert.ToInt32(adapted.Borders).ToString());
			}
			set
			{
				adapted.Borders = (BorderSide)Enum.Parse(typeof(BorderSide), Convert.ToInt32(value).ToString());
			}
		}

		public int BorderWidth
		{
			get
			{
				return adapted.BorderWidth;
			}
			set
			{
				adapted.BorderWidth = value;
			}
		}

		public Font Font
		{
			get
			{
				return adapted.Font;
			}
			set
			{
				adapted.Font = value;
			}
		}

		public Color ForeColor
		{
			get
			{
				return adapted.ForeColor;
			}
			set
			{
				adapted.ForeColor = value;
			}
		}

		public Padding Padding
		{
			get
			{
				PaddingInfo p = adapted.Padding;
				// Padding takes its values in the order left, top, right, bottom, but PaddingInfo
				// takes left, right, top, bottom, so the two constructors below list their
				// arguments in different orders.
				return new Padding(p.Left, adapted.Padding.Top, adapted.Padding.Right, adapted.Padding.Bottom, adapted.Padding.Dpi);
			}
			set
			{
				adapted.Padding = new PaddingInfo(value.Left, value.Right, value.Top, value.Bottom, value.DotsPerInch);
			}
		}

		public Alignment Alignment
		{
			get
			{
				// The alignment is mapped by number in both directions, so Alignment and
				// TextAlignment must share their numeric values.
				return (Alignment)Enum.Parse(typeof(Alignment), Convert.ToInt32(adapted.TextAlignment).ToString());
			}
			set
			{
				adapted.TextAlignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), Convert.ToInt32(value).ToString());
			}
		}

		/// <summary>
		/// An adapted control has no knowledge-base object: reads give null, and any value set is
		/// discarded.
		/// </summary>
		public KBObject KBObject
		{
			get { return null; }
			set { }
		}

		public IEnumerable<Common.Properties.StringProperty> Properties
		{
			get
			{
				yield return new StringProperty("nothing", "here");
			}
		}

		public string InternalName
		{
			get
			{
				return null;
			}
			set
			{

			}
		}

		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				this.id = value;
			}
		}

		public int AttributeId
		{
			get { return 0; }
		}

		public CaldaTro.Common.Types.RuntimeControlType Type
		{
			get { return runtimeType; }
		}

		Common.Properties.PropertiesObject CaldaTro.Common.Controls.IGxControl.Properties
		{
			get { return null; }
		}

		public IGxControl IGxControlParent
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public bool IsBasicType
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public bool IsPublic
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public string TypeId
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public bool HasInfo(PEMType type, PEMModifier modifier)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IEnumerable<IMemberInfo> GetPEMs()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public object TypedObject
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		/// <summary>
		/// Returns the wrapped control's name, which UpdateFromReportComponent sets from the
		/// component's internal name.
		/// </summary>
		public string Name
		{
			get { return adapted.Name; }
		}

		public string Namespace
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public string FullName
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}
	}

	/// <summary>
	/// Adapts a designer Band, so the band's children can be listed as report components.
	/// </summary>
	public class ReportBandAdapter : ReportComponentAdapter, IReportBand
	{
		public ReportBandAdapter(Band band, RuntimeControlType type)
			: base(band, type)
		{

		}

		/// <summary>
		/// Only children implementing IReportControl are yielded, as their own ReportComponent;
		/// other controls are skipped. A wrapped control that is not a Band yields an empty
		/// sequence.
		/// </summary>
		public IEnumerable<IReportComponent> Controls
		{
			get
			{
				Band band = adapted as Band;
				if (band != null)
				{
					foreach (XRControl control in band.Controls)
					{
						IReportControl reportControl = control as IReportControl;
						if (reportControl != null)
							yield return reportControl.ReportComponent;
					}
				}
				yield break;
			}
		}
	}

	public class ReportBandFactory : BandFactory
	{
		/// <summary>
		/// The band kind is ignored: every band this factory creates is a GxGroupHeader.
		/// </summary>
		public override Band CreateInstance(BandKind bandKind)
		{
			return new GxGroupHeader();
		}
	}

	public class ReportControlFactory
	{
		/// <summary>
		/// Tests the element's type in this order and wraps it in the matching designer control. An
		/// element of any other type gives null.
		/// </summary>
		public static XRControl CreateControl(ReportElement element)
		{
			if (element is ReportLabel)
				return new GxReportLabel((ReportLabel)element);
			if (element is ReportAttribute)
				return new GxReportAttribute((ReportAttribute)element);
			if (element is ReportImage)
				return new GxReportImage((ReportImage)element);
			if (element is ReportLine)
				return new GxReportLine((ReportLine)element);
			if (element is ReportRectangle)
				return new GxReportRectangle((ReportRectangle)element);

			return null;
		}

		/// <summary>
		/// A PrintBlock is passed to the GxGroupHeader constructor. Every other known band type is
		/// created empty and then filled by UpdateFrom. Any other band type gives null.
		/// </summary>
		public static Band CreateBand(ReportBand reportBand)
		{			
			if (reportBand is PrintBlock)
				return new GxGroupHeader((PrintBlock)reportBand);
			if (reportBand is ReportHeader)
			{
				GxReportHeader gxHeader = new GxReportHeader();
				gxHeader.UpdateFrom(reportBand as ReportHeader);
				return gxHeader;
			}
			if (reportBand is ReportFooter)
			{
				GxReportFooter gxFooter = new GxReportFooter();
				gxFooter.UpdateFrom(reportBand as ReportFooter);
				return gxFooter;
			}
			if (reportBand is ReportDetail)
			{
				GxReportDetail gxDetail = new GxReportDetail();
				gxDetail.UpdateFrom(reportBand as ReportDetail);
				return gxDetail;
			}

			if (reportBand is PageHeader)
			{
				GxPageHeader gxPageHeader = new GxPageHeader();
				gxPageHeader.UpdateFrom(reportBand as PageHeader);
				return gxPageHeader;		
			}

			if (reportBand is PageFooter)
			{
				GxPageFooter gxPageFooter = new GxPageFooter();
				gxPageFooter.UpdateFrom(reportBand as PageFooter);
				return gxPageFooter;
			}
			
			return null;
		}

		
	}

	public class ReportControlHelper
	{
		/// <summary>
		/// Copies style and text directly. Position and size are converted by the component's own
		/// IsTextMode flag, so the same numbers mean columns and rows in text mode and report units
		/// otherwise.
		/// </summary>
		public static void UpdateFromReportComponent(XRControl control, ReportComponent reportComponent)
		{
			control.Name = reportComponent.InternalName;
			control.TextAlignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), Convert.ToInt32(reportComponent.Alignment).ToString());
			control.BackColor = reportComponent.BackColor;
			control.BorderColor = reportComponent.BorderColor;
			control.Borders = (BorderSide)Enum.Parse(typeof(BorderSide), Convert.ToInt32(reportComponent.Borders).ToString());
			control.BorderWidth = reportComponent.BorderWidth;
			control.Font = reportComponent.Font;
			control.ForeColor = reportComponent.ForeColor;
			control.Padding = new PaddingInfo(reportComponent.Padding.Left, reportComponent.Padding.Right, reportComponent.Padding.Top, reportComponent.Padding.Bottom, reportComponent.Padding.DotsPerInch);
			control.Left = ComponentToControlX(reportComponent.X, reportComponent.IsTextMode);
			control.Top = ComponentToControlY(reportComponent.Y, reportComponent.IsTextMode);
			control.Width = ComponentToControlWidth(reportComponent.Width, reportComponent.IsTextMode);
			control.Height = ComponentToControlHeight(reportComponent.Height, reportComponent.IsTextMode);
			control.Text = reportComponent.Text;
			control.WordWrap = reportComponent.WordWrap;
		}

		public static void UpdateFromReportBand(Band targetBand, ReportBand reportBand)
		{
			// The band is cleared first, so calling this again rebuilds its children instead of
			// adding duplicates.
			targetBand.Controls.Clear();
			UpdateFromReportComponent(targetBand, reportBand);

			foreach (ReportElement element in reportBand.Controls)
			{
				XRControl control = ReportControlFactory.CreateControl(element);
				// An invisible element is kept off the design surface only when the band
				// implements IAllowInvisibleBand. On any other band it is added like a visible
				// one.
				if (!element.Visible && targetBand is IAllowInvisibleBand)
				{
					((IAllowInvisibleBand)targetBand).AddInvisible(control as IReportControl);
				}
				else
				{
					targetBand.Controls.Add(control);
					// Each control is brought to the front as it is added, so later elements in
					// the model's list end up stacked above earlier ones.
					control.BringToFront();
				}
			}
		}

		#region Report Point to Command Distance Convertion
		/// <summary>
		/// In text mode a column is turned into pixels and then into report units. Outside text
		/// mode the value passes through unchanged.
		/// </summary>
		public static int ComponentToControlX(int componentX, bool textMode)
		{
			if (!textMode)
				return componentX;
			return ReportUnits.PixelToReportWidth(TextMode.ColumnToPixelX(componentX));
		}

		public static int ComponentToControlWidth(int componentWidth, bool textMode)
		{
			if (!textMode)
				return componentWidth;
			// Sizes get one report unit added after conversion, while positions do not. The
			// reverse conversions below do not subtract it.
			return ReportUnits.PixelToReportWidth(TextMode.ColumnsToPixelsWidth(componentWidth)) + 1;
		}

		public static int ComponentToControlY(int componentY, bool textMode)
		{
			if (!textMode)
				return componentY;
			return ReportUnits.PixelToReportHeight(TextMode.RowToPixelY(componentY));
		}

		public static int ComponentToControlHeight(int componentHeight, bool textMode)
		{
			if (!textMode)
				return componentHeight;
			return ReportUnits.PixelToReportHeight(TextMode.RowsToPixelsHeight(componentHeight)) + 1;
		}

		public static int ControlToComponentX(int controlX, bool textMode)
		{
			if (!textMode)
				return controlX;
			// Reverses ComponentToControlX: report units are turned into pixels and then into a
			// column index.
			return TextMode.PixelToColumnX(ReportUnits.ReportToPixelWidth(controlX));
		}

		public static int ControlToComponentWidth(int controlWidth, bool textMode)
		{
			if (!textMode)
				return controlWidth;
			// Converts a report-unit width back to a number of columns through pixels, with no
			// adjustment for the unit added by ComponentToControlWidth.
			return TextMode.PixelsToColumnsWidth(ReportUnits.ReportToPixelWidth(controlWidth));
		}

		public static int ControlToComponentY(int controlY, bool textMode)
		{
			if (!textMode)
				return controlY;
			return TextMode.PixelToRowY(ReportUnits.ReportToPixelHeight(controlY));
		}

		public static int ControlToComponentHeight(int controlHeight, bool textMode)
		{
			if (!textMode)
				return controlHeight;
			return TextMode.PixelsToRowsHeight(ReportUnits.ReportToPixelHeight(controlHeight));
		}
		#endregion
	}
}
