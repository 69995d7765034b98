/*
 * A data-contract view of Sdtgxpl_Filter for REST, exposing DataField, NullIncluded and
 * NotNullValues in that order. It keeps no state of its own: each property reads or writes the
 * wrapped filter, and the nested NotNullValues is exposed through its own REST wrapper.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;



namespace GXplorer.Services
{
	[DataContractAttribute(Name="gxpl_Filter", Namespace="GXplorerServices")]
	public class Sdtgxpl_Filter_RESTInterface : GxGenericCollectionItem<GXplorer.Services.Sdtgxpl_Filter>, IRequiresSessionState
	{
		public Sdtgxpl_Filter_RESTInterface() : base()
		{
		}

		public Sdtgxpl_Filter_RESTInterface(GXplorer.Services.Sdtgxpl_Filter psdt) : base(psdt)
		{
		}

		#region Rest Properties
		/// <summary>
		/// Right-trimmed on the way out; the setter stores the value untrimmed.
		/// </summary>
		[DataMemberAttribute(Name="DataField", Order=0)]
		public  string gxTpr_Datafield
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Datafield);
			}
			set { 
				sdt.gxTpr_Datafield = value;
			}
		}

		[DataMemberAttribute(Name="NullIncluded", Order=1)]
		public bool gxTpr_Nullincluded
		{
			get { 
				return sdt.gxTpr_Nullincluded;
			}
			set { 
				sdt.gxTpr_Nullincluded = value;
			}
		}

		/// <summary>
		/// Each get returns a new wrapper around the same nested instance, so edits made through it
		/// reach this filter. The setter stores the incoming wrapper's inner instance, and a null
		/// value throws NullReferenceException.
		/// </summary>
		[DataMemberAttribute(Name="NotNullValues", Order=2)]
		public  GXplorer.Services.Sdtgxpl_Filter_NotNullValues_RESTInterface gxTpr_Notnullvalues
		{
			get { 
				return new GXplorer.Services.Sdtgxpl_Filter_NotNullValues_RESTInterface(sdt.gxTpr_Notnullvalues);
			}
			set { 
				sdt.gxTpr_Notnullvalues = value.sdt;
			}
		}

		#endregion

		#region Other Methods / Properties
		public Sdtgxpl_Filter sdt
		{
			get { 
				return (Sdtgxpl_Filter)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Gives the setters a blank filter to write into, because DataContractSerializer does not
		/// run constructors.
		/// </summary>
		[OnDeserializing]
		void checkSdt(StreamingContext ctx)
		{
			if (sdt == null)
			{
				sdt = new GXplorer.Services.Sdtgxpl_Filter();
			}
		}
		#endregion
	}
}
