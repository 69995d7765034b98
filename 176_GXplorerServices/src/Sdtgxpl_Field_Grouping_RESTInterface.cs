/*
 * Wraps a Sdtgxpl_Field_Grouping as the REST data contract gxpl_Field_Grouping, whose name and
 * namespace match the wrapped type's XmlType.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_Field_Grouping.</summary>
	[DataContractAttribute(Name="gxpl_Field_Grouping", Namespace="GXplorerServices")]
	public class Sdtgxpl_Field_Grouping_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Field_Grouping>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Field_Grouping_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_Field_Grouping_RESTInterface( Sdtgxpl_Field_Grouping psdt ) : base(psdt)
		{
		}

		public Sdtgxpl_Field_Grouping sdt
		{
			// The cast returns null when the base holds null and throws InvalidCastException for
			// any other type.
			get { return (Sdtgxpl_Field_Grouping)Sdt; }
			set { Sdt = value; }
		}
	}
}
