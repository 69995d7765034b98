/*
 * Holds the paging, sorting, search and filter settings of a grid request: start and limit as
 * longs; sort, dir and query as strings; and a list of SdtgxuiFilter. XmlSerializer writes the
 * filters as a filters element with one gxuiFilter child per filter. ToJSON emits the six fields
 * in declaration order and ignores includeState.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The gxuiGridParams structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="gxuiGridParams")]
	[XmlType(TypeName="gxuiGridParams", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtgxuiGridParams : GxUserType
	{
		public SdtgxuiGridParams( )
		{
		}

		public SdtgxuiGridParams( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("start", gxTpr_Start, false);
			AddObjectProperty("limit", gxTpr_Limit, false);
			AddObjectProperty("sort", gxTpr_Sort, false);
			AddObjectProperty("dir", gxTpr_Dir, false);
			AddObjectProperty("query", gxTpr_Query, false);
			AddObjectProperty("filters", gxTpr_Filters, false);
		}

		[XmlElement(ElementName="start")]
		public long gxTpr_Start { get; set; } = 0;

		[XmlElement(ElementName="limit")]
		public long gxTpr_Limit { get; set; } = 0;

		[XmlElement(ElementName="sort")]
		public string gxTpr_Sort { get; set; } = "";

		[XmlElement(ElementName="dir")]
		public string gxTpr_Dir { get; set; } = "";

		[XmlElement(ElementName="query")]
		public string gxTpr_Query { get; set; } = "";

		/// <summary>
		/// The collection is created with the object, so a request with no filters serializes an
		/// empty list instead of null, and callers can add to it without creating it first.
		/// </summary>
		[XmlArray(ElementName="filters")]
		[XmlArrayItemAttribute(ElementName="gxuiFilter")]
		public GXBaseCollection<SdtgxuiFilter> gxTpr_Filters { get; set; } = new GXBaseCollection<SdtgxuiFilter>();

		public void initialize( )
		{
		}
	}
}
