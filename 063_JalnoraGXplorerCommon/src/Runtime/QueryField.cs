using System.Drawing;

namespace Jalnora.GXplorer.Runtime
{
	/// <summary>
	/// A field of a query's result as the runtime receives it (QueryElement.ToQueryField).
	/// </summary>
	public class QueryField
	{
		public QueryField(string name, string description, string title, bool isNumeric, bool groupBy, bool percentage, QueryFieldFormat format, Color color, string picture, QueryFieldOrder order)
		{
			Name = name;
			Description = description;
			Title = title;
			IsNumeric = isNumeric;
			GroupBy = groupBy;
			Percentage = percentage;
			Format = format;
			Color = color;
			Picture = picture;
			Order = order;
		}

		public string Name { get; private set; }
		public string Description { get; private set; }
		public string Title { get; private set; }
		public bool IsNumeric { get; private set; }
		public bool GroupBy { get; private set; }
		public bool Percentage { get; private set; }
		public QueryFieldFormat Format { get; private set; }
		public Color Color { get; private set; }
		public string Picture { get; private set; }
		public QueryFieldOrder Order { get; private set; }
	}

	/// <summary>
	/// The order of a query field's values (none unless set).
	/// </summary>
	public class QueryFieldOrder
	{
		public QueryFieldOrder()
		{
			OrderType = QueryElementOrderType.None;
		}

		public QueryElementOrderType OrderType { get; set; }
	}
}
