/*
 * Wraps a data-fields info object for the REST/JSON layer, exposing the Info list and the
 * data-label position as data members that read from and write to the wrapped object. Info items
 * are exposed through the item wrapper type, and the OnDeserializing hook creates the wrapped
 * object before any setter runs.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.XMLSerialize;
using GAM.API;
using GeneXus.Http;
using GeneXus.Http.Server;


namespace GXplorer.Services
{
	[DataContract(Name = @"gxpl_DataFieldsInfo", Namespace = "GXplorerServices")]
	public class Sdtgxpl_DataFieldsInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_DataFieldsInfo>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_DataFieldsInfo_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_DataFieldsInfo_RESTInterface( Sdtgxpl_DataFieldsInfo psdt ) : base(psdt)
		{
		}

		#region Json
		[DataMember(Name="Info", Order=0)]
		public GxGenericCollection<Sdtgxpl_DataFieldsInfo_InfoItem_RESTInterface> gxTpr_Info
		{
			// Each read builds a fresh wrapper collection over the wrapped object's Info list. The
			// setter does not replace that list; it passes it to the incoming collection's
			// LoadCollection.
			get {
				return new GxGenericCollection<Sdtgxpl_DataFieldsInfo_InfoItem_RESTInterface>(sdt.gxTpr_Info) ;
			}
			set {
				value.LoadCollection(sdt.gxTpr_Info);
			}
		}
		[DataMember(Name="ShowDataLabelsIn", Order=1)]
		public  string gxTpr_Showdatalabelsin
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Showdatalabelsin);
			}
			set {
				sdt.gxTpr_Showdatalabelsin = (string)(value);
			}
		}

		#endregion

		#region Sdt

		public Sdtgxpl_DataFieldsInfo sdt
		{
			get { 
				return (Sdtgxpl_DataFieldsInfo)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
		[OnDeserializing]
		private void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_DataFieldsInfo() ;
			}
		}
	
		#endregion
	}
}
