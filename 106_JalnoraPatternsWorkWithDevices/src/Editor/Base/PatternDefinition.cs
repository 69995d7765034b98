namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The names of the devices pattern's order, break-by and filter elements as its instance
	/// specification names them (child names, element types, properties), used by the orders and
	/// search tree descriptors.
	/// </summary>
	public static class PatternDefinition
	{
		// Child names.
		public const string GridOrders = "orders";
		public const string GridBreakBy = "breakBy";
		public const string GridFilterSearch = "search";
		public const string GridFilterAdvanced = "advanced";
		public const string OrderName = "order";
		public const string OrderAttName = "attribute";
		public const string FilterAttribute = "filterAttribute";

		// Element types.
		public const string OrdersTypeName = "Orders";
		public const string OrderTypeName = "Order";
		public const string OrderAttTypeName = "OrderAttribute";
		public const string BreakByTypeName = "BreakBy";
		public const string BreakByAttTypeName = "BreakByAttribute";
		public const string FilterSearchName = "FilterSearch";
		public const string FilterSearchAttName = "FilterSearchAttribute";
		public const string FilterAttributesTypeName = "FilterAttributes";
		public const string FilterAttributeTypeName = "FilterAttribute";

		// Properties.
		public const string OrderNameProp = "name";
		public const string AttributeProp = "attribute";
	}
}
