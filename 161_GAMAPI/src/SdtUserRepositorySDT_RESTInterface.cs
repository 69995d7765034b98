/*
 * Exposes a SdtUserRepositorySDT to data-contract serialization under the contract name
 * UserRepositorySDT in namespace GAM. It forwards each data member to the instance held by the
 * base collection item. Numeric ids travel as strings and dates as text, converted on every get
 * and set, so the wrapped object keeps its typed values.
 */
using System.Web;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using System.Runtime.Serialization;
using GAM.API;
using GeneXus.Utils;
using GeneXus.Http.Client;
namespace GAM.API
{
	/// <summary>
	/// SdtUserRepositorySDT_RESTInterface
	/// </summary>
	[DataContract(Name = @"UserRepositorySDT", Namespace = "GAM")]
	public class SdtUserRepositorySDT_RESTInterface : GxGenericCollectionItem<SdtUserRepositorySDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserRepositorySDT_RESTInterface() : base()
		{
		}

		public SdtUserRepositorySDT_RESTInterface( SdtUserRepositorySDT psdt ) : base(psdt)
		{
		}

		#region Json
		[DataMemberAttribute(Name = "UserId", Order = 0)]
		public  string gxTpr_Userid
		{
			get {
				// Formats the id as a whole number of up to 12 digits and strips the leading blank
				// padding, so 42 is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userid), 12, 0));
			}
			set {
				// Parses the text with "." as the decimal separator and casts to long, which drops
				// any fraction.
				sdt.gxTpr_Userid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute(Name = "SecurityPolicyId", Order = 1)]
		public  string gxTpr_Securitypolicyid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Securitypolicyid), 9, 0));
			}
			set {
				sdt.gxTpr_Securitypolicyid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute(Name = "RoleId", Order = 2)]
		public  string gxTpr_Roleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}
			set {
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute(Name = "DateCreated", Order = 3)]

		public string gxTpr_Datecreated
		{
			get  {
				// Dates pass through DateTimeUtil text conversions in both directions, so incoming
				// text must be in a form CToT2 accepts.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
			}
			set {
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMemberAttribute(Name = "UserCreated", Order = 4)]
		public  string gxTpr_Usercreated
		{
			get {
				return sdt.gxTpr_Usercreated; 
			}
			set {
				sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMemberAttribute(Name = "DateUpdated", Order = 5)]

		public string gxTpr_Dateupdated
		{
			get  {
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
			}
			set {
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMemberAttribute(Name = "UserUpdated", Order = 6)]
		public  string gxTpr_Userupdated
		{
			get {
				return sdt.gxTpr_Userupdated; 
			}
			set {
				sdt.gxTpr_Userupdated = value;
			}
		}


		#endregion

		public SdtUserRepositorySDT sdt
		{
			get {
				return (SdtUserRepositorySDT)Sdt;
			}
			set {
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// The data-contract serializer creates the object without running a constructor, so
			// sdt would be null when the setters run; this hook runs first and gives them an empty
			// instance.
			if ( sdt == null )
			{
				sdt = new SdtUserRepositorySDT() ;
			}
		}
	}
}
