/*
 * Exposes a role record to REST serialization as data-contract members, forwarding every read and
 * write to the wrapped record. Numbers travel as integer strings with leading spaces removed and
 * are parsed with "." as the decimal separator. Dates are converted through DateTimeUtil, and the
 * two nested lists are wrapped in new collections of their own REST item types.
 */
using System;
using GeneXus.Utils;
	using System.Runtime.Serialization ;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="RoleSDT", Namespace = "")]
	public class SdtRoleSDT_RESTInterface : GxGenericCollectionItem<SdtRoleSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleSDT_RESTInterface( ) : base()
		{	
		}

		public SdtRoleSDT_RESTInterface( SdtRoleSDT psdt ) : base(psdt)
		{	
		}

		#region Json
		[DataMember(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get {
				// Formats Id at width 12 with no decimals, then strips the padding, so 42 becomes
				// "42". The setter parses with Val and casts to long.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));				}
			set {
				 sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="GUID", Order=1)]
		public  string gxTpr_Guid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Guid);				}
			set {
				 sdt.gxTpr_Guid = (string)(value);
			}
		}

		[DataMember(Name="ExternalId", Order=2)]
		public  string gxTpr_Externalid
		{
			get {
				// ExternalId and the two user fields are returned untrimmed, unlike Name, GUID and
				// Description.
				return sdt.gxTpr_Externalid ;				}
			set {
				 sdt.gxTpr_Externalid = (string)(value);
			}
		}

		[DataMember(Name="Name", Order=3)]
		public  string gxTpr_Name
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Name);				}
			set {
				 sdt.gxTpr_Name = (string)(value);
			}
		}

		[DataMember(Name="Description", Order=4)]
		public  string gxTpr_Description
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Description);				}
			set {
				 sdt.gxTpr_Description = (string)(value);
			}
		}

		[DataMember(Name="SecurityPolicyId", Order=5)]
		public  string gxTpr_Securitypolicyid
		{
			get {
				// Formatted like Id but at width 9, and the setter casts the parsed value to int.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Securitypolicyid), 9, 0));				}
			set {
				 sdt.gxTpr_Securitypolicyid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="DateCreated", Order=6)]
		public  string gxTpr_Datecreated
		{
			get {
				// Both date members convert text with TToC2 and CToT2 in each direction.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);				}
			set {
				 sdt.gxTpr_Datecreated = (DateTime)(DateTimeUtil.CToT2( value));
			}
		}

		[DataMember(Name="UserCreated", Order=7)]
		public  string gxTpr_Usercreated
		{
			get {
				return sdt.gxTpr_Usercreated ;				}
			set {
				 sdt.gxTpr_Usercreated = (string)(value);
			}
		}

		[DataMember(Name="DateUpdated", Order=8)]
		public  string gxTpr_Dateupdated
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);				}
			set {
				 sdt.gxTpr_Dateupdated = (DateTime)(DateTimeUtil.CToT2( value));
			}
		}

		[DataMember(Name="UserUpdated", Order=9)]
		public  string gxTpr_Userupdated
		{
			get {
				return sdt.gxTpr_Userupdated ;				}
			set {
				 sdt.gxTpr_Userupdated = (string)(value);
			}
		}

		[DataMember(Name="Descriptions", Order=10)]
		public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get { 
				// Each get builds a new wrapper collection over the record's list. Each set loads
				// the incoming items into the record's existing list through LoadCollection.
				return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions) ;
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Descriptions);
			}
		}

		[DataMember(Name="Properties", Order=11)]
		public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
		{
			get { 
				return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties) ;
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Properties);
			}
		}

		public SdtRoleSDT sdt
		{
			get { 
				return (SdtRoleSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Gives the property setters a record to write into during deserialization, which skips
		/// constructors.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRoleSDT() ;
			}
		}
		#endregion
	}
}
