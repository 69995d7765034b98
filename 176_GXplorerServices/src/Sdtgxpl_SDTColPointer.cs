/*
 * Holds two integers, Index and Max, both starting at 0 and written under the same names in XML
 * and JSON. They are plain auto-properties: nothing here keeps Index within Max, rejects negatives
 * or advances Index. The code that moves the pointer has to keep that range itself.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A position in a collection of a generic SDT while it is flattened into rows.</summary>
	[XmlRoot(ElementName="gxpl_SDTColPointer")]
	[XmlType(TypeName="gxpl_SDTColPointer", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_SDTColPointer : GxUserType
	{
		public Sdtgxpl_SDTColPointer( )
		{
		}

		public Sdtgxpl_SDTColPointer( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Index", gxTpr_Index, false);
			AddObjectProperty("Max", gxTpr_Max, false);
		}

		[XmlElement(ElementName="Index")]
		public int gxTpr_Index { get; set; } = 0;

		[XmlElement(ElementName="Max")]
		public int gxTpr_Max { get; set; } = 0;
	}
}
