/*
 * Adapts an SdtApplicationRole for data-contract serialization by exposing each of its fields as a
 * string property that reads and writes the wrapped object. Numeric ids and dates are converted to
 * text on the way out and parsed back on the way in. A deserialization hook creates the wrapped
 * object before any setter runs. A hash string is serialized after the fields and cached once
 * computed.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Metadata;
namespace GAM.API
{
	[DataContract(Name = @"ApplicationRole", Namespace = "GAM")]
	public class SdtApplicationRole_RESTInterface : GxGenericCollectionItem<SdtApplicationRole>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationRole_RESTInterface(): base()
		{
		}

		public SdtApplicationRole_RESTInterface( SdtApplicationRole psdt ): base(psdt)
		{
		}
		/// <summary>
		/// The getter formats the id with width 9 and no decimals, and LTrim removes the padding,
		/// so 42 becomes "42". The setter parses the text with "." as the decimal separator and
		/// casts the result to int.
		/// </summary>
		[DataMember( Name = "RepId", Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set {
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		/// <summary>
		/// Converted the same way as RepId, but with width 12 and a cast to long.
		/// </summary>
		[DataMember( Name = "AppRoleAppId", Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Approleappid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Approleappid), 12, 0));
			}
			set {
				sdt.gxTpr_Approleappid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "AppRoleRoleId", Order = 2 )]
		[GxSeudo()]
		public  string gxTpr_Approleroleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Approleroleid), 12, 0));
			}
			set {
				sdt.gxTpr_Approleroleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		/// <summary>
		/// The date is converted to text with TToC2 and parsed back with CToT2.
		/// </summary>
		[DataMember( Name = "AppRoleCreDate", Order = 3 )]
		[GxSeudo()]
		public  string gxTpr_Approlecredate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Approlecredate);
			}
			set {
				sdt.gxTpr_Approlecredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = "AppRoleCreUser", Order = 4 )]
		[GxSeudo()]
		public  string gxTpr_Approlecreuser
		{
			get {
				return sdt.gxTpr_Approlecreuser;
			}
			set {
				sdt.gxTpr_Approlecreuser = (string)(value);
			}
		}

		[DataMember( Name = "AppRoleUpdDate", Order = 5 )]
		[GxSeudo()]
		public  string gxTpr_Approleupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Approleupddate);
			}
			set {
				sdt.gxTpr_Approleupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = "AppRoleUpdUser", Order = 6 )]
		[GxSeudo()]
		public  string gxTpr_Approleupduser
		{
			get {
				return sdt.gxTpr_Approleupduser;
			}
			set {
				sdt.gxTpr_Approleupduser = (string)(value);
			}
		}

		/// <summary>
		/// Typed view of the base class's Sdt, which every property above reads and writes through.
		/// </summary>
		public SdtApplicationRole sdt
		{
			get { 
				return (SdtApplicationRole)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
		
		/// <summary>
		/// Data-contract deserialization does not run constructors, so sdt may be null when the
		/// setters fire. This hook creates an empty instance first.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtApplicationRole() ;
			}
		}

		/// <summary>
		/// Order 20 puts the hash after all the fields. The getter calls getHash only while md5Hash
		/// is null and then caches the result. The setter replaces the cached value without
		/// recomputing it.
		/// </summary>
		[DataMember( Name = "gx_md5_hash", Order = 20 )]
		public string Hash
		{
			get {
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = (string)getHash();
				}
				return md5Hash;
			}

			set { 
				md5Hash = value;
			}
		}

		private string md5Hash ;
	}
}
