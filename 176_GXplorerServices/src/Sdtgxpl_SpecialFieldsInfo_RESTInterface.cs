/*
 * A data-contract view of Sdtgxpl_SpecialFieldsInfo for REST, exposing GroupingFields and
 * QuantityFieldNeeded. Each property goes to the wrapped instance. The grouping list is presented
 * as a collection of Sdtgxpl_GroupingField_RESTInterface items built from the wrapped list.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;



namespace GXplorer.Services
{
	[DataContractAttribute(Name="gxpl_SpecialFieldsInfo", Namespace="GXplorerServices")]
	public class Sdtgxpl_SpecialFieldsInfo_RESTInterface : GxGenericCollectionItem<GXplorer.Services.Sdtgxpl_SpecialFieldsInfo>, IRequiresSessionState
	{
		public Sdtgxpl_SpecialFieldsInfo_RESTInterface() : base()
		{
		}

		public Sdtgxpl_SpecialFieldsInfo_RESTInterface(GXplorer.Services.Sdtgxpl_SpecialFieldsInfo psdt) : base(psdt)
		{
		}

		#region Rest Properties
		/// <summary>
		/// Each get builds a new wrapper collection from the wrapped list. The setter does not
		/// replace the wrapped list; it passes that list to the incoming collection's
		/// LoadCollection.
		/// </summary>
		[DataMemberAttribute(Name="GroupingFields", Order=0)]
		public  GxGenericCollection<GXplorer.Services.Sdtgxpl_GroupingField_RESTInterface> gxTpr_Groupingfields
		{
			get { 
				return new GxGenericCollection<GXplorer.Services.Sdtgxpl_GroupingField_RESTInterface>(sdt.gxTpr_Groupingfields);
			}
			set { 
				 value.LoadCollection(sdt.gxTpr_Groupingfields);
			}
		}

		[DataMemberAttribute(Name="QuantityFieldNeeded", Order=1)]
		public bool gxTpr_Quantityfieldneeded
		{
			get { 
				return sdt.gxTpr_Quantityfieldneeded;
			}
			set { 
				sdt.gxTpr_Quantityfieldneeded = value;
			}
		}

		#endregion

		#region Other Methods / Properties
		public Sdtgxpl_SpecialFieldsInfo sdt
		{
			get { 
				return (Sdtgxpl_SpecialFieldsInfo)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Supplies a blank instance before the setters run, because DataContractSerializer does
		/// not run constructors.
		/// </summary>
		[OnDeserializing]
		void checkSdt(StreamingContext ctx)
		{
			if (sdt == null)
			{
				sdt = new GXplorer.Services.Sdtgxpl_SpecialFieldsInfo();
			}
		}
		#endregion
	}
}
