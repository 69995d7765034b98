using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserHisPwd structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="UserHisPwd")]
	[XmlType(TypeName="UserHisPwd", Namespace="GAM")]
	[Serializable]
	public class SdtUserHisPwd : GxUserType
	{
		public SdtUserHisPwd( )
		{
		}

		public SdtUserHisPwd( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("UserId", gxTpr_Userid, false);
			AddObjectProperty("UserHisPwdDate", gxTpr_Userhispwddate, false);
			AddObjectProperty("UserHisPwdPwd", gxTpr_Userhispwdpwd, false);
		}

		[XmlElement(ElementName="UserId")]
		public long gxTpr_Userid { get; set; }

		[XmlElement(ElementName="UserHisPwdDate")]
		public DateTime gxTpr_Userhispwddate { get; set; }

		[XmlElement(ElementName="UserHisPwdPwd")]
		public string gxTpr_Userhispwdpwd { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
