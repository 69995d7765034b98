/*
 * Exposes a key/value setting object as a data-contract item for REST. Reads and writes of Key and
 * Value pass through to the wrapped object that the base item holds.
 */
using System.Runtime.Serialization;
using GeneXus.Core.genexus.common;
using GeneXus.Utils;
namespace GXplorer.Services{
	[DataContractAttribute(Name="gxpl_AppSetting",  Namespace= "GXplorerServices" )]
	public class Sdtgxpl_AppSetting_RESTInterface : GxGenericCollectionItem<Sdtgxpl_AppSetting>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_AppSetting_RESTInterface( ) : base()
		{	
		}

		public Sdtgxpl_AppSetting_RESTInterface( Sdtgxpl_AppSetting psdt ) : base(psdt)
		{	
		}
		[DataMemberAttribute(Name="Key", Order=0)]
		public  string gxTpr_Key
		{
			// Trailing spaces are trimmed on read. The setter stores the text exactly as given.
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Key);
			}
			set { 
				sdt.gxTpr_Key = value;
			}
		}
		[DataMemberAttribute(Name="Value", Order=1)]
		public  string gxTpr_Value
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Value);
			}
			set { 
				sdt.gxTpr_Value = value;
			}
		}
		public Sdtgxpl_AppSetting sdt
		{
			get { 
				return (Sdtgxpl_AppSetting)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
		/// <summary>
		/// The data-contract serializer does not run constructors, so this creates the wrapped
		/// object before any member setter runs.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_AppSetting() ;
			}
		}
	}
}
