/*
 * Wraps a Sdtgxpl_Recordset as the REST data contract gxpl_Recordset. The sdt property casts the
 * base value back, returning null for null and throwing InvalidCastException for another type.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_Recordset.</summary>
	[DataContractAttribute(Name="gxpl_Recordset", Namespace="GXplorerServices")]
	public class Sdtgxpl_Recordset_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Recordset>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Recordset_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_Recordset_RESTInterface( Sdtgxpl_Recordset psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_Recordset sdt
		{
			get { return (Sdtgxpl_Recordset)Sdt; }
			set { Sdt = value; }
		}
	}
}
