namespace Jalnora.Packages.Diagram.Shapes.Filters
{
	/// <summary>
	/// Matches objects of the table class with the given id.
	/// </summary>
	public class TableIdFilter : KbObjectIdFilter
	{
		public TableIdFilter(int tableId)
			: base(CaldaTro.Common.ObjClass.Table, tableId)
		{
		}
	}
}
