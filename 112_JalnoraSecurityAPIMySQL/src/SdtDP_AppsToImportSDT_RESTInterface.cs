/*
 * Exposes an SdtDP_AppsToImportSDT through data-contract serialization as an ImportType string and
 * a CustomImportType list whose entries are wrapped in SdtDP_AppsToImportSDT_App_RESTInterface.
 * All reads and writes go straight to the wrapped object.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="DP_AppsToImportSDT", Namespace="jalnora.security")]
	public class SdtDP_AppsToImportSDT_RESTInterface : GxGenericCollectionItem<SdtDP_AppsToImportSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_AppsToImportSDT_RESTInterface() : base()
		{
		}

		public SdtDP_AppsToImportSDT_RESTInterface( SdtDP_AppsToImportSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="ImportType", Order=0)]
		public String gxTpr_Importtype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Importtype) ;
			}
			set { 
				sdt.gxTpr_Importtype = (String)(value);
			}
		}

		[DataMember(Name="CustomImportType", Order=1)]
		public GxGenericCollection<SdtDP_AppsToImportSDT_App_RESTInterface> gxTpr_Customimporttype
		{
			get {
				// Each get builds a new wrapper collection over the inner collection, so two reads
				// return two different collection objects.
				return new GxGenericCollection<SdtDP_AppsToImportSDT_App_RESTInterface>(sdt.gxTpr_Customimporttype);
			}
			set {
				// The inner collection is not replaced; it is passed to value.LoadCollection, so
				// the wrapped object keeps the same collection instance.
				value.LoadCollection(sdt.gxTpr_Customimporttype);
			}
		}


		#endregion

		public SdtDP_AppsToImportSDT sdt
		{
			get { 
				return (SdtDP_AppsToImportSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_AppsToImportSDT() ;
			}
		}
	}
}
