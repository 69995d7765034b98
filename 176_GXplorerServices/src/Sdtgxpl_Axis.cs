using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>Where a field is shown: its axis type (Rows, Columns, Data, Pages, Hidden) and its position on that axis.</summary>
	[XmlRoot(ElementName="gxpl_Axis")]
	[XmlType(TypeName="gxpl_Axis", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_Axis : GxUserType
	{
		public Sdtgxpl_Axis( )
		{
		}

		public Sdtgxpl_Axis( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("Position", gxTpr_Position, false);
		}

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="Position")]
		public int gxTpr_Position { get; set; } = 0;
	}
}
