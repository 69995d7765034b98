/*
 * Wraps an SdtAppType so it can be sent and received over REST as a data contract with the fields
 * RepId through AppTypeUpdUser, plus gx_md5_hash. Each property reads or writes the wrapped object
 * and converts between its typed value and the string sent on the wire. Numbers are formatted
 * without padding, text has trailing spaces trimmed, and dates go through DateTimeUtil. Before
 * deserialization starts, an empty SdtAppType is created so that the setters have an object to
 * write into.
 */
using GeneXus.Utils;
using System.Web.SessionState;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL {
	[DataContract(Name="AppType", Namespace="jalnora.security")]
	public class SdtAppType_RESTInterface : GxGenericCollectionItem<SdtAppType>, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Holds the cached hash; it is filled on first read of Hash or from the payload.
		/// </summary>
		string md5Hash = null;
		public SdtAppType_RESTInterface() : base()
		{
		}
		public SdtAppType_RESTInterface( SdtAppType psdt ) : base(psdt)
		{
		}
		[GxSeudo()]
		[DataMember( Name = "RepId", Order = 0 )]
		public string gxTpr_Repid
		{
			get { 
				// Str formats the value with width 9 and no decimals, and LTrim removes the left
				// padding, so 42 becomes "42"; the setter parses with "." as the decimal mark and
				// the int cast drops any fraction.
				return StringUtil.LTrim( StringUtil.Str( (decimal)((SdtAppType)sdt).gxTpr_Repid, 9, 0));
			}
			set { 
				((SdtAppType)sdt).gxTpr_Repid = (int)(NumberUtil.Val( value, ".")) ;
			}
			
		}

		[GxSeudo()]
		[DataMember( Name = "AppTypeId", Order = 1)]
		public string gxTpr_Apptypeid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)((SdtAppType)sdt).gxTpr_Apptypeid, 12, 0));
			}
			set { 
				((SdtAppType)sdt).gxTpr_Apptypeid = (long)(NumberUtil.Val( value, ".")) ;
			}
			
		}

		[DataMember( Name = "AppTypeGUID", Order = 2)]
		[GxSeudo()]
		public string gxTpr_Apptypeguid
		{
			get { 
				// Only the outgoing value is right-trimmed; the setter stores the string
				// unchanged.
				return StringUtil.RTrim(((SdtAppType)sdt).gxTpr_Apptypeguid);
			}
			set { 
				((SdtAppType)sdt).gxTpr_Apptypeguid = value;
			}
			
		}

		[GxSeudo()]
		[DataMember( Name = "AppTypeName", Order = 3)]
		public string gxTpr_Apptypename
		{
			get { 
				return StringUtil.RTrim(((SdtAppType)sdt).gxTpr_Apptypename);
			}
			set { 
				((SdtAppType)sdt).gxTpr_Apptypename = value;
			}
			
		}

		[DataMember( Name = "AppTypeDsc", Order = 4)]
		[GxSeudo()]
		public string gxTpr_Apptypedsc
		{
			get { 
				return StringUtil.RTrim(((SdtAppType)sdt).gxTpr_Apptypedsc);
			}
			set { 
				((SdtAppType)sdt).gxTpr_Apptypedsc = value;
			}
			
		}

		[DataMember( Name = "AppTypeCreDate", Order = 5)]
		[GxSeudo()]
		public string gxTpr_Apptypecredate
		{
			get { 
				return DateTimeUtil.TToC2( ((SdtAppType)sdt).gxTpr_Apptypecredate);
			}
			set { 
				((SdtAppType)sdt).gxTpr_Apptypecredate = DateTimeUtil.CToT2( value);
			}
			
		}

		[DataMember( Name = "AppTypeCreUser", Order = 6)]
		[GxSeudo()]
		public string gxTpr_Apptypecreuser
		{
			get { 
				// Unlike the name and description, this value is returned untrimmed.
				return ((SdtAppType)sdt).gxTpr_Apptypecreuser;
			}
			set { 
				((SdtAppType)sdt).gxTpr_Apptypecreuser = value;
			}
			
		}

		[DataMember( Name = "AppTypeUpdDate", Order = 7)]
		[GxSeudo()]
		public string gxTpr_Apptypeupddate
		{
			get { 
				return DateTimeUtil.TToC2( ((SdtAppType)sdt).gxTpr_Apptypeupddate);
			}
			set { 
				((SdtAppType)sdt).gxTpr_Apptypeupddate = DateTimeUtil.CToT2( value);
			}
			
		}

		[DataMember( Name = "AppTypeUpdUser", Order = 8)]
		[GxSeudo()]
		public string gxTpr_Apptypeupduser
		{
			get { 
				return ((SdtAppType)sdt).gxTpr_Apptypeupduser;
			}
			set { 
				((SdtAppType)sdt).gxTpr_Apptypeupduser = value;
			}
			
		}

		public SdtAppType sdt
		{
			get { 
				return (SdtAppType)Sdt;
			}
			set { 
				Sdt = value;
			}
			
		}

		/// <summary>
		/// Runs before any member setter, because every setter dereferences sdt and would throw on
		/// a null wrapped object.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAppType() ;
			}
		}

		/// <summary>
		/// Order 25 places the hash after all eight data fields.
		/// </summary>
		[DataMember( Name = "gx_md5_hash", Order = 25)]
		public string Hash
		{
			get {
				// The first read fills md5Hash from getHash and later reads reuse it; a value set
				// from the payload is returned as is.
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
