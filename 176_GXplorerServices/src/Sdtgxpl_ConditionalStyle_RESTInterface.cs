/*
 * Wraps an Sdtgxpl_ConditionalStyle as the gxpl_ConditionalStyle data contract for the REST
 * service; sdt casts the base class's Sdt back to that type, and setting it replaces the wrapped
 * object.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_ConditionalStyle.</summary>
	[DataContractAttribute(Name="gxpl_ConditionalStyle", Namespace="GXplorerServices")]
	public class Sdtgxpl_ConditionalStyle_RESTInterface : GxGenericCollectionItem<Sdtgxpl_ConditionalStyle>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_ConditionalStyle_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_ConditionalStyle_RESTInterface( Sdtgxpl_ConditionalStyle psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_ConditionalStyle sdt
		{
			get { return (Sdtgxpl_ConditionalStyle)Sdt; }
			set { Sdt = value; }
		}
	}
}
