/*
 * Wraps a Sdtgxpl_QueryInfo as the REST data contract gxpl_QueryInfo. The sdt property casts the
 * base value back, so a value of another type throws InvalidCastException.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_QueryInfo.</summary>
	[DataContractAttribute(Name="gxpl_QueryInfo", Namespace="GXplorerServices")]
	public class Sdtgxpl_QueryInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_QueryInfo>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_QueryInfo_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_QueryInfo_RESTInterface( Sdtgxpl_QueryInfo psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_QueryInfo sdt
		{
			get { return (Sdtgxpl_QueryInfo)Sdt; }
			set { Sdt = value; }
		}
	}
}
