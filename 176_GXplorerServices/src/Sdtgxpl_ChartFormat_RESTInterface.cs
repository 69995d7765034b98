/*
 * Wraps an Sdtgxpl_ChartFormat as the gxpl_ChartFormat data contract for the REST service; sdt
 * casts the base class's Sdt back to that type, and setting it replaces the wrapped object.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_ChartFormat.</summary>
	[DataContractAttribute(Name="gxpl_ChartFormat", Namespace="GXplorerServices")]
	public class Sdtgxpl_ChartFormat_RESTInterface : GxGenericCollectionItem<Sdtgxpl_ChartFormat>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_ChartFormat_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_ChartFormat_RESTInterface( Sdtgxpl_ChartFormat psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_ChartFormat sdt
		{
			get { return (Sdtgxpl_ChartFormat)Sdt; }
			set { Sdt = value; }
		}
	}
}
