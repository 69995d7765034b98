/*
 * Holds one past-password entry: a user id, a date and stored password text. The context
 * constructor binds it to the userhispwd_bc component through the class loader. The type has no
 * Load or GetBCKey. ToJSON writes the three data fields whether or not includeState is set, so
 * Mode appears only in XML.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The UserHisPwd structure:
	/// the fields its callers use, their JSON form, bound to its business component userhispwd_bc.
	/// </summary>
	[XmlRoot(ElementName="UserHisPwd")]
	[XmlType(TypeName="UserHisPwd", Namespace="GAM")]
	[Serializable]
	public class SdtUserHisPwd : GxSilentTrnSdt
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

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		public void initialize( )
		{
			// Same binding steps as the other bound types: find the component, initialize it, bind
			// this SDT, store it as the transaction, then start it in mode INS.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "userhispwd", "GAM.API.userhispwd_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			obj.SetMode("INS");
		}
	}
}
