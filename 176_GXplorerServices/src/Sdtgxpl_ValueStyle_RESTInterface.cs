/*
 * Wraps a gxpl_ValueStyle so it can travel as a REST data contract. The value sits in the
 * collection-item base's Sdt slot, and the wrapper marks itself as needing session state while
 * serving a request.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>REST data-contract wrapper for gxpl_ValueStyle.</summary>
	[DataContractAttribute(Name="gxpl_ValueStyle", Namespace="GXplorerServices")]
	public class Sdtgxpl_ValueStyle_RESTInterface : GxGenericCollectionItem<Sdtgxpl_ValueStyle>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_ValueStyle_RESTInterface( ) : base()
		{
		}

		public Sdtgxpl_ValueStyle_RESTInterface( Sdtgxpl_ValueStyle psdt ) : base(psdt)
		{
		}

		/// <summary>
		/// Typed view of the base class's Sdt slot. The getter's cast throws InvalidCastException
		/// if that slot holds anything other than a Sdtgxpl_ValueStyle. The setter stores the value
		/// as given.
		/// </summary>
		public Sdtgxpl_ValueStyle sdt
		{
			get { return (Sdtgxpl_ValueStyle)Sdt; }
			set { Sdt = value; }
		}
	}
}
