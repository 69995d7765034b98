/*
 * Wraps an expansion entry as a toolbox item named after the entry's description. When the item is
 * dragged, it supplies the entry's file as a file drop if that file exists; otherwise it supplies
 * the entry's replacement text.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Language;

namespace Jalnora.FrameworkDE.Text
{
	public class ToolboxTextItem : ITooltipToolboxItem
	{
		#region ITooltipToolboxItem Members
		private IExpansionEntry entry;
		private string m_Name;
		private string m_Tooltip;
		private Icon m_Image;
		private Bitmap m_Bitmap;

		/// <summary>
		/// entry constructor
		/// </summary>
		/// <param name="entry"></param>
		public ToolboxTextItem(IExpansionEntry entry)
		{
			m_Name = entry.Description;
			this.entry = entry;
		}

		#region IToolboxItem Members
		public Bitmap Bitmap
		{
			get
			{
				// The bitmap is converted from the icon on first access and cached. An Image
				// assigned after that first conversion does not replace the cached bitmap.
				if (m_Bitmap == null && Image != null)
				{
					m_Bitmap = Image.ToBitmap();
				}
				return m_Bitmap;
			}
		}

		public Icon Image
		{
			get { return m_Image; }
			set { m_Image = value; }
		}

		public object DragDataObject
		{
			get
			{
				// A null file path, or a path that no longer exists on disk, falls back to
				// dragging the plain ReplaceText string.
				if (entry.File != null && File.Exists(entry.File))
				{
					DataObject dataObject = new DataObject();
					StringCollection fileDropList = new StringCollection();
					fileDropList.Add(entry.File);
					dataObject.SetFileDropList(fileDropList);
					return dataObject;
				}
				return entry.ReplaceText;
			}
		}

		public string Name
		{
			get { return m_Name; }
		}

		public ToolBoxAction Select()
		{
			return ToolBoxAction.Insert;
		}
		#endregion

		public string Tooltip
		{
			get { return m_Tooltip; }
			set { m_Tooltip = value; }
		}
		#endregion
	}
}
