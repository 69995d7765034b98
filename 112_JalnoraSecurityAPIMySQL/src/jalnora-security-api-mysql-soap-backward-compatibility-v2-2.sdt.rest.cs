/*
 * Wraps an authentication-type OpenID data object so it can be serialized as a data contract. Each
 * member property reads from and writes to the wrapped object held by the base class. Strings are
 * right-trimmed on read, and date-times are converted to and from text. Nested OpenID data and
 * description lists go through their own REST interface types. Deserialization relies on checkSdt
 * creating the wrapped object before any setter runs.
 */
using GeneXus.Programs;
using GeneXus.Utils;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="AuthenticationTypeOpenIdSDT", Namespace="jalnora.security")]
    public class SdtAuthenticationTypeOpenIdSDT_RESTInterface : GeneXus.Utils.GxGenericCollectionItem<SdtAuthenticationTypeOpenIdSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationTypeOpenIdSDT_RESTInterface() : base()
		{
		}

		public SdtAuthenticationTypeOpenIdSDT_RESTInterface( SdtAuthenticationTypeOpenIdSDT psdt ) : base(psdt)
		{
		}

        [DataMember(Name="Name", Order=0)]
		public  string gxTpr_Name
		{
            get {
				// Trailing spaces are removed only on read; the setter stores the value as given.
				return StringUtil.RTrim( sdt.gxTpr_Name) ; 
			}
            set {
                sdt.gxTpr_Name = value;
			}
		}

        [DataMember(Name="IsEnable", Order=1)]
		public bool gxTpr_Isenable
		{
            get {
				return sdt.gxTpr_Isenable ; 
			}
            set {
                sdt.gxTpr_Isenable = value;
			}
		}

        [DataMember(Name="Description", Order=2)]
		public  string gxTpr_Description
		{
            get {
				return StringUtil.RTrim( sdt.gxTpr_Description) ; 
			}
            set {
                sdt.gxTpr_Description = value;
			}
		}

        [DataMember(Name="OpenId", Order=3)]
		public SdtAuthenticationOpenIdSDT_RESTInterface gxTpr_Openid
		{
            get {
				// Each read builds a new wrapper around the same nested object, and the setter
				// stores the object inside the given wrapper.
				return new SdtAuthenticationOpenIdSDT_RESTInterface(sdt.gxTpr_Openid) ; 
			}
            set {
                sdt.gxTpr_Openid = value.sdt;
			}
		}

        [DataMember(Name="DateCreated", Order=4)]
		public  string gxTpr_Datecreated
		{
            get {
				// TToC2 turns the stored date-time into text here, and CToT2 parses text back in
				// the setter.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ; 
			}
            set {
                sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

        [DataMember(Name="UserCreated", Order=5)]
		public  string gxTpr_Usercreated
		{
            get {
				return sdt.gxTpr_Usercreated ; 
			}
            set {
                sdt.gxTpr_Usercreated = value;
			}
		}

        [DataMember(Name="DateUpdated", Order=6)]
		public  string gxTpr_Dateupdated
		{
            get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ; 
			}
            set {
                sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

        [DataMember(Name="UserUpdated", Order=7)]
		public  string gxTpr_Userupdated
		{
            get {
				return sdt.gxTpr_Userupdated ; 
			}
            set {
                sdt.gxTpr_Userupdated = value;
			}
		}

        [DataMember(Name="Descriptions", Order=8)]
		public GeneXus.Utils.GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
            get {
				return new GeneXus.Utils.GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions) ; 
			}
            set {
                // The setter does not reassign the list; it passes the wrapped object's existing
                // description list to the incoming collection's LoadCollection.
                value.LoadCollection(sdt.gxTpr_Descriptions);
			}
		}

		/// <summary>
		/// Typed view of the base class's Sdt, cast on every read.
		/// </summary>
		public SdtAuthenticationTypeOpenIdSDT sdt
		{
			get { 
				return (SdtAuthenticationTypeOpenIdSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data contract deserialization skips constructors, so without this hook sdt would be null
		/// when the property setters run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationTypeOpenIdSDT() ;
			}
		}
	}
}
