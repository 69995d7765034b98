/*
 * Holds a reference to one object to open: a KB name, a short version id, an object type string
 * and a long object id. XML serialization maps them to elements, and ToJSON writes them as
 * properties of the same names in that order.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The OpenObjectAction structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="OpenObjectAction")]
	[XmlType(TypeName="OpenObjectAction", Namespace="NormeTra_Manager")]
	[Serializable]
	public class SdtOpenObjectAction : GxUserType
	{
		public SdtOpenObjectAction( )
		{
		}

		/// <summary>
		/// The context form records the calling assembly and then runs initialize, which sets
		/// nothing here. The parameterless form assigns no context in this class.
		/// </summary>
		public SdtOpenObjectAction( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("KBName", gxTpr_Kbname, false);
			AddObjectProperty("VersionId", gxTpr_Versionid, false);
			AddObjectProperty("ObjectType", gxTpr_Objecttype, false);
			AddObjectProperty("ObjectId", gxTpr_Objectid, false);
		}

		[XmlElement(ElementName="KBName")]
		public string gxTpr_Kbname { get; set; } = "";

		[XmlElement(ElementName="VersionId")]
		public short gxTpr_Versionid { get; set; } = 0;

		[XmlElement(ElementName="ObjectType")]
		public string gxTpr_Objecttype { get; set; } = "";

		[XmlElement(ElementName="ObjectId")]
		public long gxTpr_Objectid { get; set; } = 0;

		public void initialize( )
		{
		}
	}
}
