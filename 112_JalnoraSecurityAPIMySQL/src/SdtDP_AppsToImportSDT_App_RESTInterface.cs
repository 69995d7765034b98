/*
 * Wraps an SdtDP_AppsToImportSDT_App so that data-contract serialization can read and write its
 * ImportPermissions, GUID and UpdateApplication values. Every property reads and writes straight
 * through to the wrapped object held by the base class, so the wrapper keeps no values of its own.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="DP_AppsToImportSDT.App", Namespace="jalnora.security")]
	public class SdtDP_AppsToImportSDT_App_RESTInterface : GxGenericCollectionItem<SdtDP_AppsToImportSDT_App>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_AppsToImportSDT_App_RESTInterface() : base()
		{
		}

		public SdtDP_AppsToImportSDT_App_RESTInterface( SdtDP_AppsToImportSDT_App psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="ImportPermissions", Order=0)]
		public bool gxTpr_Importpermissions
		{
			get { 
				return sdt.gxTpr_Importpermissions;
			}
			set { 
				sdt.gxTpr_Importpermissions = value;
			}
		}

		[DataMember(Name="GUID", Order=1)]
		public String gxTpr_Guid
		{
			get { 
				// The GUID is right-trimmed only when read; a value set through this property is
				// stored as given.
				return StringUtil.RTrim( sdt.gxTpr_Guid) ;
			}
			set { 
				sdt.gxTpr_Guid = (String)(value);
			}
		}

		[DataMember(Name="UpdateApplication", Order=2)]
		public bool gxTpr_Updateapplication
		{
			get { 
				return sdt.gxTpr_Updateapplication;
			}
			set { 
				sdt.gxTpr_Updateapplication = value;
			}
		}


		#endregion

		public SdtDP_AppsToImportSDT_App sdt
		{
			get { 
				return (SdtDP_AppsToImportSDT_App)Sdt;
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
				sdt = new SdtDP_AppsToImportSDT_App() ;
			}
		}
	}
}
