/*
 * Exposes a SdtApplicationTypePermissionSDT through a data contract, so REST and JSON callers read
 * and write its fields as plain values. Each property forwards to the wrapped object held by the
 * base collection item, reached through the sdt property. Numeric ids are converted to and from
 * strings, dates to and from text, and the other values pass straight through. A deserialization
 * hook creates the wrapped object before any property setter can run.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Http;

namespace GAM.API
{
	/// <summary>
	/// Callers see the type as ApplicationTypePermissionSDT in namespace GAM, and the Order values
	/// on the members set their serialized order from TypeId to UserUpdated.
	/// </summary>
	[DataContractAttribute(Name="ApplicationTypePermissionSDT" , Namespace="GAM" )]
	public class SdtApplicationTypePermissionSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationTypePermissionSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationTypePermissionSDT_RESTInterface( ) : base()
		{	
		}

		public SdtApplicationTypePermissionSDT_RESTInterface( SdtApplicationTypePermissionSDT psdt ) : base(psdt)
		{	
		}


		[
		DataMemberAttribute(Name="TypeId", Order=0)
		]
		public   string gxTpr_Typeid
		{
			get { 
				// The id is formatted 12 characters wide with no decimals and then left-trimmed,
				// so 42 is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Typeid), 12, 0));
			}
			set { 
				// The text is parsed with "." as the decimal separator and then cast to long, so
				// "42" stores 42.
				sdt.gxTpr_Typeid = (long)(NumberUtil.Val( value, "."));

			}
		}

		[
		DataMemberAttribute(Name="Id", Order=1)
		]
		public   string gxTpr_Id
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));
			}
			set { 
				sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
			}
		}

		[
		DataMemberAttribute(Name="GUID", Order=2)
		]
		public   string gxTpr_Guid
		{
			get { 
				// Trailing spaces are trimmed on read only, and the setter stores the value
				// unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}
			set { 
				sdt.gxTpr_Guid = value;
			}
		}

		[
		DataMemberAttribute(Name="ResourceId", Order=3)
		]
		public   string gxTpr_Resourceid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Resourceid), 12, 0));
			}
			set { 
				sdt.gxTpr_Resourceid = (long)(NumberUtil.Val( value, "."));

			}
		}

		[
		DataMemberAttribute(Name="ActionId", Order=4)
		]
		public   string gxTpr_Actionid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Actionid), 12, 0));
			}
			set { 
				sdt.gxTpr_Actionid = (long)(NumberUtil.Val( value, "."));

			}
		}

		[
		DataMemberAttribute(Name="Name", Order=5)
		]
		public   string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}
			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[
		DataMemberAttribute(Name="IsParent", Order=6)
		]
		public   bool gxTpr_Isparent
		{
			get { 
				return sdt.gxTpr_Isparent;
			}
			set { 
				sdt.gxTpr_Isparent = value;
			}
		}

		[
		DataMemberAttribute(Name="DateCreated", Order=7)
		]
		public   string gxTpr_Datecreated
		{
			get { 
				// Dates are sent and received as text, and CToT2 turns incoming text back into a
				// date-time.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}
			set { 
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[
		DataMemberAttribute(Name="UserCreated", Order=8)
		]
		public   string gxTpr_Usercreated
		{
			get { 
				// Unlike GUID and Name, this value is returned without trimming.
				return sdt.gxTpr_Usercreated;
			}
			set { 
				sdt.gxTpr_Usercreated = value;
			}
		}

		[
		DataMemberAttribute(Name="DateUpdated", Order=9)
		]
		public   string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
			}
			set { 
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[
		DataMemberAttribute(Name="UserUpdated", Order=10)
		]
		public   string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;
			}
			set { 
				sdt.gxTpr_Userupdated = value;
			}
		}

        #region Custom Serialization Methods
        /// <summary>
        /// The data contract serializer does not call a constructor, so without this hook sdt would
        /// be null when the setters run.
        /// </summary>
        [OnDeserializing]
        void checkSdt( StreamingContext ctx )
        {
            if ( sdt == null )
            {
                sdt = new SdtApplicationTypePermissionSDT();
            }
        }
        #endregion Custom Serialization Methods
		public SdtApplicationTypePermissionSDT sdt
		{
			get {
				// The base keeps the wrapped object untyped, so each read casts it back to the
				// concrete type.
				return (SdtApplicationTypePermissionSDT)base.Sdt;
			}
			set {
				base.Sdt	= value;
			}
		}



	}
}
