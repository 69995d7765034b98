/*
 * Exposes a role record as a DataContract shape for REST requests and responses by wrapping an
 * SdtRole held in the base class. Numbers and dates are carried as strings and converted in each
 * getter and setter, and the two child collections are wrapped in their own REST item types.
 * Before deserialization fills the properties, a wrapped SdtRole is created if none exists. A
 * gx_md5_hash member carries a hash that is computed once per instance.
 */
using System.Web;
using System.Web.Services;
using System.Web.SessionState; 
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using System.Runtime.Serialization;
using GeneXus.Programs;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name=@"Role", Namespace="jalnora.security")]
	public class SdtRole_RESTInterface : GxGenericCollectionItem<SdtRole>, IRequiresSessionState
	{
		string md5Hash;
		public SdtRole_RESTInterface()
		{
		}

		public SdtRole_RESTInterface( SdtRole psdt ): base(psdt) 
		{
		}

		#region Json
		[DataMember(Name="RepId", Order=0)]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get {
				// Str pads the number to a width of 9 and LTrim removes the padding, so RepId 42
				// becomes "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}

			set {
				// The text is parsed with "." as the decimal separator and narrowed to int, so
				// "42" becomes 42.
				sdt.gxTpr_Repid= (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="RoleId", Order=1)]
		[GxSeudo()]
		public  string gxTpr_Roleid
		{
			get {
				// RoleId uses a width of 12 and maps to a long, unlike the 9-wide int IDs.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}

			set {
				sdt.gxTpr_Roleid= (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="RoleGUID", Order=2)]
		[GxSeudo()]
		public  string gxTpr_Roleguid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Roleguid);
			}

			set {
				sdt.gxTpr_Roleguid= value;
			}
		}

		[DataMember(Name="RoleExtId", Order=3)]
		[GxSeudo()]
		public  string gxTpr_Roleextid
		{
			get {
				return sdt.gxTpr_Roleextid;
			}

			set {
				sdt.gxTpr_Roleextid= value;
			}
		}

		[DataMember(Name="RoleName", Order=4)]
		[GxSeudo()]
		public  string gxTpr_Rolename
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Rolename);
			}

			set {
				sdt.gxTpr_Rolename= value;
			}
		}

		[DataMember(Name="RoleDsc", Order=5)]
		[GxSeudo()]
		public  string gxTpr_Roledsc
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Roledsc);
			}

			set {
				sdt.gxTpr_Roledsc= value;
			}
		}

		[DataMember(Name="RoleSecPolId", Order=6)]
		[GxSeudo()]
		public  string gxTpr_Rolesecpolid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Rolesecpolid), 9, 0));
			}

			set {
				sdt.gxTpr_Rolesecpolid= (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="Lng", Order=7)]
		public GxGenericCollection<SdtRole_Language_RESTInterface> gxTpr_Lng
		{
			get {
				// Each get builds a new wrapper over the SdtRole's language collection.
				return new GxGenericCollection<SdtRole_Language_RESTInterface>(sdt.gxTpr_Lng);
			}

			set {
				// The set copies the incoming items into the existing SdtRole collection instead
				// of replacing it.
				value.LoadCollection(sdt.gxTpr_Lng);
			}
		}

		[DataMember(Name="Prop", Order=8)]
		public GxGenericCollection<SdtRole_Property_RESTInterface> gxTpr_Prop
		{
			get {
				return new GxGenericCollection<SdtRole_Property_RESTInterface>(sdt.gxTpr_Prop);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Prop);
			}
		}

		[DataMember(Name="RoleCreDate", Order=9)]
		[GxSeudo()]
		public  string gxTpr_Rolecredate
		{
			get {
				// Dates go through DateTimeUtil.TToC2 and CToT2 in both directions, so the string
				// form round-trips.
				return DateTimeUtil.TToC2( sdt.gxTpr_Rolecredate);
			}

			set {
				sdt.gxTpr_Rolecredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="RoleCreUser", Order=10)]
		[GxSeudo()]
		public  string gxTpr_Rolecreuser
		{
			get {
				return sdt.gxTpr_Rolecreuser;
			}

			set {
				sdt.gxTpr_Rolecreuser= value;
			}
		}

		[DataMember(Name="RoleUpdDate", Order=11)]
		[GxSeudo()]
		public  string gxTpr_Roleupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleupddate);
			}

			set {
				sdt.gxTpr_Roleupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="RoleUpdUser", Order=12)]
		[GxSeudo()]
		public  string gxTpr_Roleupduser
		{
			get {
				return sdt.gxTpr_Roleupduser;
			}

			set {
				sdt.gxTpr_Roleupduser= value;
			}
		}

		#endregion

		public SdtRole sdt
		{
			get { 
				return (SdtRole)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization does not run the constructor, so sdt would be null when the
		/// property setters run. This callback creates a blank SdtRole first.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRole();
			}
		}

		[DataMember(Name="gx_md5_hash", Order=34)]
		public string Hash
		{
			get {
				// The hash is computed by getHash only while nothing has been stored. A value set
				// by a client, or one computed earlier, is returned as it is.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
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
