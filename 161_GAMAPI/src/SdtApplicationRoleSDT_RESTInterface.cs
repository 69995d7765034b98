/*
 * Wraps an ApplicationRoleSDT so it can be serialized as a data contract under fixed member names
 * and order. Numeric ids and timestamps are turned into strings on get and parsed back on set. The
 * two user fields pass through unchanged. Every property reads and writes the wrapped object held
 * by the base class.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using System.Web.SessionState;
using GeneXus.Utils;
namespace GAM.API
{
	[DataContractAttribute(Name="ApplicationRoleSDT", Namespace="")]
	public class SdtApplicationRoleSDT_RESTInterface : GeneXus.Utils.GxGenericCollectionItem<GAM.API.SdtApplicationRoleSDT> , IRequiresSessionState
	{
		public SdtApplicationRoleSDT_RESTInterface( ) : base()
		{	
		}

		public SdtApplicationRoleSDT_RESTInterface( GAM.API.SdtApplicationRoleSDT psdt ) : base(psdt)
		{	
		}

		#region Non-Primitives Get

		#endregion

		#region Primitives Get

		[DataMember(Name="ApplicationId", Order=0)]
		public  string gxTpr_Applicationid
		{
			get {
				// The id is formatted 12 wide with no decimals, then left-trimmed, so 42 becomes
				// "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
			}

			set {
				// The text is parsed with "." as the decimal separator, then cast to long.
				sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="RoleId", Order=1)]
		public  string gxTpr_Roleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}

			set {
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="DateCreated", Order=2)]
		public  string gxTpr_Datecreated
		{
			get {
				// The timestamp is rendered with TToC2, and the setter parses it back with CToT2.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
			}

			set {
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name="UserCreated", Order=3)]
		public  string gxTpr_Usercreated
		{
			get {
				return sdt.gxTpr_Usercreated;
			}

			set {
				sdt.gxTpr_Usercreated = value;
			}

		}

		[DataMember(Name="DateUpdated", Order=4)]
		public  string gxTpr_Dateupdated
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
			}

			set {
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name="UserUpdated", Order=5)]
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

		#region Md5Hash

		#endregion

		#region Properties
		/// <summary>
		/// This is a typed view of the base class's Sdt: the getter casts it and the setter stores
		/// the value given.
		/// </summary>
		public GAM.API.SdtApplicationRoleSDT sdt
		{
			get { 
				return (GAM.API.SdtApplicationRoleSDT)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// This runs before deserialization fills the members, so the setters have an object to
		/// write into if none was set yet.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new GAM.API.SdtApplicationRoleSDT() ;
			}
		}
		#endregion
	}
}
