/*
 * Wraps a Sdtgxpl_Parameter as the REST data contract gxpl_Parameter. Reading sdt casts the base
 * value, returning null for null and throwing InvalidCastException for any other type.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_Parameter.</summary>
	[DataContractAttribute(Name="gxpl_Parameter", Namespace="GXplorerServices")]
	public class Sdtgxpl_Parameter_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Parameter>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Parameter_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_Parameter_RESTInterface( Sdtgxpl_Parameter psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_Parameter sdt
		{
			get { return (Sdtgxpl_Parameter)Sdt; }
			set { Sdt = value; }
		}
	}
}
