/*
 * Exposes a SdtWebSessionLoginsdt to data-contract serialization as WebSessionLoginsdt in
 * namespace GAM. It forwards its four string members to the instance held by the base collection
 * item.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http.Client;
namespace GAM.API
{
	/// <summary>
	/// SdtWebSessionLoginsdt_RESTInterface
	/// </summary>
	[DataContract(Name = @"WebSessionLoginsdt", Namespace = "GAM")]
	public class SdtWebSessionLoginsdt_RESTInterface : GxGenericCollectionItem<SdtWebSessionLoginsdt>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWebSessionLoginsdt_RESTInterface() : base()
		{
		}

		public SdtWebSessionLoginsdt_RESTInterface( SdtWebSessionLoginsdt psdt ) : base(psdt)
		{
		}

		#region Json
		[DataMemberAttribute(Name = "UserLogin", Order = 0)]
		public  string gxTpr_Userlogin
		{
			get {
				return sdt.gxTpr_Userlogin; 
			}
			set {
				sdt.gxTpr_Userlogin = value;
			}
		}

		[DataMemberAttribute(Name = "UserName", Order = 1)]
		public  string gxTpr_Username
		{
			get {
				return sdt.gxTpr_Username; 
			}
			set {
				sdt.gxTpr_Username = value;
			}
		}

		[DataMemberAttribute(Name = "RememberUser", Order = 2)]
		public  string gxTpr_Rememberuser
		{
			get {
				// Only RememberUser is right-trimmed on the way out, while its setter stores the
				// text as given, so a stored "ab  " is sent back as "ab".
				return StringUtil.RTrim( sdt.gxTpr_Rememberuser); 
			}
			set {
				sdt.gxTpr_Rememberuser = value;
			}
		}

		[DataMemberAttribute(Name = "FromURL", Order = 3)]
		public  string gxTpr_Fromurl
		{
			get {
				return sdt.gxTpr_Fromurl; 
			}
			set {
				sdt.gxTpr_Fromurl = value;
			}
		}


		#endregion

		public SdtWebSessionLoginsdt sdt
		{
			get {
				return (SdtWebSessionLoginsdt)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Runs before the member setters because the data-contract serializer skips
			// constructors; without it every setter would dereference a null sdt.
			if ( sdt == null )
			{
				sdt = new SdtWebSessionLoginsdt() ;
			}
		}
	}
}
