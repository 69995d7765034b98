/*
 * Exposes a trusted-authentication-type record as a data contract for REST serialization by
 * wrapping a SdtAuthenticationTypeTrustedSDT held in the base class. Each serialized property
 * reads and writes straight through to that wrapped object, so the wrapper keeps no copy of its
 * own. Text fields are right-trimmed on read, dates travel as text, and the Descriptions list is
 * wrapped in REST item types.
 */
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using GeneXus.Utils;
using GeneXus.Xml;
using GeneXus.Http;
using GeneXus.Application;
using Jalnora.Security;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name=@"AuthenticationTypeTrustedSDT", Namespace="jalnora.security")]
	public class SdtAuthenticationTypeTrustedSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeTrustedSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationTypeTrustedSDT_RESTInterface() : base()
		{
		}
		public SdtAuthenticationTypeTrustedSDT_RESTInterface( SdtAuthenticationTypeTrustedSDT psdt ) : base(psdt)
		{
		}

		[DataMember( Name="Name" , Order=0 )]
		public  string gxTpr_Name
		{
			get { 
				// Trailing spaces are stripped only when reading, so "Admin  " is returned as
				// "Admin", while the setter stores the value unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Name) ;
			}
			set { 
				 sdt.gxTpr_Name = value;
			}
		}

		[DataMember( Name="IsEnable" , Order=1 )]
		public bool gxTpr_Isenable
		{
			get { 
				return sdt.gxTpr_Isenable ;
			}
			set { 
				 sdt.gxTpr_Isenable = value;
			}
		}

		[DataMember( Name="Description" , Order=2 )]
		public  string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description) ;
			}
			set { 
				 sdt.gxTpr_Description = value;
			}
		}

		[DataMember( Name="Impersonate" , Order=3 )]
		public  string gxTpr_Impersonate
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Impersonate) ;
			}
			set { 
				 sdt.gxTpr_Impersonate = value;
			}
		}

		[DataMember( Name="DateCreated" , Order=4 )]
		public  string gxTpr_Datecreated
		{
			get { 
				// The timestamp is formatted to text with TToC2 on read, and the setter parses
				// incoming text back with CToT2.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
			}
			set { 
				 sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserCreated" , Order=5 )]
		public  string gxTpr_Usercreated
		{
			get { 
				return sdt.gxTpr_Usercreated ;
			}
			set { 
				 sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMember( Name="DateUpdated" , Order=6 )]
		public  string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
			}
			set { 
				 sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserUpdated" , Order=7 )]
		public  string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated ;
			}
			set { 
				 sdt.gxTpr_Userupdated = value;
			}
		}

		[DataMember( Name="Descriptions" , Order=8 )]
		public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get { 
				// A new wrapper collection over the wrapped list is built on every get.
				return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
			}
			set { 
				// The setter does not replace the wrapped list; it passes it to LoadCollection on
				// the incoming value.
				value.LoadCollection(sdt.gxTpr_Descriptions);
			}
		}

		public SdtAuthenticationTypeTrustedSDT sdt
		{
			get { 
				// The wrapped object lives in the base class's Sdt, so this cast assumes it was
				// set as this type.
				return (SdtAuthenticationTypeTrustedSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// DataContractSerializer skips constructors, so without this the property setters
			// would dereference a null sdt during deserialization.
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationTypeTrustedSDT() ;
			}
		}
	}
}
