/*
 * Stores one index ordering as two strings, DataField and Type, which XmlSerializer and ToJSON
 * both write under the same names. Nothing here checks that DataField names an existing field or
 * that Type holds a known value.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>One ordering of an index: the data field and its order type.</summary>
	[XmlRoot(ElementName="gxpl_IndexOrder")]
	[XmlType(TypeName="gxpl_IndexOrder", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_IndexOrder : GxUserType
	{
		public Sdtgxpl_IndexOrder( )
		{
		}

		public Sdtgxpl_IndexOrder( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("DataField", gxTpr_Datafield, false);
			AddObjectProperty("Type", gxTpr_Type, false);
		}

		[XmlElement(ElementName="DataField")]
		public string gxTpr_Datafield { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";
	}
}
