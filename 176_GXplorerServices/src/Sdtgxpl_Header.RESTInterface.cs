/*
 * Exposes gxpl_Header and its Axis items to data contract serialization as wrappers around an
 * underlying Sdt object. Every property reads from or writes into that wrapped Sdt, turning
 * integer indexes into text and wrapping nested values and collections in their own REST types on
 * each read. Before any member is set during deserialization, the OnDeserializing hook creates the
 * wrapped Sdt.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Resources;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Storage;
using GeneXus.Utils;
namespace GXplorer.Services
{
	#region Rest interface

	[DataContract(Name = @"gxpl_Header", Namespace = "GXplorerServices")]
	public class Sdtgxpl_Header_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Header>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Header_RESTInterface() : base()
		{
		}

		public Sdtgxpl_Header_RESTInterface( Sdtgxpl_Header psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="DataFieldNameIndex", Order=0)]
		public string gxTpr_Datafieldnameindex 
		{
			get {
				// Str renders 42 at width 8 with no decimals, and LTrim drops any leading padding,
				// so the index is sent as "42". The setter parses the text back with "." as the
				// decimal separator and casts the result to int.
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Datafieldnameindex), 8, 0));				
			}
			set {
				 sdt.gxTpr_Datafieldnameindex =(int) NumberUtil.Val(value, ".");
			}
		}

		[DataMember(Name="IsSubtotal", Order=1)]
		public bool gxTpr_Issubtotal 
		{
			get {
				return sdt.gxTpr_Issubtotal;
			}
			set {
				sdt.gxTpr_Issubtotal = value;
			}
		}

		[DataMember(Name="Axes", Order=2)]
		public GxGenericCollection<Sdtgxpl_Header_Axis_RESTInterface> gxTpr_Axes
		{
			get {
				// Each read builds a new wrapper over the same Axes collection. The setter loads
				// the incoming items into the existing collection.
				return new GxGenericCollection<Sdtgxpl_Header_Axis_RESTInterface>(sdt.gxTpr_Axes) ;
			}
			set
			{
				value.LoadCollection(sdt.gxTpr_Axes);
			}
		}
		#endregion Rest Properties

		#region Sdt
		public Sdtgxpl_Header sdt
		{
			get { 
				return (Sdtgxpl_Header)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_Header() ;
			}
		}
		#endregion Sdt
	}
	[DataContract(Name = @"gxpl_Header.Axis", Namespace = "GXplorerServices")]
	public class Sdtgxpl_Header_Axis_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Header_Axis>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_Header_Axis_RESTInterface() : base()
		{
		}

		public Sdtgxpl_Header_Axis_RESTInterface( Sdtgxpl_Header_Axis psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="FieldNameIndex", Order=0)]
		public string gxTpr_Fieldnameindex 
		{
			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Fieldnameindex), 8, 0));				
			}
			set {
				 sdt.gxTpr_Fieldnameindex =(int) NumberUtil.Val(value, ".");
			}
		}

		[DataMember(Name="Value", Order=1)]
		public Sdtgxpl_Value_RESTInterface gxTpr_Value 
		{
			get {
				// Each read wraps the axis's current Value in a new REST wrapper. The setter takes
				// the Sdt held by the incoming wrapper.
				return new Sdtgxpl_Value_RESTInterface(sdt.gxTpr_Value);
			}
			set {
				sdt.gxTpr_Value = value.sdt;
			}
		}

		#endregion Rest Properties

		#region Sdt
		public Sdtgxpl_Header_Axis sdt
		{
			get { 
				return (Sdtgxpl_Header_Axis)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_Header_Axis() ;
			}
		}
		#endregion Sdt
	}
	#endregion
}
