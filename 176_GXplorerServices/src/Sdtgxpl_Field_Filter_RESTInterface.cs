/*
 * Wraps a Sdtgxpl_Field_Filter so it can be exchanged as the REST data contract gxpl_Field_Filter
 * in the GXplorerServices namespace.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_Field_Filter.</summary>
	[DataContractAttribute(Name="gxpl_Field_Filter", Namespace="GXplorerServices")]
	public class Sdtgxpl_Field_Filter_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Field_Filter>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Field_Filter_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_Field_Filter_RESTInterface( Sdtgxpl_Field_Filter psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_Field_Filter sdt
		{
			// The cast passes a null base value through as null and throws InvalidCastException if
			// the base holds another type.
			get { return (Sdtgxpl_Field_Filter)Sdt; }
			set { Sdt = value; }
		}
	}
}
