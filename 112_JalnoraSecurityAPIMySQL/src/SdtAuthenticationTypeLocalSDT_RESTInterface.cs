/*
 * Exposes an AuthenticationTypeLocalSDT to REST clients as a data contract whose properties all
 * read and write straight through to the wrapped sdt instance. On read, text fields may be
 * right-trimmed and dates become strings; on write, values go back into the sdt unchanged or
 * parsed. Deserialization depends on checkSdt creating the backing sdt before any setter runs.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Web;
using System.Web.SessionState;
using System.Xml.Serialization;

using Jalnora.Security.API.MySQL;
using GeneXus.Application;

using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="AuthenticationTypeLocalSDT", Namespace="jalnora.security")]
	public class SdtAuthenticationTypeLocalSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeLocalSDT>, IRequiresSessionState
	{
		public SdtAuthenticationTypeLocalSDT_RESTInterface() : base()
		{
		}

		public SdtAuthenticationTypeLocalSDT_RESTInterface(SdtAuthenticationTypeLocalSDT psdt) : base(psdt)
		{
		}
		[DataMember(Name="Name", Order=0)]
		public string gxTpr_Name
		{
			get { 
					// Right-trimmed on read only; the setter stores the value as received.
					return StringUtil.RTrim( sdt.gxTpr_Name);
				}
			set { 
					sdt.gxTpr_Name = value;
				}
		}

		[DataMember(Name="FunctionId", Order=1)]
		public string gxTpr_Functionid
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Functionid);
				}
			set { 
					sdt.gxTpr_Functionid = value;
				}
		}

		[DataMember(Name="IsEnable", Order=2)]
		public bool gxTpr_Isenable
		{
			get { 
					return sdt.gxTpr_Isenable;
				}
			set { 
					sdt.gxTpr_Isenable = value;
				}
		}

		[DataMember(Name="Description", Order=3)]
		public string gxTpr_Description
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Description);
				}
			set { 
					sdt.gxTpr_Description = value;
				}
		}

		[DataMember(Name="DateCreated", Order=4)]
		public string gxTpr_Datecreated
		{
			get { 
					// TToC2 and CToT2 must stay inverse of each other, or a date read and written
					// back would change.
					return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
				}
			set { 
					sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
				}
		}

		[DataMember(Name="UserCreated", Order=5)]
		public string gxTpr_Usercreated
		{
			get { 
					// Unlike Name and Description, this value is returned without trimming.
					return sdt.gxTpr_Usercreated;
				}
			set { 
					sdt.gxTpr_Usercreated = value;
				}
		}

		[DataMember(Name="DateUpdated", Order=6)]
		public string gxTpr_Dateupdated
		{
			get { 
					return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
				}
			set { 
					sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
				}
		}

		[DataMember(Name="UserUpdated", Order=7)]
		public string gxTpr_Userupdated
		{
			get { 
					return sdt.gxTpr_Userupdated;
				}
			set { 
					sdt.gxTpr_Userupdated = value;
				}
		}

		[DataMember(Name="Descriptions", Order=8 )]
		public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get {
				// Each read builds a new wrapper collection over the sdt's descriptions.
				return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
			}
			set {
				// Passes the existing sdt collection to value.LoadCollection, so that collection
				// object is kept rather than replaced.
				value.LoadCollection(sdt.gxTpr_Descriptions);
			}
		}
		public SdtAuthenticationTypeLocalSDT sdt
		{
			get { 
				return (SdtAuthenticationTypeLocalSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// The data contract serializer skips constructors, so without this step sdt would be null
		/// and the first setter would throw.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationTypeLocalSDT() ;
			}
		}
	}
}
