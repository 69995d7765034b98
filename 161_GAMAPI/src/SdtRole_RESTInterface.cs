/*
 * Exposes an SdtRole as a data contract named Role in the GAM namespace, turning each field of the
 * wrapped object into a string property. Getters format numbers, trim text or convert dates out of
 * the object held by the base class, and setters parse strings back into it. Deserialization first
 * makes sure a wrapped object exists, then fills it through the setters, while a hash member is
 * computed on demand and cached.
 */
using System.Web;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Web.Services;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	[DataContract(Name = @"Role", Namespace = "GAM")]
	public class SdtRole_RESTInterface : GxGenericCollectionItem<SdtRole>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRole_RESTInterface( ) : base()
		{
		}

		public SdtRole_RESTInterface( SdtRole psdt ) : base(psdt)
		{
		}
		[GxSeudo()]
		[DataMember(Name = @"RepId", Order = 0)]
		public  string gxTpr_Repid
		{
			get {
				// Formatted with width 9 and no decimals, then left-trimmed, so a RepId of 42 is
				// sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set {
				// Parses with "." as the decimal separator, and the int cast drops any fraction,
				// so "12.7" stores 12.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleId", Order = 1)]
		public  string gxTpr_Roleid
		{
			get {
				// Same scheme as RepId, but with width 12 and a long to fit the wider id.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}
			set {
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleGUID", Order = 2)]
		public  string gxTpr_Roleguid
		{
			get {
				// Trailing spaces are trimmed on output while the setter stores text unchanged, so
				// a value with trailing blanks does not round-trip exactly.
				return StringUtil.RTrim( sdt.gxTpr_Roleguid);
			}
			set {
				sdt.gxTpr_Roleguid = value;
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleExtId", Order = 3)]
		public  string gxTpr_Roleextid
		{
			get {
				return sdt.gxTpr_Roleextid;
			}
			set {
				sdt.gxTpr_Roleextid = value;
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleDsc", Order = 4)]
		public  string gxTpr_Roledsc
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Roledsc);
			}
			set {
				sdt.gxTpr_Roledsc = value;
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleSecPolId", Order = 5)]
		public  string gxTpr_Rolesecpolid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Rolesecpolid), 9, 0));
			}
			set {
				sdt.gxTpr_Rolesecpolid = (int)(NumberUtil.Val( value, "."));
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleCreDate", Order = 6)]
		public  string gxTpr_Rolecredate
		{
			get {
				// Date-times travel as text: TToC2 formats here and CToT2 parses in the setter.
				return DateTimeUtil.TToC2( sdt.gxTpr_Rolecredate);
			}
			set {
				sdt.gxTpr_Rolecredate = DateTimeUtil.CToT2( value);
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleCreUser", Order = 7)]
		public  string gxTpr_Rolecreuser
		{
			get {
				return sdt.gxTpr_Rolecreuser;
			}
			set {
				sdt.gxTpr_Rolecreuser = value;
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleUpdDate", Order = 8)]
		public  string gxTpr_Roleupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleupddate);
			}
			set {
				sdt.gxTpr_Roleupddate = DateTimeUtil.CToT2( value);
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleUpdUser", Order = 9)]
		public  string gxTpr_Roleupduser
		{
			get {
				return sdt.gxTpr_Roleupduser;
			}
			set {
				sdt.gxTpr_Roleupduser = value;
			}
		}
		[GxSeudo()]
		[DataMember(Name = @"RoleDscLocalized", Order = 10)]
		public  string gxTpr_Roledsclocalized
		{
			get {
				return sdt.gxTpr_Roledsclocalized;
			}
			set {
				sdt.gxTpr_Roledsclocalized = value;
			}
		}
		#region Original code
		public SdtRole sdt
		{
			get 
			{
				return (SdtRole)Sdt;
			}
			set 
			{
				Sdt = value;
			}
		}
		/// <summary>
		/// Data contract deserialization does not run constructors, so the setters would otherwise
		/// reach a null wrapped object; this creates an empty SdtRole before any member is
		/// assigned.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRole() ;
			}
		}
		#endregion
		#region GeneXusJsonHash
		private string md5Hash;
		
		[DataMember(Name = "gx_md5_hash", Order=30)]
		public string Hash
		{
			get {
				// Computed by getHash on the first read while nothing is stored, then cached; a
				// value assigned through the setter is returned unchanged, and Order 30 places it
				// after the role members.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = getHash();
				}
				return md5Hash;
			}
			
			set {
				md5Hash = value ;
			}
		}
		#endregion
	}
}
