/*
 * Connector between module shapes that can carry up to two image buttons on the line, one for each
 * direction. Each button dispatches the show-module-references command. Kind decides which buttons
 * exist. The from-to button exists for Reference, ReferenceDouble, ReferenceChild and
 * ReferenceDoubleChild. The to-from button exists for ReferenceDouble, ReferenceParent and
 * ReferenceDoubleChild. The buttons live in a layer the caller supplies, not inside the connector.
 * A BoundsChanged handler moves them whenever the line changes.
 */
using System;
using System.Drawing.Drawing2D;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.GDI;
using CaldaTro.UI.Resources;
using Nevron.Diagram;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Jalnora.Packages.Diagram.Shapes
{
	[Serializable]
	public class ReferenceChildLineConnectorShape : LineConnectorShape
	{
		public ReferenceChildKind Kind { get; set; }
		
		ImageButtonShape m_FromToButton;
		ImageButtonShape m_ToFromButton;
		
		/// <summary>
		/// Kind must be set before this call. Each call creates new buttons and subscribes another
		/// BoundsChanged handler.
		/// </summary>
		public void AddShowReferenceButtons(NLayer layer)
		{
			if (Kind == ReferenceChildKind.Reference || Kind == ReferenceChildKind.ReferenceDouble || Kind == ReferenceChildKind.ReferenceChild || Kind == ReferenceChildKind.ReferenceDoubleChild)
			{
				m_FromToButton = new ImageButtonShape(NPointF.Empty, GdiHelper.ToBitmap(Images.DiagramShowReferences));
				m_FromToButton.Clicked += new EventHandler(FromToButton_Clicked);
				layer.AddChild(m_FromToButton);
			}
			if (Kind == ReferenceChildKind.ReferenceDouble || Kind == ReferenceChildKind.ReferenceParent || Kind == ReferenceChildKind.ReferenceDoubleChild)
			{
				m_ToFromButton = new ImageButtonShape(NPointF.Empty, GdiHelper.ToBitmap(Images.DiagramShowReferences));
				m_ToFromButton.Clicked += new EventHandler(ToFromButton_Clicked);
				layer.AddChild(m_ToFromButton);
			}
			
			BoundsChanged += new NodeEventHandler(OnBoundsChanged);

			SetButtonsLocation();
		}
		void FromToButton_Clicked(object sender, EventArgs e)
		{
			ShowModuleReferences(FromShape, ToShape);
		}

		void ToFromButton_Clicked(object sender, EventArgs e)
		{
			ShowModuleReferences(ToShape, FromShape);
		}
		private static void ShowModuleReferences(NShape fromShape, NShape toShape)
		{
			ModuleShape fromModule = fromShape as ModuleShape;
			ModuleShape toModule = toShape as ModuleShape;

			// Does nothing unless both ends are ModuleShapes. The command data carries the source
			// module first, so the two buttons pass the ends in opposite order.
			if (fromModule == null || toModule == null)
				return;

			UIServices.CommandDispatcher.Dispatch(CommandKeys.ShowModuleReferences, new CommandData(fromModule.Module, toModule.Module));
		}
		private void OnBoundsChanged(NNodeEventArgs args)
		{
			SetButtonsLocation();
		}
		public void SetButtonsLocation()
		{
			if (m_FromToButton != null)
			{
				// The from-to button sits 70% of the way from StartPoint to EndPoint, and the
				// to-from button sits at 30%.
				SetButtonLocation(m_FromToButton, StartPoint, EndPoint, 0.7f);
			}
			if (m_ToFromButton != null)
			{
				SetButtonLocation(m_ToFromButton, StartPoint, EndPoint, 0.3f);
			}
		}
		private static void SetButtonLocation(NShape shape, NPointF start, NPointF end, float perc)
		{
			// Centers the button on the interpolated point by subtracting half its width and
			// height.
			shape.Location = new NPointF(GetLocation(start.X, end.X, perc) - shape.Width / 2, GetLocation(start.Y, end.Y, perc) - shape.Height / 2);
		}
		private static float GetLocation(float start, float end, float perc)
		{
			// Both branches give start + (end - start) * perc. For example, with start 100, end 0
			// and perc 0.7, the else branch gives 0 + 100 * 0.3 = 30, which equals 100 - 70.
			if (start <= end)
			{
				return start + (end - start) * perc;
			}
			else
			{
				return end + (start - end) * (1 - perc);
			}
		}
		public void RemoveButtons(NLayer layer)
		{
			// The layer must be the one passed to AddShowReferenceButtons, because that is where
			// the buttons were added.
			if (m_FromToButton != null)
			{
				layer.RemoveChild(m_FromToButton);
			}
			if (m_ToFromButton != null)
			{
				layer.RemoveChild(m_ToFromButton);
			}
		}
		public void SetButtonsVisible(bool visible)
		{
			if (m_FromToButton != null)
			{
				m_FromToButton.Visible = visible;
			}
			if (m_ToFromButton != null)
			{
				m_ToFromButton.Visible = visible;
			}
		}
	}
}
