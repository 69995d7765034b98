namespace Jalnora.GXplorer.Common.Parts
{
	public enum OutputType
	{
		/// <summary>
		/// Default and pivot table carry no chart markup; each chart member below documents its
		/// Chart kind, series and shape attributes.
		/// </summary>
		OutputTypeDefault,
		/// <summary>
		/// Several members share the same markup in their summaries, such as Column and Column3D,
		/// so the markup text alone does not identify a member.
		/// </summary>
		OutputTypePivotTable, 
		/// <summary>&lt;table &gt;</summary>
		OutputTypeTable, 
		/// <summary>&lt;Chart kind="3" series="Y" shape="1"&gt;</summary>
		OutputTypeChartColumn, 
		/// <summary>&lt;Chart kind="3" series="Y" shape="1"&gt;</summary>
		OutputTypeChartColumn3D, 
		/// <summary>&lt;Chart kind="3" series="Y" shape="3"&gt;</summary>
		OutputTypeChartStackedColumn, 
		/// <summary>&lt;Chart kind="3" series="Y" shape="3"&gt;</summary>
		OutputTypeChartStackedColumn3D, 
		/// <summary>&lt;Chart kind="3" series="Y" shape="4"&gt;</summary>
		OutputTypeChartBar, 
		/// <summary>&lt;Chart kind="3" series="Y" shape="7"&gt;</summary>
		OutputTypeChartStackedBar, 
		/// <summary>&lt;Chart kind="1" series="Y" shape="4"&gt;</summary>
		OutputTypeChartArea, 
		/// <summary>&lt;Chart kind="1" series="Y" shape="5"&gt;</summary>
		OutputTypeChartStackedArea, 
		/// <summary>&lt;Chart kind="0" series="Y" shape="5"&gt;</summary>
		OutputTypeChartLine, 
		/// <summary>&lt;Chart kind="6" series="0" shape="0"/&gt;</summary>
		OutputTypeChartPie, 
		/// <summary>&lt;Chart kind="6" series="0" shape="4"&gt;</summary>
		OutputTypeChartPie3D, 
		/// <summary>&lt;Chart kind="6" series="0" shape="5"&gt;</summary>
		OutputTypeChartDoughnut, 
		/// <summary>&lt;Chart kind="2" series="0" shape="1"&gt;</summary>
		OutputTypeChartFunnel, 
		/// <summary>&lt;Chart kind="8" series="Y" shape="1"&gt; (shape is not used for this mode)</summary>
		OutputTypeChartColumnLine, 
		/// <summary>&lt;Chart kind="9" series="Y" shape="1"&gt; (shape is not used for this mode)</summary>
		OutputTypeChartColumn3DLine, 
		/// <summary>&lt;Chart kind="0" series="Y" shape="6"&gt;</summary>
		OutputTypeChartTimeline,
	}
}
