using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace BalloonCS
{
	/// <summary>
	/// Different alignment possibilities for the <see cref="Balloon">Balloon</see> control.
	/// </summary>
	public enum BalloonAlignment
	{
		/// <summary>Top, Left aligned</summary>
		TopLeft=0,	
		/// <summary>Top, Center aligned</summary>
		TopMiddle=1, 
		/// <summary>Top, Right aligned</summary>
		TopRight=2,
		/// <summary>Middle, Left aligned</summary>
		LeftMiddle=3, 
		/// <summary>Middle, Right aligned</summary>
		RightMiddle=4,
		/// <summary>Bottom, Left aligned</summary>
		BottomLeft=5, 
		/// <summary>Bottom, center aligned</summary>
		BottomMiddle=6, 
		/// <summary>Bottom, Right aligned</summary>
		BottomRight=7
	}
	/// <summary>
	/// Different modes of positioning for the <see cref="Balloon">Balloon</see> control.
	/// </summary>
	public enum BalloonPosition
	{
		/// <summary>Location is relative to the parent's client area</summary> 
		Absolute=0,
		/// <summary>The specified coordinates are not supported. Control shows up at the current position of the cursor.</summary>
		Track=1
	}

	/// <summary>
	/// Handler without arguments for deactivation notifications.
	/// </summary>
	public delegate void DeActivateEventHandler();	

	/// <summary>
	/// Different Icons that are displayed in the left of the title of the window.
	/// </summary>
	/// <remarks>
	/// <para>This paremeter communicates the nature of the information that is about to be displayed in the pop-up window.</para>
	/// <para>The resulting picture is a derivation of the user interface design guidelines for the Windows environment.</para> 
	/// </remarks>
	public enum TooltipIcon
	{
		/// <summary>Icon displayed without a border</summary>
		None=0,
		/// <summary>Icon displayed within a white circle with a blue border</summary>
		Info=1, 
		/// <summary>Icon displayed within a <span ><font color="#FF0000">red </font></span>triangle with a yellow border</summary>
		Warning=2, 
		/// <summary>Icon displayed within a <span ><font color="#FF0000">red</font></span> circle with a white border</summary>
		Error=3
	}
}
