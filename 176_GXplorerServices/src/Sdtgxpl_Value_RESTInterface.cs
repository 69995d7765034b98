/*
 * Wraps a gxpl_Value object as a REST data-contract item whose Value and IsNull members read and
 * write through the wrapped object.
 */
using System.Runtime.Serialization;
using GeneXus.Core.genexus.common;
using GeneXus.Utils;
namespace GXplorer.Services{
	[DataContractAttribute(Name="gxpl_Value",  Namespace= "GXplorerServices" )]
	public class Sdtgxpl_Value_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Value>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Value_RESTInterface( ) : base()
		{	
		}

		public Sdtgxpl_Value_RESTInterface( Sdtgxpl_Value psdt ) : base(psdt)
		{	
		}
		[DataMemberAttribute(Name="Value", Order=0)]
		public  string gxTpr_Value
		{
			// Trailing spaces are trimmed on read; the setter stores the text as given.
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Value);
			}
			set { 
				sdt.gxTpr_Value = value;
			}
		}
		[DataMemberAttribute(Name="IsNull", Order=1)]
		public bool gxTpr_Isnull
		{
			get { 
				return sdt.gxTpr_Isnull;
			}
			set { 
				sdt.gxTpr_Isnull = value;
			}
		}
		public Sdtgxpl_Value sdt
		{
			get { 
				return (Sdtgxpl_Value)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
		/// <summary>
		/// The data-contract serializer skips constructors, so this creates the wrapped object
		/// before the setters run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_Value() ;
			}
		}
	}
}
