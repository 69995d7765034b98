/*
 * Wraps an Sdtgxpl_Axis as the gxpl_Axis data contract for the REST service; sdt casts the base
 * class's Sdt back to the axis type, and setting it replaces the wrapped object.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_Axis.</summary>
	[DataContractAttribute(Name="gxpl_Axis", Namespace="GXplorerServices")]
	public class Sdtgxpl_Axis_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Axis>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Axis_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_Axis_RESTInterface( Sdtgxpl_Axis psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_Axis sdt
		{
			get { return (Sdtgxpl_Axis)Sdt; }
			set { Sdt = value; }
		}
	}
}
