/*
 * Holds the UI's view of a session as plain values: session id, user id and name, location of the
 * current knowledge base, and id of the current version. They serialize under the same XML element
 * names and JSON keys, in that order. Strings start empty and the version id starts at 0.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The UIContext structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="UIContext")]
	[XmlType(TypeName="UIContext", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtUIContext : GxUserType
	{
		public SdtUIContext( )
		{
		}

		public SdtUIContext( IGxContext context )
		{
			this.context = context;
			// Stores the calling assembly in an inherited field; the parameterless constructor
			// leaves it and the context unset.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("SessionId", gxTpr_Sessionid, false);
			AddObjectProperty("UserId", gxTpr_Userid, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("CurrentKBLocation", gxTpr_Currentkblocation, false);
			AddObjectProperty("CurrentVersionId", gxTpr_Currentversionid, false);
		}

		[XmlElement(ElementName="SessionId")]
		public string gxTpr_Sessionid { get; set; } = "";

		[XmlElement(ElementName="UserId")]
		public string gxTpr_Userid { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="CurrentKBLocation")]
		public string gxTpr_Currentkblocation { get; set; } = "";

		/// <summary>
		/// A long, unlike the int id exposed by the knowledge-base version wrapper.
		/// </summary>
		[XmlElement(ElementName="CurrentVersionId")]
		public long gxTpr_Currentversionid { get; set; } = 0;

		public void initialize( )
		{
		}
	}
}
