/*
 * Exposes an SdtRoleAppPrm_Property as a REST data contract named RoleAppPrm.Property in the GAM
 * namespace, by wrapping the object held by the GxGenericCollectionItem base. The wrapper keeps no
 * data of its own: each serialized member reads and writes straight through the sdt property. Text
 * is trimmed on the way out, and date-times are turned into text and parsed back.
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
	[DataContract(Name="RoleAppPrm.Property", Namespace="GAM")]
	public class SdtRoleAppPrm_Property_RESTInterface : GxGenericCollectionItem<SdtRoleAppPrm_Property>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleAppPrm_Property_RESTInterface()
		{
		}

		public SdtRoleAppPrm_Property_RESTInterface( SdtRoleAppPrm_Property psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[GxSeudo()]
		[DataMember(Name="RoleAppPrmPropId", Order=0)]
		public  string gxTpr_Roleappprmpropid
		{
			get {
				// Trailing blanks are dropped only on read; the setter stores the value untrimmed,
				// so padded input does not round-trip unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Roleappprmpropid);
			}
			set {
				sdt.gxTpr_Roleappprmpropid = value;
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmPropValue", Order=1)]
		public  string gxTpr_Roleappprmpropvalue
		{
			get {
				return sdt.gxTpr_Roleappprmpropvalue;
			}
			set {
				sdt.gxTpr_Roleappprmpropvalue = value;
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmPropCreDate", Order=2)]
		public  string gxTpr_Roleappprmpropcredate
		{
			get {
				// Date-times go out as text via TToC2 and come back through CToT2, so clients
				// should send the same text form they receive.
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleappprmpropcredate);
			}
			set {
				sdt.gxTpr_Roleappprmpropcredate = DateTimeUtil.CToT2( value);
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmPropCreUser", Order=3)]
		public  string gxTpr_Roleappprmpropcreuser
		{
			get {
				return sdt.gxTpr_Roleappprmpropcreuser;
			}
			set {
				sdt.gxTpr_Roleappprmpropcreuser = value;
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmPropUpdDate", Order=4)]
		public  string gxTpr_Roleappprmpropupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleappprmpropupddate);
			}
			set {
				sdt.gxTpr_Roleappprmpropupddate = DateTimeUtil.CToT2( value);
			}
		}

		[GxSeudo()]
		[DataMember(Name="RoleAppPrmPropUpdUser", Order=5)]
		public  string gxTpr_Roleappprmpropupduser
		{
			get {
				return sdt.gxTpr_Roleappprmpropupduser;
			}
			set {
				sdt.gxTpr_Roleappprmpropupduser = value;
			}
		}
		#endregion

		#region Sdt

		/// <summary>
		/// Typed view of the base class's Sdt slot; every REST member goes through it, so it must
		/// be non-null before any getter or setter runs.
		/// </summary>
		public SdtRoleAppPrm_Property sdt
		{
			get { 
				return (SdtRoleAppPrm_Property)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer builds objects without running constructors, so this hook creates
		/// an empty wrapped object before member setters write into it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRoleAppPrm_Property() ;
			}
		}
		#endregion
	}
}
