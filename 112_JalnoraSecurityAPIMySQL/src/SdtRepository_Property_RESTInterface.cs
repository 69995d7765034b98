/*
 * Exposes a SdtRepository_Property to data contract serialization as "Repository.Property" with
 * id, token and value members. Each member forwards through sdt to the wrapped object, which the
 * psdt constructor or checkSdt supplies.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Security;
namespace Jalnora.Security.API.MySQL {
[System.Runtime.Serialization.DataContractAttribute(Name="Repository.Property", Namespace="jalnora.security")]
	public class SdtRepository_Property_RESTInterface : GxGenericCollectionItem<SdtRepository_Property>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepository_Property_RESTInterface( ) : base(  )
		{
		}

		public SdtRepository_Property_RESTInterface( SdtRepository_Property psdt ) : base(psdt)
		{
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepPropId", Order=0)]
		[GxSeudo()] 
		public  string gxTpr_Reppropid
		{
			get {
				// The id and token are right-trimmed on output only, and values received are
				// stored unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Reppropid) ;
			}

			set {
				sdt.gxTpr_Reppropid = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepPropToken", Order=1)]
		[GxSeudo()] 
		public  string gxTpr_Repproptoken
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repproptoken) ;
			}

			set {
				sdt.gxTpr_Repproptoken = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepPropVal", Order=2)]
		[GxSeudo()] 
		public  string gxTpr_Reppropval
		{
			get {
				// Unlike the id and token, the value is returned untrimmed, so trailing blanks in
				// it survive output.
				return sdt.gxTpr_Reppropval ;
			}

			set {
				sdt.gxTpr_Reppropval = (string)(value);
			}
		}

		public SdtRepository_Property sdt
		{
			get { 
				return (SdtRepository_Property)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Deserialization skips constructors, so this creates an empty SdtRepository_Property
		/// before members are set. It keeps any Sdt that is already present.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepository_Property() ;
			}
		}
	}
}
