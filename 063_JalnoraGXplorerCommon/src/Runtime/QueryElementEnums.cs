namespace Jalnora.GXplorer.Runtime
{
	// The format settings of a query element as the query runtime shows them (QueryElementFormat keeps
	// them; QueryFieldFormat reads them from their stored names). Values in declaration order (README,
	// chosen values).

	public enum QueryElementAxis
	{
		Row,
		Column,
		Page,
		Data,
		Hidden,
		NoAxis,
		AsColumn,
		AsSeries,
		ClientSideFormula
	}

	public enum QueryElementSubtotals
	{
		Yes,
		Hidden,
		No
	}

	public enum QueryElementOrderType
	{
		None,
		Ascending,
		Descending,
		Custom
	}

	public enum QueryElementFilterType
	{
		ShowAllValues,
		HideAllValues,
		ShowSomeValues,
		None,
		Show
	}

	public enum QueryElementExpandCollapse
	{
		ExpandAllValues,
		CollapseAllValues,
		ExpandSomeValues,
		Custom
	}

	public enum QueryElementBorderStyle
	{
		None,
		Solid
	}
}
