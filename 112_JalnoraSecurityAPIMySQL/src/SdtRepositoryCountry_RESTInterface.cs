/*
 * Wraps a SdtRepositoryCountry so it can be serialized as the "RepositoryCountry" data contract,
 * exposing each of its fields as a string property. Each getter and setter converts between the
 * wrapped object's typed value and the text sent over REST. Before deserialization fills the
 * properties, checkSdt creates a wrapped object if none exists. Hash adds an "gx_md5_hash" member
 * that is computed lazily and cached.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	[DataContractAttribute(Name = "RepositoryCountry", Namespace = "jalnora.security")]
	public  class SdtRepositoryCountry_RESTInterface : GxGenericCollectionItem<SdtRepositoryCountry>, System.Web.SessionState.IRequiresSessionState
	{
		public  SdtRepositoryCountry_RESTInterface(): base()
		{
		}
		public  SdtRepositoryCountry_RESTInterface( SdtRepositoryCountry psdt ): base(psdt)
		{
		}

		#region Rest Properties
		[DataMemberAttribute(Name = "RepId"  , Order = 0 ) ]
		[GxSeudo()] 
		public  string gxTpr_Repid
		{
			get { 
				// Formats the integer with 9 digits and no decimals, then trims the leading
				// padding, so 42 is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set { 
				// Parses with "." as the decimal separator; the cast to int drops any fraction, so
				// "42.7" stores 42.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMemberAttribute(Name = "CountryId"  , Order = 1 ) ]
		[GxSeudo()] 
		public  string gxTpr_Countryid
		{
			get { 
				// Trailing spaces are trimmed on output only; the setter stores the text
				// unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Countryid);
			}
			set { 
				sdt.gxTpr_Countryid = value;
			}
		}

		[DataMemberAttribute(Name = "CountryName"  , Order = 2 ) ]
		[GxSeudo()] 
		public  string gxTpr_Countryname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Countryname);
			}
			set { 
				sdt.gxTpr_Countryname = value;
			}
		}

		[DataMemberAttribute(Name = "RepCountryCreDate"  , Order = 3 ) ]
		[GxSeudo()] 
		public  string gxTpr_Repcountrycredate
		{
			get { 
				// Dates go through the TToC2/CToT2 pair in both directions, so the text format
				// matches on read and write.
				return DateTimeUtil.TToC2( sdt.gxTpr_Repcountrycredate);
			}
			set { 
				sdt.gxTpr_Repcountrycredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMemberAttribute(Name = "RepCountryCreUser"  , Order = 4 ) ]
		[GxSeudo()] 
		public  string gxTpr_Repcountrycreuser
		{
			get { 
				// Unlike the id and name, user fields are returned without trimming.
				return sdt.gxTpr_Repcountrycreuser;
			}
			set { 
				sdt.gxTpr_Repcountrycreuser = value;
			}
		}

		[DataMemberAttribute(Name = "RepCountryUpdDate"  , Order = 5 ) ]
		[GxSeudo()] 
		public  string gxTpr_Repcountryupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Repcountryupddate);
			}
			set { 
				sdt.gxTpr_Repcountryupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMemberAttribute(Name = "RepCountryUpdUser"  , Order = 6 ) ]
		[GxSeudo()] 
		public  string gxTpr_Repcountryupduser
		{
			get { 
				return sdt.gxTpr_Repcountryupduser;
			}
			set { 
				sdt.gxTpr_Repcountryupduser = value;
			}
		}

		#endregion

		#region Rest Sdt
		public SdtRepositoryCountry sdt
		{
			get { 
				return (SdtRepositoryCountry)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Data contract deserialization does not run constructors, so without this every
			// property setter would dereference a null sdt.
			if ( sdt == null )
			{
				sdt = new SdtRepositoryCountry() ;
			}
		}
		#endregion

		#region Hash
		[DataMemberAttribute(Name = "gx_md5_hash"  , Order = 20) ]
		public string Hash
		{
			get { 
				// getHash runs only while the stored value compares equal to null; after that, the
				// first result or any value set here is returned.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash ;
			}

			set { 
				md5Hash = value;
			}
		}
		#endregion

		#region Attributes
		private string md5Hash ;
		#endregion
	}
}
