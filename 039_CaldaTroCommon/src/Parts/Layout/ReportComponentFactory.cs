using System;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// Makes the report component for a class name (as the layout XML names them) or for a
	/// control type, and turns a band of the old binary layout into a band of this model.
	/// </summary>
	public static class ReportComponentFactory
	{
		/// <summary>
		/// Returns null for a name that is no report component.
		/// </summary>
		public static IReportComponent CreateComponent(string name)
		{
			switch (name)
			{
				case "ReportAttribute": return new ReportAttribute();
				case "ReportLabel": return new ReportLabel();
				case "ReportLine": return new ReportLine();
				case "ReportRectangle": return new ReportRectangle();
				case "ReportImage": return new ReportImage();
				case "ReportBand": return new ReportBand();
				case "PrintBlock": return new PrintBlock();
				case "PageHeader": return new PageHeader();
				case "PageFooter": return new PageFooter();
				case "ReportHeader": return new ReportHeader();
				case "ReportFooter": return new ReportFooter();
				case "ReportDetail": return new ReportDetail();
			}

			RuntimeControlType type;
			if (Enum.TryParse(name, out type))
				return CreateComponent(type);
			return null;
		}

		/// <summary>
		/// Bands are made as print blocks. Returns null for a type that is no report control.
		/// </summary>
		public static IReportComponent CreateComponent(RuntimeControlType type)
		{
			switch (type)
			{
				case RuntimeControlType.CTRL_ATTOVAR: return new ReportAttribute();
				case RuntimeControlType.CTRL_TEXT: return new ReportLabel();
				case RuntimeControlType.CTRL_LINE: return new ReportLine();
				case RuntimeControlType.CTRL_RECT: return new ReportRectangle();
				case RuntimeControlType.CTRL_IMAGE: return new ReportImage();
				case RuntimeControlType.CTRL_PRINTBLOCK: return new PrintBlock();
			}
			return null;
		}

		/// <summary>
		/// The band of the same kind, with the old band's properties and elements.
		/// </summary>
		internal static ReportBand CreateBand(Jalnora.Packages.Elderen.Common.Parts.Layout.ReportBand oldBand)
		{
			ReportBand band = CreateComponent(oldBand.GetType().Name) as ReportBand ?? new PrintBlock();
			IReportComponent oldComponent = oldBand;
			band.KBObject = oldComponent.KBObject;
			band.DeserializeFromXml<Jalnora.Common.Properties.KMString>(oldComponent.Properties, new Jalnora.Common.Diagnostics.OutputMessages());
			foreach (IReportComponent control in oldBand.Controls)
			{
				ReportElement element = control as ReportElement;
				if (element != null)
					band.AddChild(element);
			}
			return band;
		}
	}
}
