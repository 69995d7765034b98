/*
 * Wraps an operating-system record for REST serialization. Each data-contract property reads from
 * or writes to the record held by the base collection item, trimming trailing blanks from two text
 * fields and converting date-times to and from strings. During deserialization an empty record is
 * created first so the setters have a target. A hash string is computed when first read and then
 * cached.
 */
using GeneXus.Utils;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="OperatingSystem", Namespace="jalnora.security")]
	public class SdtOperatingSystem_RESTInterface : GxGenericCollectionItem<SdtOperatingSystem>, IRequiresSessionState
	{
		public SdtOperatingSystem_RESTInterface() : base()
		{
		}

		public SdtOperatingSystem_RESTInterface( SdtOperatingSystem psdt ) : base(psdt)
		{
		}

		[GxSeudo()]
		[DataMember( Name="OpeSysId", Order=0 )]
		public Nullable<short> gxTpr_Opesysid
		{
			get { 
				return sdt.gxTpr_Opesysid ;
			}
			set { 
				// A null id is stored as 0.
				sdt.gxTpr_Opesysid = (short)(value.HasValue ? value.Value : 0);
			}
		
		}

		[DataMember( Name="OpeSysDsc", Order=1 )]
		[GxSeudo()]
		public string gxTpr_Opesysdsc
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Opesysdsc) ;
			}
			set { 
				sdt.gxTpr_Opesysdsc = value;
			}
		
		}

		[DataMember( Name="OpeSysVer", Order=2 )]
		[GxSeudo()]
		public string gxTpr_Opesysver
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Opesysver) ;
			}
			set { 
				sdt.gxTpr_Opesysver = value;
			}
		
		}

		[DataMember( Name="OpeSysCreDate", Order=3 )]
		[GxSeudo()]
		public string gxTpr_Opesyscredate
		{
			get { 
				// The date-time is exposed as text through TToC2 and parsed back through CToT2
				// when written.
				return DateTimeUtil.TToC2( sdt.gxTpr_Opesyscredate) ;
			}
			set { 
				sdt.gxTpr_Opesyscredate = DateTimeUtil.CToT2( value);
			}
		
		}

		[GxSeudo()]
		[DataMember( Name="OpeSysCreUser", Order=4 )]
		public string gxTpr_Opesyscreuser
		{
			get { 
				return sdt.gxTpr_Opesyscreuser ;
			}
			set { 
				sdt.gxTpr_Opesyscreuser = value;
			}
		
		}

		[DataMember( Name="OpeSysUpdDate", Order=5 )]
		[GxSeudo()]
		public string gxTpr_Opesysupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Opesysupddate) ;
			}
			set { 
				sdt.gxTpr_Opesysupddate = DateTimeUtil.CToT2( value);
			}
		
		}

		[GxSeudo()]
		[DataMember( Name="OpeSysUpdUser", Order=6 )]
		public string gxTpr_Opesysupduser
		{
			get { 
				return sdt.gxTpr_Opesysupduser ;
			}
			set { 
				sdt.gxTpr_Opesysupduser = value;
			}
		
		}


		public SdtOperatingSystem sdt
		{
			get { 
				// Casts the base item's untyped Sdt; every typed property above goes through this
				// accessor.
				return (SdtOperatingSystem)Sdt;
			}
			set { 
				Sdt = value;
			}
		
		}

		/// <summary>
		/// Runs before data members are assigned, so the setters find a record to write into.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtOperatingSystem() ;
			}
		}

		[DataMember( Name="gx_md5_hash", Order=21)]
		public string Hash
		{
			get {
				// A null md5Hash means the hash hasn't been computed yet. getHash is called once
				// and its result is kept until the setter replaces it.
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
