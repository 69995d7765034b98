/*
 * Exposes a role application type parameter record and its nested property items to data-contract
 * serialization by wrapping the underlying SDT objects. Each serialized property reads from and
 * writes through to the wrapped sdt, turning numbers and timestamps into text on the way out and
 * parsing them back on the way in. The Property list is rebuilt from the wrapped collection on
 * every read and loaded into it on write. A deserialization hook creates the wrapped object first
 * so that setters have a target, and a lazily computed hash is serialized with the record.
 */
using System.Runtime.Serialization;
using System.Security;
using System.Web.Caching;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Search;
using VeltaZa.Helpers;
using System.ServiceModel;
using Jalnora.Security.API.Cache;
using Jalnora.Security.API.Cryptography;
using Jalnora.Security.API.DynamicCall;
using Jalnora.Security.API.OAuthLib;
using System.Web;
using System.Web.SessionState;
using System.Runtime.Serialization.Json;

namespace Jalnora.Security.API.MySQL{
	[DataContract(Name = @"RoleAppTypePrm", Namespace = "jalnora.security")]
	public class SdtRoleAppTypePrm_RESTInterface : GxGenericCollectionItem<SdtRoleAppTypePrm> , System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleAppTypePrm_RESTInterface() : base()
		{
		}

		public SdtRoleAppTypePrm_RESTInterface(SdtRoleAppTypePrm psdt) : base(psdt)
		{
		}

