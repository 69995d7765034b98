/*
 * Exposes an SdtAppTypeAction as a data contract named AppTypeAction in which every field is a
 * string. Getters format the wrapped object's values and setters parse strings back into it. All
 * properties read and write the object held by the base class through the sdt accessor. A
 * deserialization hook creates that object when it is missing, before any setter runs. A hash
 * member is serialized alongside the fields.
 */
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Procedure;
using System.Xml.Serialization;
using GeneXus.Data.NTier.ADO;
using System.Web;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	[DataContractAttribute(Name="AppTypeAction", Namespace="jalnora.security")]
	public class SdtAppTypeAction_RESTInterface : GxGenericCollectionItem<SdtAppTypeAction>, System.Web.SessionState.IRequiresSessionState
	{
		string md5Hash;
		public SdtAppTypeAction_RESTInterface( ) : base()
		{
		}

		public SdtAppTypeAction_RESTInterface( SdtAppTypeAction psdt ) : base(psdt)
		{
		}

		[DataMemberAttribute( Name = "RepId" , Order = 0 )]
		[GxSeudo()]
		public string gxTpr_Repid
		{
			get { 
				// Formats the id with a fixed width of 9 and no decimals, and LTrim removes the
				// leading blanks that this width leaves, so 42 is returned as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
			}

			set { 
				// Parses with '.' as the decimal separator, and the int cast truncates, so "7.9"
				// is stored as 7.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[DataMemberAttribute( Name = "AppTypeId" , Order = 1 )]
		[GxSeudo()]
		public string gxTpr_Apptypeid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0));
			}

			set { 
				sdt.gxTpr_Apptypeid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMemberAttribute( Name = "AppTypeActId" , Order = 2 )]
		[GxSeudo()]
		public string gxTpr_Apptypeactid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeactid), 12, 0));
			}

			set { 
				sdt.gxTpr_Apptypeactid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMemberAttribute( Name = "AppTypeActGUID" , Order = 3 )]
		[GxSeudo()]
		public string gxTpr_Apptypeactguid
		{
			get { 
				// Trailing blanks are trimmed on output only, and the setter stores the incoming
				// value unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Apptypeactguid);
			}

			set { 
				sdt.gxTpr_Apptypeactguid = value;
			}

		}

		[DataMemberAttribute( Name = "AppTypeActName" , Order = 4 )]
		[GxSeudo()]
		public string gxTpr_Apptypeactname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Apptypeactname);
			}

			set { 
				sdt.gxTpr_Apptypeactname = value;
			}

		}

		[DataMemberAttribute( Name = "AppTypeActDsc" , Order = 5 )]
		[GxSeudo()]
		public string gxTpr_Apptypeactdsc
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Apptypeactdsc);
			}

			set { 
				sdt.gxTpr_Apptypeactdsc = value;
			}

		}

		[DataMemberAttribute( Name = "AppTypeActCreDate" , Order = 6 )]
		[GxSeudo()]
		public string gxTpr_Apptypeactcredate
		{
			get { 
				// Dates travel as text through TToC2, and the setter parses them back with CToT2.
				return DateTimeUtil.TToC2( sdt.gxTpr_Apptypeactcredate);
			}

			set { 
				sdt.gxTpr_Apptypeactcredate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMemberAttribute( Name = "AppTypeActCreUser" , Order = 7 )]
		[GxSeudo()]
		public string gxTpr_Apptypeactcreuser
		{
			get { 
				// Unlike the other text fields, the user name is returned without trimming.
				return sdt.gxTpr_Apptypeactcreuser;
			}

			set { 
				sdt.gxTpr_Apptypeactcreuser = value;
			}

		}

		[DataMemberAttribute( Name = "AppTypeActUpdDate" , Order = 8 )]
		[GxSeudo()]
		public string gxTpr_Apptypeactupddate
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Apptypeactupddate);
			}

			set { 
				sdt.gxTpr_Apptypeactupddate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMemberAttribute( Name = "AppTypeActUpdUser" , Order = 9 )]
		[GxSeudo()]
		public string gxTpr_Apptypeactupduser
		{
			get { 
				return sdt.gxTpr_Apptypeactupduser;
			}

			set { 
				sdt.gxTpr_Apptypeactupduser = value;
			}

		}

		public SdtAppTypeAction sdt
		{
			get { 
				// Casts the base class's Sdt to the concrete type, and every property above goes
				// through this accessor.
				return (SdtAppTypeAction)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// The data contract serializer does not run constructors, so without this hook the
			// setters would find no wrapped object.
			if ( sdt == null )
			{
				sdt = new SdtAppTypeAction() ;
			}
		}

		[DataMember( Name = "gx_md5_hash", Order = 27 )]
		public string Hash
		{
			get{
				// The hash is computed by getHash only when none was set or cached. A value
				// supplied through the setter is returned as it is.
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

	}
}
