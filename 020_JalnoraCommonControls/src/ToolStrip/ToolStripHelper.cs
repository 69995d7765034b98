/*
 * Creates a tool strip item of a chosen type and places it in a drop-down button's list, either at
 * a given index or at the end, then sets its image, name, size and text; the plain menu-item
 * method forwards to the generic one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.ToolStrip
{
	public class ToolStripHelper
	{
		public static ToolStripMenuItem AddToolStripMenu(ToolStripDropDownButton dropDownButton, string text, Image image, int index)
		{
			return AddToolStripMenuWithType<ToolStripMenuItem>(dropDownButton, text, image, index);
		}

		/// <summary>
		/// An index outside 0..Count-1, such as -1, appends; for example, index 5 in a 3-item list
		/// adds at the end. The name drops the spaces, so "Open File" becomes
		/// "OpenFileToolStripMenuItem".
		/// </summary>
		public static ITEM AddToolStripMenuWithType<ITEM>(ToolStripDropDownButton dropDownButton, string text, Image image, int index) 					where ITEM : ToolStripItem, new()
		{
			ITEM newToolStripMenu = new ITEM();

			if ((index >= 0) && (index < dropDownButton.DropDownItems.Count))
			{
				dropDownButton.DropDownItems.Insert(index, newToolStripMenu);
			}
			else
			{
				dropDownButton.DropDownItems.Add(newToolStripMenu);
			}

            if (image != null)
            {
			    newToolStripMenu.Image		= image;
			    // The image is drawn at its own size, with no scaling.
			    newToolStripMenu.ImageScaling	= ToolStripItemImageScaling.None;
            }
			newToolStripMenu.Name		= text.Replace(" ", "") + "ToolStripMenuItem";
			newToolStripMenu.Size		= new System.Drawing.Size(117, 22);
			newToolStripMenu.Text		= text;

			return newToolStripMenu;

		}
	}
}
