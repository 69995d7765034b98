/*
 * Carries five connection strings that serialize under the same names in XML and JSON: XmlElement
 * maps each gxTpr_ property to its element, and ToJSON adds the same five names in the same order.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A connection given at run time: data store name, user, password and the connection data.</summary>
	[XmlRoot(ElementName="gxpl_ConnectionInfo")]
	[XmlType(TypeName="gxpl_ConnectionInfo", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_ConnectionInfo : GxUserType
	{
		public Sdtgxpl_ConnectionInfo( )
		{
		}

		public Sdtgxpl_ConnectionInfo( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Datastore", gxTpr_Datastore, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
			AddObjectProperty("ConnectionData", gxTpr_Connectiondata, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Datastore")]
		public string gxTpr_Datastore { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";

		[XmlElement(ElementName="ConnectionData")]
		public string gxTpr_Connectiondata { get; set; } = "";
	}
}