		[DataMember( Name = "RepId" , Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get { 
				// Formats the id with no decimals in a 9-character field, then strips the leading
				// padding, so 42 is sent as "42" rather than a space-padded string.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
			}

			set { 
				 // Parses the text with "." as the decimal separator; the cast to int drops any
				 // fraction, so "7.9" stores 7.
				 sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "RoleId" , Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Roleid
		{
			get { 
				// Same formatting as RepId but in a 12-character field, matching the long-typed
				// id.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0)) ;
			}

			set { 
				 sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "AppTypeId" , Order = 2 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0)) ;
			}

			set { 
				 sdt.gxTpr_Apptypeid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "AppTypePrmId" , Order = 3 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeprmid), 12, 0)) ;
			}

			set { 
				 sdt.gxTpr_Apptypeprmid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember( Name = "AppTypePrmName" , Order = 4 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeprmname
		{
			get { 
				// Trailing blanks are removed before sending; the setter stores the incoming value
				// unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Apptypeprmname) ;
			}

			set { 
				 sdt.gxTpr_Apptypeprmname = value;
			}

		}

		[DataMember( Name = "RoleAppTypePrmAllItems" , Order = 5 )]
		[GxSeudo()]
		public bool gxTpr_Roleapptypeprmallitems
		{
			get { 
				return sdt.gxTpr_Roleapptypeprmallitems ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmallitems = value;
			}

		}

		[DataMember( Name = "RoleAppTypePrmType" , Order = 6 )]
		[GxSeudo()]
		public  string gxTpr_Roleapptypeprmtype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Roleapptypeprmtype) ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmtype = value;
			}

		}

		[DataMember( Name = "RoleAppTypePrmInh" , Order = 7 )]
		[GxSeudo()]
		public bool gxTpr_Roleapptypeprminh
		{
			get { 
				return sdt.gxTpr_Roleapptypeprminh ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprminh = value;
			}

		}

		[DataMember( Name = "Property" , Order = 8 )]
		public GxGenericCollection<SdtRoleAppTypePrm_Property_RESTInterface> gxTpr_Property
		{
			get {
				// A new wrapper collection is built from the wrapped list on every read, so
				// replacing the returned collection does not change the sdt.
				return new GxGenericCollection<SdtRoleAppTypePrm_Property_RESTInterface>(sdt.gxTpr_Property);
			}

			set { 
				// Incoming items are loaded into the existing wrapped list instead of replacing
				// the list object.
				value.LoadCollection(sdt.gxTpr_Property);
			}
		}

		[DataMember( Name = "RoleAppTypePrmCreDate" , Order = 9 )]
		[GxSeudo()]
		public string gxTpr_Roleapptypeprmcredate
		{
			get { 
				// The timestamp is sent as text, and CToT2 parses that text back into a timestamp
				// when the value is set.
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleapptypeprmcredate) ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmcredate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember( Name = "RoleAppTypePrmCreUser" , Order = 10 )]
		[GxSeudo()]
		public  string gxTpr_Roleapptypeprmcreuser
		{
			get { 
				// Unlike the name and type fields, user fields are passed through without
				// trimming.
				return sdt.gxTpr_Roleapptypeprmcreuser ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmcreuser = value;
			}

		}

		[DataMember( Name = "RoleAppTypePrmUpdDate" , Order = 11 )]
		[GxSeudo()]
		public string gxTpr_Roleapptypeprmupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleapptypeprmupddate) ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmupddate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember( Name = "RoleAppTypePrmUpdUser" , Order = 12 )]
		[GxSeudo()]
		public  string gxTpr_Roleapptypeprmupduser
		{
			get { 
				return sdt.gxTpr_Roleapptypeprmupduser ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmupduser = value;
			}

		}

		/// <summary>
		/// Typed view over the base class's Sdt, so every property above goes through this cast.
		/// </summary>
		public SdtRoleAppTypePrm sdt
		{
			get { 
				return (SdtRoleAppTypePrm)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// The data contract serializer does not run constructors, so without this hook sdt would
		/// be null and the first setter would throw when incoming data is applied.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRoleAppTypePrm() ;
			}
		}

		/// <summary>
		/// Order 31 places the hash after all data members in the serialized output.
		/// </summary>
		[DataMember( Name = "gx_md5_hash", Order = 31 )]
		public string Hash
		{
			get {
				// The hash is computed once on first read and then cached; a value assigned
				// through the setter, for example during deserialization, is returned as is
				// instead of being recomputed.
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

		private string md5Hash;
	}
	/// <summary>
	/// Wraps a single property entry of the parameter record, with the same pass-through, trimming
	/// and timestamp conversions as the parent wrapper.
	/// </summary>
	[DataContract(Name = @"RoleAppTypePrm.Property", Namespace = "jalnora.security")]
	public class SdtRoleAppTypePrm_Property_RESTInterface : GxGenericCollectionItem<SdtRoleAppTypePrm_Property> , System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleAppTypePrm_Property_RESTInterface() : base()
		{
		}

		public SdtRoleAppTypePrm_Property_RESTInterface(SdtRoleAppTypePrm_Property psdt) : base(psdt)
		{
		}

		[DataMember( Name = "RoleAppTypePrmPropId" , Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Roleapptypeprmpropid
		{
			get { 
				// The property id has trailing blanks removed, while the property value below is
				// sent exactly as stored.
				return StringUtil.RTrim( sdt.gxTpr_Roleapptypeprmpropid) ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmpropid = value;
			}

		}

		[DataMember( Name = "RoleAppTypePrmPropValue" , Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Roleapptypeprmpropvalue
		{
			get { 
				return sdt.gxTpr_Roleapptypeprmpropvalue ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmpropvalue = value;
			}

		}

		[DataMember( Name = "RoleAppTypePrmPropCreDate" , Order = 2 )]
		[GxSeudo()]
		public string gxTpr_Roleapptypeprmpropcredate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleapptypeprmpropcredate) ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmpropcredate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember( Name = "RoleAppTypePrmPropCreUser" , Order = 3 )]
		[GxSeudo()]
		public  string gxTpr_Roleapptypeprmpropcreuser
		{
			get { 
				return sdt.gxTpr_Roleapptypeprmpropcreuser ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmpropcreuser = value;
			}

		}

		[DataMember( Name = "RoleAppTypePrmPropUpdDate" , Order = 4 )]
		[GxSeudo()]
		public string gxTpr_Roleapptypeprmpropupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Roleapptypeprmpropupddate) ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmpropupddate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember( Name = "RoleAppTypePrmPropUpdUser" , Order = 5 )]
		[GxSeudo()]
		public  string gxTpr_Roleapptypeprmpropupduser
		{
			get { 
				return sdt.gxTpr_Roleapptypeprmpropupduser ;
			}

			set { 
				 sdt.gxTpr_Roleapptypeprmpropupduser = value;
			}

		}

		public SdtRoleAppTypePrm_Property sdt
		{
			get { 
				return (SdtRoleAppTypePrm_Property)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// Ensures a wrapped property object exists before deserialized values are assigned, for
		/// the same reason as the parent's hook.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRoleAppTypePrm_Property() ;
			}
		}

	}
}
