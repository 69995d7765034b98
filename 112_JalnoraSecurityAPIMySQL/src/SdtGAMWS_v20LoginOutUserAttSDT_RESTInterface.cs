/*
 * Lets a REST endpoint read and write one login user attribute by forwarding each data member to
 * the wrapped record, trimming trailing blanks from strings on the way out.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	#region Rest interface
	/// <summary>
	/// REST view over one user attribute of the login answer: its id, whether it holds several
	/// values, its value and the values of a multi-valued attribute.
	/// </summary>
	[DataContract(Name = @"GAMWS_v20LoginOutUserAttSDT", Namespace = "GAM")]
	public class SdtGAMWS_v20LoginOutUserAttSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v20LoginOutUserAttSDT>, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Leaves the wrapped record to the base class; checkSdt supplies one when deserialization
		/// starts without it.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserAttSDT_RESTInterface() : base()
		{
		}

		public SdtGAMWS_v20LoginOutUserAttSDT_RESTInterface( SdtGAMWS_v20LoginOutUserAttSDT psdt ) : base(psdt)
		{
		}

		[DataMember(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Id); 
			}
			set { 
				sdt.gxTpr_Id = value;
			}
		}

		[DataMember(Name="IsMultiValue", Order=1)]
		public  bool gxTpr_Ismultivalue
		{
			get { 
				return sdt.gxTpr_Ismultivalue; 
			}
			set { 
				sdt.gxTpr_Ismultivalue = value;
			}
		}

		[DataMember(Name="Value", Order=2)]
		public  string gxTpr_Value
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Value); 
			}
			set { 
				sdt.gxTpr_Value = value;
			}
		}

		[DataMember(Name="MultiValues", Order=3)]
		public GxGenericCollection<SdtGAMWS_v20LoginOutUserAttMVSDT_RESTInterface> gxTpr_Multivalues
		{
			get {
				// Builds a fresh wrapper collection over the record's multi-values on every read.
				return new GxGenericCollection<SdtGAMWS_v20LoginOutUserAttMVSDT_RESTInterface>(sdt.gxTpr_Multivalues);
			}
			set {
				// Passes the record's own multi-value collection to the posted collection's
				// LoadCollection.
				value.LoadCollection(sdt.gxTpr_Multivalues);
			}
		}

		public SdtGAMWS_v20LoginOutUserAttSDT sdt
		{
			get { 
				return (SdtGAMWS_v20LoginOutUserAttSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization skips constructors, so without this hook the setters above
		/// would dereference a null record.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMWS_v20LoginOutUserAttSDT() ;
			}
		}
	}
	#endregion
}
