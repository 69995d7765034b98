/*
 * Wraps a Sdtgxpl_IndexOrder as the REST data contract gxpl_IndexOrder. The sdt property casts the
 * base value back, so a value of another type throws InvalidCastException.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_IndexOrder.</summary>
	[DataContractAttribute(Name="gxpl_IndexOrder", Namespace="GXplorerServices")]
	public class Sdtgxpl_IndexOrder_RESTInterface : GxGenericCollectionItem<Sdtgxpl_IndexOrder>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_IndexOrder_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_IndexOrder_RESTInterface( Sdtgxpl_IndexOrder psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_IndexOrder sdt
		{
			get { return (Sdtgxpl_IndexOrder)Sdt; }
			set { Sdt = value; }
		}
	}
}
