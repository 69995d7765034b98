/*
 * Exposes a SdtRoleMemRole to a data-contract serializer as a REST item, with each property
 * converting between the wrapped object's typed values and strings. Numbers travel as trimmed
 * integer text and dates go through DateTimeUtil text conversion. The wrapped object sits in the
 * base class's Sdt and is reached through sdt. A deserializing hook creates it first so the
 * setters have a target, and the hash is computed on its first read.
 */
using GeneXus.Application;
using GeneXus.Utils;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.Web;
namespace GAM.API
{
	[DataContract(Name = @"RoleMemRole", Namespace = "GAM")]
	public class SdtRoleMemRole_RESTInterface : GxGenericCollectionItem<SdtRoleMemRole>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleMemRole_RESTInterface(): base()
		{
		}

		public SdtRoleMemRole_RESTInterface( SdtRoleMemRole psdt ): base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name = "RepId", Order = 0)]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get {
				// Str pads to width 9 with no decimals, and LTrim drops the leading blanks, so 42
				// is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}

			set {
				 // Val reads "." as the decimal separator, and the int cast drops any fraction, so
				 // "7.9" is stored as 7.
				 sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = "RoleMemRoleParRoleId", Order = 1)]
		[GxSeudo()]
		public  string gxTpr_Rolememroleparroleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Rolememroleparroleid), 9, 0));
			}

			set {
				 sdt.gxTpr_Rolememroleparroleid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = "RoleMemRoleChlRoleId", Order = 2)]
		[GxSeudo()]
		public  string gxTpr_Rolememrolechlroleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Rolememrolechlroleid), 9, 0));
			}

			set {
				 sdt.gxTpr_Rolememrolechlroleid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = "RoleMemRoleCreDate", Order = 3)]
		[GxSeudo()]
		public string gxTpr_Rolememrolecredate
		{
			get {
				return  DateTimeUtil.TToC2( sdt.gxTpr_Rolememrolecredate) ;
			}

			set {
				sdt.gxTpr_Rolememrolecredate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name = "RoleMemRoleCreUser", Order = 4)]
		[GxSeudo()]
		public  string gxTpr_Rolememrolecreuser
		{
			get {
				// RTrim strips trailing blanks from the stored text before it is sent.
				return StringUtil.RTrim( sdt.gxTpr_Rolememrolecreuser);
			}

			set {
				 sdt.gxTpr_Rolememrolecreuser = value;
			}
		}

		[DataMember(Name = "RoleMemRoleUpdDate", Order = 5)]
		[GxSeudo()]
		public string gxTpr_Rolememroleupddate
		{
			get {
				return  DateTimeUtil.TToC2( sdt.gxTpr_Rolememroleupddate) ;
			}

			set {
				sdt.gxTpr_Rolememroleupddate = DateTimeUtil.CToT2( value);
			}
		}
		[DataMember(Name = "RoleMemRoleUpdUser", Order = 6)]
		[GxSeudo()]
		public  string gxTpr_Rolememroleupduser
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Rolememroleupduser);
			}

			set {
				 sdt.gxTpr_Rolememroleupduser = value;
			}
		}

		#endregion

		public SdtRoleMemRole sdt
		{
			get { 
				return (SdtRoleMemRole)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// The data-contract serializer does not run constructors, so without this hook sdt would
		/// be null when the property setters run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRoleMemRole() ;
			}
		}
		#region Rest Properties

		[DataMember(Name = "gx_md5_hash", Order = 20)]
		public string Hash
		{
			get {
				// A null md5Hash means no hash has been computed or assigned yet; after the first
				// getHash the cached value is returned.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash;
			}

			set {
				md5Hash = value ;
			}
		}

		#endregion
		private string md5Hash;
	}
}
