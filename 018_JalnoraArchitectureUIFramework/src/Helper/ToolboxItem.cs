/*
 * Describes a toolbox entry by name and an optional icon. By default it carries no drag data and
 * answers selection with a drag action. Derived types can override DragDropObject and Select.
 */
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class ToolboxItem : IToolboxItem
	{
		private const string DATA_FORMAT_DUMMY = "System.Drawing.Design.ToolboxItem";

		private readonly Icon image;
		private readonly string name;

		/// <summary>
		/// Creates a basic ToolboxItem.
		/// </summary>
		public ToolboxItem(string name, Icon image)
		{
			this.image = image;
			this.name = name;
		}
		public ToolboxItem(string name) : this(name, null)
		{}

		/// <summary>
		/// The small icon representing this tool.
		/// </summary>
		public Icon Image
		{
			get
			{
				return image;
			}
		}
		public string Name
		{
			get
			{
				return name;
			}
		}
		public virtual object DragDataObject
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Packs data under the given format and also adds a format named after the toolbox item
		/// type with null data, so the object reports both formats.
		/// </summary>
		public static DataObject CreateDataObject(string format, object data)
		{
			DataObject dataObject = new DataObject(format, data);
			dataObject.SetData(DATA_FORMAT_DUMMY, null);
			return dataObject;
		}

		public virtual ToolBoxAction Select()
		{
			return ToolBoxAction.Drag;
		}
	}
}
