/*
 * Wraps an SdtAppTypeResource so that it can be sent as a REST data contract, with every field
 * shown as a string. Numeric ids are formatted and parsed as numbers, dates go through
 * DateTimeUtil, and text passes through, with some fields trimmed on read. Each setter writes
 * straight into the wrapped sdt. That sdt must exist before deserialization fills the properties,
 * and the hash is computed only when first read.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using Jalnora.Security.API.MySQL;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="AppTypeResource", Namespace="jalnora.security")]
	public class SdtAppTypeResource_RESTInterface : GxGenericCollectionItem<SdtAppTypeResource>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAppTypeResource_RESTInterface( ) : base()
		{
		}

		public SdtAppTypeResource_RESTInterface( SdtAppTypeResource psdt ) : base(psdt)
		{
		}

		[DataMember( Name="RepId", Order=0 )]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get { 
				// Str formats with width 9 and no decimals, and LTrim removes the left padding, so
				// 42 becomes "42" rather than a padded string.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set { 
				// NumberUtil.Val parses the text using "." as the decimal separator, and the
				// result is cast to int before it is stored.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="AppTypeId", Order=1 )]
		[GxSeudo()]
		public  string gxTpr_Apptypeid
		{
			get { 
				// Long ids use width 12 instead of 9. The layout is otherwise the same as RepId.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0));
			}
			set { 
				sdt.gxTpr_Apptypeid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="AppTypeResId", Order=2 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperesid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptyperesid), 12, 0));
			}
			set { 
				sdt.gxTpr_Apptyperesid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name="AppTypeResGUID", Order=3 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperesguid
		{
			get { 
				// Trailing spaces are removed on read only. The setter stores the value exactly as
				// given.
				return StringUtil.RTrim( sdt.gxTpr_Apptyperesguid);
			}
			set { 
				sdt.gxTpr_Apptyperesguid = value;
			}
		}

		[DataMember( Name="AppTypeResName", Order=4 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperesname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Apptyperesname);
			}
			set { 
				sdt.gxTpr_Apptyperesname = value;
			}
		}

		[DataMember( Name="AppTypeResDsc", Order=5 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperesdsc
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Apptyperesdsc);
			}
			set { 
				sdt.gxTpr_Apptyperesdsc = value;
			}
		}

		[DataMember( Name="AppTypeResCreDate", Order=6 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperescredate
		{
			get { 
				// Dates are written with TToC2 and parsed back with CToT2, so both directions use
				// the paired format.
				return DateTimeUtil.TToC2( sdt.gxTpr_Apptyperescredate);
			}
			set { 
				sdt.gxTpr_Apptyperescredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="AppTypeResCreUser", Order=7 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperescreuser
		{
			get { 
				// The user fields are returned untrimmed, unlike the name, GUID and description
				// fields.
				return sdt.gxTpr_Apptyperescreuser;
			}
			set { 
				sdt.gxTpr_Apptyperescreuser = value;
			}
		}

		[DataMember( Name="AppTypeResUpdDate", Order=8 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperesupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Apptyperesupddate);
			}
			set { 
				sdt.gxTpr_Apptyperesupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="AppTypeResUpdUser", Order=9 )]
		[GxSeudo()]
		public  string gxTpr_Apptyperesupduser
		{
			get { 
				return sdt.gxTpr_Apptyperesupduser;
			}
			set { 
				sdt.gxTpr_Apptyperesupduser = value;
			}
		}

		public SdtAppTypeResource sdt
		{
			get { 
				// Gives a typed view of the base class's Sdt by casting it to SdtAppTypeResource.
				return (SdtAppTypeResource)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so this hook creates the wrapped
		/// object before the property setters write into it.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAppTypeResource() ;
			}
		}

		/// <summary>
		/// Order 27 places the hash after all of the data fields.
		/// </summary>
		[DataMember( Name="gx_md5_hash", Order=27 )]
		public string Hash
		{
			get {
				// The hash is computed once and then cached. A value assigned through the setter
				// is returned instead of being computed.
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash ;
			}

			set {
				md5Hash = value ;
			}
		}

		private string md5Hash ;
	}
}
