// Stand-in for Infragistics' Misc controls (no registry serves them): UltraButton is a WinForms Button.
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum AutoCompleteMode { Default, None, Suggest, Append, SuggestAppend }
}

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
		public UIElementButtonStyle ButtonStyle { get; set; }

		/// <summary>Whether the focus rectangle is drawn on the focused button.</summary>
		public bool ShowFocusRect { get; set; } = true;

		protected override bool ShowFocusCues
		{
			get { return ShowFocusRect && base.ShowFocusCues; }
		}
	}
}
