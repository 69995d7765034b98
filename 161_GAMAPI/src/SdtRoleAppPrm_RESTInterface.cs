/*
 * Exposes an SdtRoleAppPrm as a REST data contract named RoleAppPrm, delegating every member to
 * the wrapped object reached through sdt. Numeric ids travel as trimmed decimal text, date-times
 * as text, and flags as booleans. Its Property list is exposed as a collection of
 * SdtRoleAppPrm_Property_RESTInterface wrappers, so nested items follow the same mapping. A
 * gx_md5_hash member is serialized after the others and is computed lazily from the base's
 * getHash.
 */
using System.Data.Services;
using System.Data.Services.Common;
using System.Data.Services.Providers;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API
{
	[DataContract(Name="RoleAppPrm", Namespace="GAM")]
	public class SdtRoleAppPrm_RESTInterface : GxGenericCollectionItem<SdtRoleAppPrm>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleAppPrm_RESTInterface()
		{
		}

		public SdtRoleAppPrm_RESTInterface( SdtRoleAppPrm psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[GxSeudo()]
		[DataMember(Name="RepId", Order=0)]
		public  string gxTpr_Repid
		{
			get {
				// Str pads the id to width 9 with no decimals and LTrim strips that padding, so
				// RepId 42 is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set {
				// Val parses with "." as the decimal separator and the cast truncates, so "42.9"
				// stores 42; text beyond int range makes the explicit decimal-to-int cast throw
				// OverflowException.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleId", Order=1)]
		public  string gxTpr_Roleid
		{
			get {
				// RoleId, AppId and AppTypePrmId use the same scheme with width 12 and long
				// storage.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}
			set {
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[GxSeudo()]
		[DataMember(Name="AppId", Order=2)]
		public  string gxTpr_Appid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0));
			}
			set {
				sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[GxSeudo()]
		[DataMember(Name="AppTypePrmId", Order=3)]
		public  string gxTpr_Apptypeprmid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeprmid), 12, 0));
			}
			set {
				sdt.gxTpr_Apptypeprmid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[GxSeudo()]
		[DataMember(Name="AppTypePrmName", Order=4)]
		public  string gxTpr_Apptypeprmname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Apptypeprmname);
			}
			set {
				sdt.gxTpr_Apptypeprmname = value;
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmType", Order=5)]
		public  string gxTpr_Roleappprmtype
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Roleappprmtype);
			}
			set {
				sdt.gxTpr_Roleappprmtype = value;
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmInh", Order=6)]
		public  bool gxTpr_Roleappprminh
		{
			get {
				return sdt.gxTpr_Roleappprminh;
			}
			set {
				sdt.gxTpr_Roleappprminh = value;
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmAllItems", Order=7)]
		public  bool gxTpr_Roleappprmallitems
		{
			get {
				return sdt.gxTpr_Roleappprmallitems;
			}
			set {
				sdt.gxTpr_Roleappprmallitems = value;
			}
		}

		[DataMember(Name="Property", Order=8)]
		public GxGenericCollection<SdtRoleAppPrm_Property_RESTInterface> gxTpr_Property
		{
			get {
				// Each read builds a new wrapper collection around sdt.gxTpr_Property rather than
				// caching one.
				return new GxGenericCollection<SdtRoleAppPrm_Property_RESTInterface>(sdt.gxTpr_Property);
			}
			set {
				// The setter keeps the existing list reference and passes sdt.gxTpr_Property to
				// the incoming collection's LoadCollection.
				value.LoadCollection(sdt.gxTpr_Property);
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmCreDate", Order=9)]
		public  string gxTpr_Roleappprmcredate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleappprmcredate);
			}
			set {
				sdt.gxTpr_Roleappprmcredate = DateTimeUtil.CToT2( value);
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmCreUser", Order=10)]
		public  string gxTpr_Roleappprmcreuser
		{
			get {
				return sdt.gxTpr_Roleappprmcreuser;
			}
			set {
				sdt.gxTpr_Roleappprmcreuser = value;
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmUpdDate", Order=11)]
		public  string gxTpr_Roleappprmupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleappprmupddate);
			}
			set {
				sdt.gxTpr_Roleappprmupddate = DateTimeUtil.CToT2( value);
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmUpdUser", Order=12)]
		public  string gxTpr_Roleappprmupduser
		{
			get {
				return sdt.gxTpr_Roleappprmupduser;
			}
			set {
				sdt.gxTpr_Roleappprmupduser = value;
			}
		}
		#endregion

		#region Sdt

		public SdtRoleAppPrm sdt
		{
			get { 
				return (SdtRoleAppPrm)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer skips constructors, so without this hook the setters above would
		/// write through a null sdt during deserialization.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRoleAppPrm() ;
			}
		}
		#endregion

		/// <summary>
		/// Order 31 places the hash after all other members, whose orders run from 0 to 12.
		/// </summary>
		[DataMember(Name="gx_md5_hash", Order=31)]
		public string Hash
		{
			get {
				// getHash runs only while no hash is stored, and its result is then cached. A
				// value set by a client replaces the cached one and is returned unchanged.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = getHash();
				}
				return md5Hash ;
			}

			set { 
				md5Hash = value;
			}
		}

		private	string md5Hash ; 
	}
}
