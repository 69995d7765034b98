/*
 * Exposes a user role membership record as a REST data contract by wrapping an SdtUserMemRole and
 * turning its fields into strings and back. Each property reads and writes through sdt, which
 * casts the base class's Sdt. Numeric ids become left-trimmed decimal text, and dates go through
 * DateTimeUtil conversions. Before deserialization, checkSdt makes sure a wrapped record exists,
 * and the hash member is computed lazily.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using GeneXus.Programs;
using GeneXus.Web.Security;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Reorg;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	[DataContract(Name = @"UserMemRole", Namespace = "GAM")]
	public class SdtUserMemRole_RESTInterface : GxGenericCollectionItem<SdtUserMemRole>, System.Web.SessionState.IRequiresSessionState
	{
		[DataMember(Name = "UserId", Order = 0)]
		[GxSeudo()]
		public  string gxTpr_Userid
		{
			get
			{
				// Formats to width 12 with no decimals, then trims the leading padding, so 42
				// becomes "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Userid), 12, 0));
			}

			set
			{
				// Parses with "." as the decimal separator, and the cast to long drops any
				// fraction.
				sdt.gxTpr_Userid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = "RepId", Order = 1)]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get
			{
				// Width 9 is used for the int ids here and for the role id.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}

			set
			{
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = "UserMemRoleRoleId", Order = 2)]
		[GxSeudo()]
		public  string gxTpr_Usermemroleroleid
		{
			get
			{
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Usermemroleroleid), 9, 0));
			}

			set
			{
				sdt.gxTpr_Usermemroleroleid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = "UserMemRoleCreDate", Order = 3)]
		[GxSeudo()]
		public string gxTpr_Usermemrolecredate
		{
			get
			{
				return DateTimeUtil.TToC2( sdt.gxTpr_Usermemrolecredate);
			}

			set
			{
				sdt.gxTpr_Usermemrolecredate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name = "UserMemRoleCreUser", Order = 4)]
		[GxSeudo()]
		public string gxTpr_Usermemrolecreuser
		{
			get
			{
				return sdt.gxTpr_Usermemrolecreuser ;
			}

			set
			{
				sdt.gxTpr_Usermemrolecreuser = (string)(value);
			}

		}

		[DataMember(Name = "UserMemRoleUpdDate", Order = 5)]
		[GxSeudo()]
		public string gxTpr_Usermemroleupddate
		{
			get
			{
				return DateTimeUtil.TToC2( sdt.gxTpr_Usermemroleupddate);
			}

			set
			{
				sdt.gxTpr_Usermemroleupddate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name = "UserMemRoleUpdUser", Order = 6)]
		[GxSeudo()]
		public string gxTpr_Usermemroleupduser
		{
			get
			{
				return sdt.gxTpr_Usermemroleupduser ;
			}

			set
			{
				sdt.gxTpr_Usermemroleupduser = (string)(value);
			}

		}

		public SdtUserMemRole sdt
		{
			get
			{
				return (SdtUserMemRole)Sdt;
			}

			set
			{
				Sdt = value;
			}

		}

		/// <summary>
		/// Runs before members are set, so the setters that write through sdt have a record even
		/// when the default constructor left none.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserMemRole() ;
			}
		}

		private string md5Hash;

		[DataMember(Name = "gx_md5_hash", Order = 20)]
		public string Hash
		{
			get
			{
				// getHash runs only when StrCmp matches md5Hash to null, and its result is cached
				// for later reads.
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash ;
			}

			set
			{
				md5Hash = value;
			}

		}

		public SdtUserMemRole_RESTInterface()
		{
		}

		/// <summary>
		/// Wraps an existing record so it can be serialized.
		/// </summary>
		public SdtUserMemRole_RESTInterface( SdtUserMemRole psdt ): base(psdt)
		{
		}
	}
}
