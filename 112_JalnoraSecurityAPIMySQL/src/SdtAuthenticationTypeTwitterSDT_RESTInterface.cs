/*
 * Exposes an authentication-type record with Twitter settings to the REST layer as a data
 * contract. Each DataMember property reads from and writes straight through to the wrapped object
 * held by the base class, so the wrapper keeps no values of its own. Dates travel as text, and the
 * nested Twitter object and the Descriptions collection are wrapped in their own REST types. The
 * OnDeserializing hook has to run before any setter, because every setter dereferences the wrapped
 * object.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.Http.Client;
using System.Runtime.Serialization;
using System.Web.Services;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name = @"AuthenticationTypeTwitterSDT", Namespace = "jalnora.security")]
	public class SdtAuthenticationTypeTwitterSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeTwitterSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationTypeTwitterSDT_RESTInterface() : base()
		{	
		}

		public SdtAuthenticationTypeTwitterSDT_RESTInterface( SdtAuthenticationTypeTwitterSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember( Name = "Name", Order = 0 )]
		public string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}

			set { 
				sdt.gxTpr_Name = (string)(value);
			}
		}

		[DataMember( Name = "IsEnable", Order = 1 )]
		public bool gxTpr_Isenable
		{
			get { 
				return sdt.gxTpr_Isenable;
			}

			set { 
				sdt.gxTpr_Isenable = value;
			}
		}

		[DataMember( Name = "Description", Order = 2 )]
		public string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}

			set { 
				sdt.gxTpr_Description = (string)(value);
			}
		}

		[DataMember( Name = "Twitter", Order = 3 )]
		public SdtAuthenticationTwitterSDT_RESTInterface gxTpr_Twitter
		{
			get { 
				// Builds a fresh wrapper around the nested object on every read. A null passed to
				// the setter throws, since the setter reads value.sdt.
				return new SdtAuthenticationTwitterSDT_RESTInterface(sdt.gxTpr_Twitter);
			}

			set { 
				sdt.gxTpr_Twitter = value.sdt;
			}
		}

		[DataMember( Name = "DateCreated", Order = 4 )]
		public string gxTpr_Datecreated
		{
			get { 
				// Converted to text on read and parsed back on write through the DateTimeUtil
				// pair, so the stored value stays a date-time.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}

			set { 
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = "UserCreated", Order = 5 )]
		public string gxTpr_Usercreated
		{
			get { 
				// Unlike Name and Description, the user fields are returned without trimming
				// trailing blanks.
				return sdt.gxTpr_Usercreated;
			}

			set { 
				sdt.gxTpr_Usercreated = (string)(value);
			}
		}

		[DataMember( Name = "DateUpdated", Order = 6 )]
		public string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
			}

			set { 
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = "UserUpdated", Order = 7 )]
		public string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;
			}

			set { 
				sdt.gxTpr_Userupdated = (string)(value);
			}
		}

		[DataMember( Name = "Descriptions", Order = 8 )]
		public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get { 
				return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
			}

			set { 
				 // The setter does not replace the stored collection. It hands the existing one to
				 // the incoming collection's LoadCollection, and a null value throws.
				 value.LoadCollection(sdt.gxTpr_Descriptions); 
			}
		}


		#endregion

		#region Rest Properties
		public SdtAuthenticationTypeTwitterSDT sdt
		{
			get { 
				return (SdtAuthenticationTypeTwitterSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		#endregion

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// DataContract deserialization creates the object without running a constructor, so
			// the wrapped object is created here. Without this, the first property setter would
			// dereference null.
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationTypeTwitterSDT() ;
			}
		}
	}
}
