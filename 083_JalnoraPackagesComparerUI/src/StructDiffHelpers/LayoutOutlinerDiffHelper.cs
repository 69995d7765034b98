/*
 * Builds the outline tree used to compare report layout parts. GetNodes adds one node for the
 * layout part, then one top-level node per report band, each band holding a child node for every
 * control in it. Every node carries its properties as extended info and an icon chosen from its
 * runtime control type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Jalnora.Architecture.BL.Framework.Commands;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.WebPanel.DOM;
using CaldaTro.Common.Types;
using CaldaTro.UI.Resources;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common;
using CaldaTro.Common.Parts.WebPanel;
using System;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class LayoutOutlinerDiffHelper : StructDiffHelper<LayoutPart>
	{
		public override StructNodes GetNodes(LayoutPart part)
		{
			StructNodes nodes = new StructNodes();

			// The part node and the band nodes are siblings in the same collection; only controls
			// are nested, under their band.
			StructNode node = new StructNode(part.Name, part.Guid.ToString(), part.Name, CaldaTro.Common.Resources.Images.LayoutPart);
			SetExtendedInfo(node, part.Layout);
			nodes.AddNode(node);
			
			foreach (IReportBand control in part.Layout.ReportBands)
			{
				int bandId = control.Id;
				// The band id serves as both the first and second constructor argument; for
				// example, band 3 gives "3" for both, while the shown name comes from the band.
				StructNode bandInfo = new StructNode(bandId.ToString(), control.Id.ToString(), control.Name.ToString(), GetControlImg(control.Type));
				SetNodeProperties(bandInfo, control);
				nodes.AddNode(bandInfo);
				
				foreach (IReportComponent control2 in control.Controls)
				{
					int controlId = control2.Id;
					StructNode controlInfo = new StructNode(controlId.ToString(), control2.Id.ToString(), control2.Name.ToString(), GetControlImg(control2.Type));
					SetNodeProperties(controlInfo, control2);
					bandInfo.Nodes.AddNode(controlInfo);
				}
			}

			return nodes;
		}

		/// <summary>
		/// Components that are PropertiesObject instances go through the shared SetExtendedInfo.
		/// Other components list each property under the display name from the object's property
		/// definition, paired with its raw value.
		/// </summary>
		private void SetNodeProperties(StructNode node, IReportComponent component)
		{
			if (component is PropertiesObject)
			{
				SetExtendedInfo(node, (PropertiesObject)component);
				return;
			}

			node.ExtendedInfo = new KeyPairInfo(component.Properties.Select(prop => new KeyValuePair<string, string>(component.KBObject.GetPropertyDefinition(prop.Name).DisplayName, prop.Value)));
		}

		/// <summary>
		/// Maps runtime control types to their icons; any type not listed falls back to the report
		/// header icon.
		/// </summary>
		private static System.Drawing.Icon GetControlImg(RuntimeControlType type)
		{
			switch (type)
			{
				case RuntimeControlType.TEXTBLOCK:
					return Images.TextBlock;
				case RuntimeControlType.RPTPAGEBAND:
					return Images.ReportPageBand;
				case RuntimeControlType.IMAGE:
					return Images.Image;
				case RuntimeControlType.RECTANGLE:
					return Images.Rectangle;
				case RuntimeControlType.LINE:
					return Images.Line;
				case RuntimeControlType.EDIT:
					return Images.Edit;
			}

			return Images.ReportHeader;
		}

		public override bool ShowLineByLineDiff
		{
			get { return true; }
		}
	}
}
