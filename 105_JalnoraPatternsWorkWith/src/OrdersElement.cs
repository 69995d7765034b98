namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The orders of a grid (element "orders", one "order" child each).
	/// </summary>
	public class OrdersElement : WorkWithElementCollection<OrderElement>
	{
		protected override string ChildName { get { return "order"; } }

		public override string ToString()
		{
			return "Orders";
		}
	}
}
