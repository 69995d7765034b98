/*
 * Holds a filter on one data field: the field's name, a NullIncluded flag and a nested
 * NotNullValues object. All three are XmlElement members, so XML and JSON carry the same content.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A filter on the values of one data field: whether the null value passes, and the not-null values included or excluded.</summary>
	[XmlRoot(ElementName="gxpl_Filter")]
	[XmlType(TypeName="gxpl_Filter", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_Filter : GxUserType
	{
		public Sdtgxpl_Filter( )
		{
		}

		public Sdtgxpl_Filter( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("DataField", gxTpr_Datafield, false);
			AddObjectProperty("NullIncluded", gxTpr_Nullincluded, false);
			AddObjectProperty("NotNullValues", gxTpr_Notnullvalues, false);
		}

		[XmlElement(ElementName="DataField")]
		public string gxTpr_Datafield { get; set; } = "";

		/// <summary>
		/// Defaults to false, so a new filter starts with the null value not included.
		/// </summary>
		[XmlElement(ElementName="NullIncluded")]
		public bool gxTpr_Nullincluded { get; set; } = false;

		[XmlElement(ElementName="NotNullValues")]
		public Sdtgxpl_Filter_NotNullValues gxTpr_Notnullvalues
		{
			// Created on first read with this filter's context, so ToJSON always writes an object
			// here, never null.
			get { return gxTv_Sdtgxpl_Filter_Notnullvalues ?? (gxTv_Sdtgxpl_Filter_Notnullvalues = new Sdtgxpl_Filter_NotNullValues(context)); }
			set { gxTv_Sdtgxpl_Filter_Notnullvalues = value; }
		}
		Sdtgxpl_Filter_NotNullValues gxTv_Sdtgxpl_Filter_Notnullvalues;
	}
}
