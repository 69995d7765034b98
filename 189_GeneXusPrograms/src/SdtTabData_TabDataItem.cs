/*
 * Holds one tab as code, description and link strings, all starting empty. The JSON keys are the
 * plain field names. The XML root and type name is TabData.TabDataItem, with a dot, not the class
 * name.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The TabData_TabDataItem structure (a tab of the master page's tab bar):
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="TabData.TabDataItem")]
	[XmlType(TypeName="TabData.TabDataItem", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtTabData_TabDataItem : GxUserType
	{
		public SdtTabData_TabDataItem( )
		{
		}

		public SdtTabData_TabDataItem( IGxContext context )
		{
			// Stores the calling assembly in an inherited field; the parameterless constructor
			// leaves it unset.
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes Code, Description and Link in that order; includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Code", gxTpr_Code, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("Link", gxTpr_Link, false);
		}

		[XmlElement(ElementName="Code")]
		public string gxTpr_Code { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		[XmlElement(ElementName="Link")]
		public string gxTpr_Link { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
