/*
 * Wraps an application-role record for data-contract (REST) serialization, exposing each field as
 * a string under a fixed member name and order. Numeric ids are written as left-trimmed decimal
 * text and parsed back with "." as the decimal separator, while date-times go through TToC2 and
 * CToT2. Every property reads and writes the wrapped record held by the base class, which a
 * deserialization hook creates when absent.
 */
using GeneXus.Utils;
using System;
using System.Web.SessionState;
using System.Runtime.Serialization;
namespace Jalnora.Security.API
{
	[DataContract(Name = @"ApplicationRoleSDT", Namespace = "")]
	public class SdtApplicationRoleSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationRoleSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationRoleSDT_RESTInterface( ) : base()
		{
		}

		public SdtApplicationRoleSDT_RESTInterface( SdtApplicationRoleSDT psdt ) : base(psdt)
		{
		}

		[DataMember( Name = "ApplicationId", Order = 0 )]
		public  string gxTpr_Applicationid
		{
			get {
				// LTrim strips the leading padding the 12-wide formatting can add, so an id of 42
				// is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
			}

			set {
				// The parsed number is cast to long, so any fractional part is dropped.
				sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "RoleId", Order = 1 )]
		public  string gxTpr_Roleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}

			set {
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "DateCreated", Order = 2 )]
		public  string gxTpr_Datecreated
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}

			set {
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember( Name = "UserCreated", Order = 3 )]
		public  string gxTpr_Usercreated
		{
			get {
				return sdt.gxTpr_Usercreated ;
			}

			set {
				sdt.gxTpr_Usercreated = value;
			}

		}

		[DataMember( Name = "DateUpdated", Order = 4 )]
		public  string gxTpr_Dateupdated
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
			}

			set {
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember( Name = "UserUpdated", Order = 5 )]
		public  string gxTpr_Userupdated
		{
			get {
				return sdt.gxTpr_Userupdated ;
			}

			set {
				sdt.gxTpr_Userupdated = value;
			}

		}

		public SdtApplicationRoleSDT sdt
		{
			get {
				return (SdtApplicationRoleSDT)Sdt;
			}

			set {
				Sdt = value;
			}

		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Runs before members are read in, so the setters have a record to write into.
			if ( sdt == null )
			{
				sdt = new SdtApplicationRoleSDT() ;
			}
		}

	}
}
