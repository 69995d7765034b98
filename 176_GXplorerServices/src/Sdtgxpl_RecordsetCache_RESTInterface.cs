/*
 * Wraps a recordset cache object for REST data-contract serialization. It converts the clean time
 * between date-time and text, and bridges the key list and the recordset collection to
 * serializable forms. Every property reads and writes through the wrapped object that the sdt
 * property casts out of the base item.
 */
using System.Runtime.Serialization;
using GeneXus.Core.genexus.common;
using GeneXus.Utils;
namespace GXplorer.Services{
	[DataContractAttribute(Name="gxpl_RecordsetCache",  Namespace= "GXplorerServices" )]
	public class Sdtgxpl_RecordsetCache_RESTInterface : GxGenericCollectionItem<Sdtgxpl_RecordsetCache>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_RecordsetCache_RESTInterface( ) : base()
		{	
		}

		public Sdtgxpl_RecordsetCache_RESTInterface( Sdtgxpl_RecordsetCache psdt ) : base(psdt)
		{	
		}
		[DataMemberAttribute(Name="LastCleanTime", Order=0)]
		public  string gxTpr_Lastcleantime
		{
			// The clean time travels as text: TToC2 formats it on read and CToT2 parses it back on
			// write.
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Lastcleantime) ;
			}
			set { 
				sdt.gxTpr_Lastcleantime = DateTimeUtil.CToT2( value);
			}
		}
		[DataMemberAttribute(Name="Keys", Order=1)]
		public GxSimpleCollection gxTpr_Keys
		{
			get { 
				return (GxSimpleCollection) (sdt.gxTpr_Keys);
			}
			set { 
				sdt.gxTpr_Keys = value;
			}
		}
		[DataMemberAttribute(Name="Recordsets", Order=2)]
		public GxGenericCollection<Sdtgxpl_Recordset_RESTInterface> gxTpr_Recordsets
		{
			// Each read builds a new wrapper collection over the cache's own recordset collection.
			get { 
				return  new GxGenericCollection<Sdtgxpl_Recordset_RESTInterface>(sdt.gxTpr_Recordsets);
			}
			// Passes the cache's existing recordset collection to the incoming collection's
			// LoadCollection. The cache's collection reference itself is not replaced.
			set { 
				 value.LoadCollection(sdt.gxTpr_Recordsets);
			}
		}
		public Sdtgxpl_RecordsetCache sdt
		{
			get { 
				return (Sdtgxpl_RecordsetCache)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
		/// <summary>
		/// Runs before deserialization so the setters above have a cache object to write into.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_RecordsetCache() ;
			}
		}
	}
}
