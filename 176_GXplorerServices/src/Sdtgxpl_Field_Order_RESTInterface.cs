/*
 * Wraps a Sdtgxpl_Field_Order as the REST data contract gxpl_Field_Order, matching the wrapped
 * type's XML names.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_Field_Order.</summary>
	[DataContractAttribute(Name="gxpl_Field_Order", Namespace="GXplorerServices")]
	public class Sdtgxpl_Field_Order_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Field_Order>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Field_Order_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_Field_Order_RESTInterface( Sdtgxpl_Field_Order psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_Field_Order sdt
		{
			// A null base value comes back as null; a base value of any other type throws
			// InvalidCastException.
			get { return (Sdtgxpl_Field_Order)Sdt; }
			set { Sdt = value; }
		}
	}
}
