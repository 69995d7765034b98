/*
 * Wraps a user membership application role object for REST transport and exposes each of its
 * fields as a string data member. Numeric identifiers become trimmed decimal text on read and are
 * parsed back on write. Dates use the framework's text conversions, and user fields pass through
 * unchanged. Every property works on the wrapped object through sdt, so that object must exist
 * before any setter runs.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Http;
using System.Web.SessionState;
using GeneXus.Application;
namespace GAM.API
{
	[DataContract(Name = @"UserMemAppRole", Namespace = "GAM")]
	public class SdtUserMemAppRole_RESTInterface : GxGenericCollectionItem<SdtUserMemAppRole>, IRequiresSessionState
	{
		string md5Hash;
		public SdtUserMemAppRole_RESTInterface( ) : base()
		{	
		}

		public SdtUserMemAppRole_RESTInterface( SdtUserMemAppRole psdt ) : base(psdt)
		{	
		}

		[DataMember( Name = "UserId" , Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Userid
		{
			get {
				// Str pads to width 12 with no decimals, and LTrim removes the padding, so an id
				// of 42 becomes "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userid), 12, 0));
			}
			set {
				// Val parses with "." as the decimal separator, and the cast to long drops any
				// fraction, so "7.9" stores 7.
				sdt.gxTpr_Userid = (long)(NumberUtil.Val( value, "."));
			}}



		[DataMember( Name = "RepId" , Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get {
				// Uses width 9, unlike the width 12 used for the long identifiers.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set {
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}}



		[DataMember( Name = "UserMemAppRoleAppId" , Order = 2 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleappid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Usermemapproleappid), 12, 0));
			}
			set {
				sdt.gxTpr_Usermemapproleappid = (long)(NumberUtil.Val( value, "."));
			}}



		[DataMember( Name = "UserMemAppRoleRoleId" , Order = 3 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleroleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Usermemapproleroleid), 12, 0));
			}
			set {
				sdt.gxTpr_Usermemapproleroleid = (long)(NumberUtil.Val( value, "."));
			}}



		[DataMember( Name = "UserMemAppRoleCreDate" , Order = 4 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapprolecredate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Usermemapprolecredate);
			}
			set {
				sdt.gxTpr_Usermemapprolecredate = DateTimeUtil.CToT2( value);
			}}



		[DataMember( Name = "UserMemAppRoleCreUser" , Order = 5 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapprolecreuser
		{
			get {
				return sdt.gxTpr_Usermemapprolecreuser;
			}
			set {
				sdt.gxTpr_Usermemapprolecreuser = value;
			}}



		[DataMember( Name = "UserMemAppRoleUpdDate" , Order = 6 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Usermemapproleupddate);
			}
			set {
				sdt.gxTpr_Usermemapproleupddate = DateTimeUtil.CToT2( value);
			}}



		[DataMember( Name = "UserMemAppRoleUpdUser" , Order = 7 )]
		[GxSeudo()]
		public  string gxTpr_Usermemapproleupduser
		{
			get {
				return sdt.gxTpr_Usermemapproleupduser;
			}
			set {
				sdt.gxTpr_Usermemapproleupduser = value;
			}}



		public SdtUserMemAppRole sdt
		{
			get { 
				return (SdtUserMemAppRole)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Data contract deserialization creates the object without running a constructor, so
			// the wrapped object is created here before the property setters write into it.
			if ( sdt == null )
			{
				sdt = new SdtUserMemAppRole() ;
			}
		}

		[DataMember( Name = "gx_md5_hash", Order = 22 )]
		public string Hash
		{
			get {
				// The hash is computed on the first read while it is unset and is then cached. A
				// value assigned through the setter is returned unchanged.
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = getHash();
				}
				return md5Hash;
			}

			set {
				md5Hash = value;
			}
		}
	}
}
