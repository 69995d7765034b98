using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The Repository_RepositoryNumerators structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="Repository_RepositoryNumerators")]
	[XmlType(TypeName="Repository_RepositoryNumerators", Namespace="GAM")]
	[Serializable]
	public class SdtRepository_RepositoryNumerators : GxUserType
	{
		public SdtRepository_RepositoryNumerators( )
		{
		}

		public SdtRepository_RepositoryNumerators( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepNumId", gxTpr_Repnumid, false);
			AddObjectProperty("RepNumLast", gxTpr_Repnumlast, false);
			AddObjectProperty("RepNumDate", gxTpr_Repnumdate, false);
		}

		[XmlElement(ElementName="RepNumId")]
		public string gxTpr_Repnumid { get; set; } = "";

		[XmlElement(ElementName="RepNumLast")]
		public long gxTpr_Repnumlast { get; set; }

		[XmlElement(ElementName="RepNumDate")]
		public DateTime gxTpr_Repnumdate { get; set; }

		public void initialize( )
		{
		}
	}
}
