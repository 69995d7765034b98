/*
 * Pairs dropped data, held as an untyped object, with a string naming its drag-drop type; both are
 * fixed when the object is constructed.
 */
namespace Jalnora.Architecture.UI.Framework.Language
{
	public class DropResult
	{
		private object m_Data;
		private string m_DragDropType;

		public DropResult(object data, string type)
		{
			m_Data = data;
			m_DragDropType = type;
		}

		public object Data
		{
			get
			{
				return m_Data;
			}
		}

		public string DragDropType
		{
			get
			{
				return m_DragDropType;
			}
		}
	}
}
