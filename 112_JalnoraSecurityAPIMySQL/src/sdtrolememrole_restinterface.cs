/*
 * Exposes a role-membership record (a parent role, a child role with its details, and audit
 * fields) as a data contract in which every field travels as a string. Getters format numbers,
 * dates and text from the wrapped record, and setters parse strings back into its typed fields.
 * Deserialization first makes sure a wrapped record exists, so the setters have a target. A hash
 * member is filled from the inherited getHash on first read unless a value was set.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name="RoleMemRole", Namespace="jalnora.security")]   
	public class SdtRoleMemRole_RESTInterface : GxGenericCollectionItem<SdtRoleMemRole>, IRequiresSessionState
	{
		/// <summary>
		/// Cached hash, null until Hash is first read or assigned.
		/// </summary>
		string md5Hash;
		public SdtRoleMemRole_RESTInterface( ) : base()
		{
		}

		public SdtRoleMemRole_RESTInterface( SdtRoleMemRole psdt ) : base(psdt)
		{
		}        

		#region Json
		[DataMember(Name="RepId", Order=0 )]
		[GxSeudo()] 
		public  string gxTpr_Repid
		{
			get { 
				// Str formats the number as a whole value padded to width 9, and LTrim drops the
				// leading padding, so 42 is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set {
				// The text is parsed with "." as the decimal separator, and the int cast
				// truncates, so "12.9" stores 12.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="RoleMemRoleParent", Order=1 )]
		[GxSeudo()] 
		public  string gxTpr_Rolememroleparent
		{
			get { 
				// Same as RepId but with width 12, which is enough for the long identifiers.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Rolememroleparent), 12, 0));
			}
			set {
				sdt.gxTpr_Rolememroleparent = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="RoleMemRoleChild", Order=2 )]
		[GxSeudo()] 
		public  string gxTpr_Rolememrolechild
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Rolememrolechild), 12, 0));
			}
			set {
				sdt.gxTpr_Rolememrolechild = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="RoleGUIDChild", Order=3 )]
		[GxSeudo()] 
		public  string gxTpr_Roleguidchild
		{
			get { 
				// RTrim removes trailing padding from the stored text, while the setter stores the
				// incoming value untouched.
				return StringUtil.RTrim( sdt.gxTpr_Roleguidchild);
			}
			set {
				sdt.gxTpr_Roleguidchild = value;
			}
		}

		[DataMember(Name="RoleExtIdChild", Order=4 )]
		[GxSeudo()] 
		public  string gxTpr_Roleextidchild
		{
			get { 
				// Passed through as is, without trimming, unlike the GUID and name fields.
				return sdt.gxTpr_Roleextidchild;
			}
			set {
				sdt.gxTpr_Roleextidchild = value;
			}
		}

		[DataMember(Name="RoleNameChild", Order=5 )]
		[GxSeudo()] 
		public  string gxTpr_Rolenamechild
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Rolenamechild);
			}
			set {
				sdt.gxTpr_Rolenamechild = value;
			}
		}

		[DataMember(Name="RoleSecPolIdChild", Order=6 )]
		[GxSeudo()] 
		public  string gxTpr_Rolesecpolidchild
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Rolesecpolidchild), 9, 0));
			}
			set {
				sdt.gxTpr_Rolesecpolidchild = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="RoleCreDateChild", Order=7 )]
		[GxSeudo()] 
		public string gxTpr_Rolecredatechild
		{
			get { 
				// TToC2 and CToT2 convert between the stored datetime and its text form, and all
				// four date fields use this same pair.
				return DateTimeUtil.TToC2( sdt.gxTpr_Rolecredatechild);
			}
			set {
				sdt.gxTpr_Rolecredatechild = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="RoleCreUserChild", Order=8 )]
		[GxSeudo()] 
		public  string gxTpr_Rolecreuserchild
		{
			get { 
				return sdt.gxTpr_Rolecreuserchild;
			}
			set {
				sdt.gxTpr_Rolecreuserchild = value;
			}
		}

		[DataMember(Name="RoleUpdDateChild", Order=9 )]
		[GxSeudo()] 
		public string gxTpr_Roleupddatechild
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleupddatechild);
			}
			set {
				sdt.gxTpr_Roleupddatechild = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="RoleUpdUserChild", Order=10 )]
		[GxSeudo()] 
		public  string gxTpr_Roleupduserchild
		{
			get { 
				return sdt.gxTpr_Roleupduserchild;
			}
			set {
				sdt.gxTpr_Roleupduserchild = value;
			}
		}

		[DataMember(Name="RoleMemRoleCreDate", Order=11 )]
		[GxSeudo()] 
		public string gxTpr_Rolememrolecredate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Rolememrolecredate);
			}
			set {
				sdt.gxTpr_Rolememrolecredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="RoleMemRoleCreUser", Order=12 )]
		[GxSeudo()] 
		public  string gxTpr_Rolememrolecreuser
		{
			get { 
				return sdt.gxTpr_Rolememrolecreuser;
			}
			set {
				sdt.gxTpr_Rolememrolecreuser = value;
			}
		}

		[DataMember(Name="RoleMemRoleUpdDate", Order=13 )]
		[GxSeudo()] 
		public string gxTpr_Rolememroleupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Rolememroleupddate);
			}
			set {
				sdt.gxTpr_Rolememroleupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="RoleMemRoleUpdUser", Order=14 )]
		[GxSeudo()] 
		public  string gxTpr_Rolememroleupduser
		{
			get { 
				return sdt.gxTpr_Rolememroleupduser;
			}
			set {
				sdt.gxTpr_Rolememroleupduser = value;
			}
		}

		#endregion

		#region Sdt
		/// <summary>
		/// Typed view of the inherited Sdt, through which every property above reads and writes.
		/// </summary>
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
		/// DataContract deserialization does not run constructors, so without this hook sdt would
		/// be null when the first setter runs.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRoleMemRole() ;
			}
		}
		#endregion

      /// <summary>
      /// Order 44 places the hash after all data members.
      /// </summary>
      [DataMember(Name="gx_md5_hash", Order=44)] 
		public string Hash
		{
			get {
				// The hash is computed only while none is cached, so a value assigned through the
				// setter is returned unchanged.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash ;
			}

			set {
				md5Hash =  value;
			}
		}
	}
}
