/*
 * Presents an SdtAppPrmMemPrm as a data-contract item in which every field is carried as a string.
 * Numeric ids are formatted and parsed, dates go through the DateTimeUtil text conversions, and
 * some text fields are trimmed on output. Each property reads or writes straight through to the
 * wrapped sdt, which deserialization creates first if it is absent. A hash that is computed only
 * once is serialized alongside the fields.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name = @"AppPrmMemPrm", Namespace = "jalnora.security")]
	public class SdtAppPrmMemPrm_RESTInterface : GxGenericCollectionItem<SdtAppPrmMemPrm> , System.Web.SessionState.IRequiresSessionState
	{
		public SdtAppPrmMemPrm_RESTInterface( ) : base()
		{	
		}

		public SdtAppPrmMemPrm_RESTInterface( SdtAppPrmMemPrm psdt ) : base(psdt)
		{	
		}


		[DataMember( Name = "RepId" , Order = 0 )]
		[GxSeudo()] 
		public  string gxTpr_Repid
		{
			get { 
				// Formats with width 9 and zero decimals, then left-trims the padding, so 42 comes
				// out as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
			}
			set { 
				// Parses with "." as the decimal separator, and the cast to int drops any
				// fraction.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "AppId" , Order = 1 )]
		[GxSeudo()] 
		public  string gxTpr_Appid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0)) ;
			}
			set { 
				sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "AppPrmMemPrmParent" , Order = 2 )]
		[GxSeudo()] 
		public  string gxTpr_Appprmmemprmparent
		{
			get { 
				// Right-trimming removes trailing padding on output, while the setter stores the
				// value unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Appprmmemprmparent) ;
			}
			set { 
				sdt.gxTpr_Appprmmemprmparent = value;
			}
		}

		[DataMember( Name = "AppPrmMemPrmChild" , Order = 3 )]
		[GxSeudo()] 
		public  string gxTpr_Appprmmemprmchild
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Appprmmemprmchild) ;
			}
			set { 
				sdt.gxTpr_Appprmmemprmchild = value;
			}
		}

		[DataMember( Name = "AppPrmMemPrmCreDate" , Order = 4 )]
		[GxSeudo()] 
		public  string gxTpr_Appprmmemprmcredate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Appprmmemprmcredate) ;
			}
			set { 
				sdt.gxTpr_Appprmmemprmcredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = "AppPrmMemPrmCreUser" , Order = 5 )]
		[GxSeudo()] 
		public  string gxTpr_Appprmmemprmcreuser
		{
			get { 
				// The user fields pass through untrimmed, unlike the parent and child fields.
				return sdt.gxTpr_Appprmmemprmcreuser ;
			}
			set { 
				sdt.gxTpr_Appprmmemprmcreuser = value;
			}
		}

		[DataMember( Name = "AppPrmMemPrmUpdDate" , Order = 6 )]
		[GxSeudo()] 
		public  string gxTpr_Appprmmemprmupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Appprmmemprmupddate) ;
			}
			set { 
				sdt.gxTpr_Appprmmemprmupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = "AppPrmMemPrmUpdUser" , Order = 7 )]
		[GxSeudo()] 
		public  string gxTpr_Appprmmemprmupduser
		{
			get { 
				return sdt.gxTpr_Appprmmemprmupduser ;
			}
			set { 
				sdt.gxTpr_Appprmmemprmupduser = value;
			}
		}

		public SdtAppPrmMemPrm sdt
		{
			get { 
				// Views the item held by the base class as SdtAppPrmMemPrm, and the setter
				// replaces that same item.
				return (SdtAppPrmMemPrm)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before the members are filled, so the property setters above have an object to
		/// write into.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAppPrmMemPrm() ;
			}
		}

		#region Json
		private string md5Hash;

		[DataMember(Name="gx_md5_hash", Order=22)]
		public string Hash
		{
			get {
				// Calls getHash only while the cached value compares equal to null, then reuses
				// it; a value set through the setter is returned as is.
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
	}
}
