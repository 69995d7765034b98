/*
 * Wraps an SdtUserRepository so it can be serialized as the "UserRepository" data contract in the
 * "GAM" namespace, with every numeric and date field exposed as a string. Each getter formats a
 * value of the wrapped object as text, and each setter parses incoming text back into the typed
 * field. The wrapped instance is held by the base class and reached through the sdt property. A
 * deserialization hook creates that instance before any member is set, and a hash string is
 * computed on first read unless one was assigned.
 */
using System.Web.SessionState;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Procedure;
namespace GAM.API
{
	[DataContract(Name=@"UserRepository", Namespace="GAM")]
	public class SdtUserRepository_RESTInterface : GxGenericCollectionItem<SdtUserRepository>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserRepository_RESTInterface( ) : base()
		{	
		}

		public SdtUserRepository_RESTInterface( SdtUserRepository psdt ) : base(psdt)
		{	
		}
		[GxSeudo()]
		[DataMember(Name="UserId", Order=0)]
		public  string gxTpr_Userid
		{
			get { 
				// The id is formatted as a whole number in a 12-character field, and LTrim drops
				// the leading padding, so 42 reads as "42".
				return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Userid), 12, 0));
			}
			set { 
				// The text is parsed with "." as the decimal separator, and the cast to long
				// truncates any fraction.
				sdt.gxTpr_Userid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="RepId", Order=1)]
		[GxSeudo()]
		public  string gxTpr_Repid
		{
			get { 
				// Int-backed ids use a width of 9 instead of 12.
				return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}
			set { 
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}
		[GxSeudo()]
		[DataMember(Name="UserSecPolId", Order=2)]
		public  string gxTpr_Usersecpolid
		{
			get { 
				return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Usersecpolid), 9, 0));
			}
			set { 
				sdt.gxTpr_Usersecpolid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="UserRoleId", Order=3)]
		[GxSeudo()]
		public  string gxTpr_Userroleid
		{
			get { 
				return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Userroleid), 9, 0));
			}
			set { 
				sdt.gxTpr_Userroleid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="UserRepCreDate", Order=4)]
		[GxSeudo()]
		public  string gxTpr_Userrepcredate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Userrepcredate);
			}
			set { 
				// This is the inverse of the TToC2 formatting used by the getter.
				sdt.gxTpr_Userrepcredate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="UserRepCreUser", Order=5)]
		[GxSeudo()]
		public  string gxTpr_Userrepcreuser
		{
			get { 
				return sdt.gxTpr_Userrepcreuser;
			}
			set { 
				sdt.gxTpr_Userrepcreuser = value;
			}
		}
		[GxSeudo()]
		[DataMember(Name="UserRepUpdDate", Order=6)]
		public  string gxTpr_Userrepupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Userrepupddate);
			}
			set { 
				sdt.gxTpr_Userrepupddate = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember(Name="UserRepUpdUser", Order=7)]
		[GxSeudo()]
		public  string gxTpr_Userrepupduser
		{
			get { 
				return sdt.gxTpr_Userrepupduser;
			}
			set { 
				sdt.gxTpr_Userrepupduser = value;
			}
		}

		public SdtUserRepository sdt
		{
			get { 
				return (SdtUserRepository)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// The serializer sets members without running a constructor, so without this hook every
		/// setter above would dereference a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserRepository() ;
			}
		}

		/// <summary>
		/// Order 24 places the hash after the eight field members.
		/// </summary>
		[DataMember( Name = "gx_md5_hash", Order = 24)]
		public string Hash
		{
			get { 
				// The hash is computed only while nothing is stored, then cached.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash;
			}

			set { 
				// An assigned value replaces the cache, so getHash is not called while it is
				// non-null.
				md5Hash = value;
			}
		
		}

		private string md5Hash;
	}
}
