/*
 * Exposes a chart-data request object to JSON clients as a data contract. Each property reads from
 * or writes to the wrapped Sdtgxpl_ChartDataPostInfo held in the base item's Sdt, reached through
 * the typed sdt property. Strings are right-trimmed on the way out. The numeric id travels as
 * text. Nested objects and lists are handed out as fresh REST wrappers around the inner instances.
 * Because the serializer fills members one by one, checkSdt must create the inner object before
 * any setter runs.
 */
using System.Runtime.Serialization;
using System.Security;
using System.Runtime.Serialization.Json;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Application;

namespace GXplorer.Services
{
	[DataContract(Name = @"gxpl_ChartDataPostInfo", Namespace = "GXplorerServices")]
	public class Sdtgxpl_ChartDataPostInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_ChartDataPostInfo>, IRequiresSessionState
	{
		/// <summary>
		/// This constructor leaves sdt to the base class, so during JSON reading the
		/// OnDeserializing hook is what guarantees an inner object exists.
		/// </summary>
		public Sdtgxpl_ChartDataPostInfo_RESTInterface() : base()
		{	
		}

		public Sdtgxpl_ChartDataPostInfo_RESTInterface(Sdtgxpl_ChartDataPostInfo psdt) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name = @"ApplicationNamespace", Order = 0)]
		public string gxTpr_Applicationnamespace
		{
			get { 
				// Only trailing blanks are stripped on read while the setter stores the value as
				// given, so "Sales  " is written in and "Sales" comes back out.
				return StringUtil.RTrim( sdt.gxTpr_Applicationnamespace);
			}
			set {
				sdt.gxTpr_Applicationnamespace = value;
			}
		}

		[DataMember(Name = @"ObjectName", Order = 1)]
		public string gxTpr_Objectname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Objectname);
			}
			set {
				sdt.gxTpr_Objectname = value;
			}
		}

		[DataMember(Name = @"Alt_ObjectType", Order = 2)]
		public string gxTpr_Alt_objecttype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Alt_objecttype);
			}
			set {
				sdt.gxTpr_Alt_objecttype = value;
			}
		}

		[DataMember(Name = @"Alt_ObjectId", Order = 3)]
		public string gxTpr_Alt_objectid
		{
			get { 
				// The id is formatted as an 8-wide whole number and left-trimmed, so 42 becomes "
				// 42" and then "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Alt_objectid), 8, 0));
			}
			set {
				// The text is parsed with "." as the decimal separator and cast to int, which
				// drops any fraction, so "12.7" is stored as 12.
				sdt.gxTpr_Alt_objectid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = @"QueryInfo", Order = 4)]
		public Sdtgxpl_QueryInfo_RESTInterface gxTpr_Queryinfo
		{
			get { 
				// A new wrapper is built around the inner QueryInfo on every read.
				return new Sdtgxpl_QueryInfo_RESTInterface(sdt.gxTpr_Queryinfo);
			}
			set {
				// Reads value.sdt, so the incoming wrapper must not be null.
				sdt.gxTpr_Queryinfo = value.sdt;
			}
		}

		[DataMember(Name = @"AppSettings", Order = 5)]
		public GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface> gxTpr_Appsettings
		{
			get { 
				return new GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface>(sdt.gxTpr_Appsettings);
			}
			set { 
				// The inner list reference is not replaced; the existing inner collection is
				// passed to the incoming wrapper's LoadCollection instead.
				value.LoadCollection(sdt.gxTpr_Appsettings);
			}
		}

		[DataMember(Name = @"RuntimeFields", Order = 6)]
		public GxGenericCollection<Sdtgxpl_Field_RESTInterface> gxTpr_Runtimefields
		{
			get { 
				return new GxGenericCollection<Sdtgxpl_Field_RESTInterface>(sdt.gxTpr_Runtimefields);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Runtimefields);
			}
		}

		[DataMember(Name = @"RuntimeParameters", Order = 7)]
		public GxGenericCollection<Sdtgxpl_Parameter_RESTInterface> gxTpr_Runtimeparameters
		{
			get { 
				return new GxGenericCollection<Sdtgxpl_Parameter_RESTInterface>(sdt.gxTpr_Runtimeparameters);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Runtimeparameters);
			}
		}

		[DataMember(Name = @"ChartType", Order = 8)]
		public string gxTpr_Charttype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Charttype);
			}
			set {
				sdt.gxTpr_Charttype = value;
			}
		}

		[DataMember(Name = @"ChartFormat", Order = 9)]
		public Sdtgxpl_ChartFormat_RESTInterface gxTpr_Chartformat
		{
			get { 
				return new Sdtgxpl_ChartFormat_RESTInterface(sdt.gxTpr_Chartformat);
			}
			set {
				sdt.gxTpr_Chartformat = value.sdt;
			}
		}

		[DataMember(Name = @"FontFamily", Order = 10)]
		public string gxTpr_Fontfamily
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Fontfamily);
			}
			set {
				sdt.gxTpr_Fontfamily = value;
			}
		}

		[DataMember(Name = @"FontColor", Order = 11)]
		public string gxTpr_Fontcolor
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Fontcolor);
			}
			set {
				sdt.gxTpr_Fontcolor = value;
			}
		}

		[DataMember(Name = @"FontSize", Order = 12)]
		public string gxTpr_Fontsize
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Fontsize);
			}
			set {
				sdt.gxTpr_Fontsize = value;
			}
		}

		[DataMember(Name = @"RotateNames", Order = 13)]
		public string gxTpr_Rotatenames
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Rotatenames);
			}
			set {
				sdt.gxTpr_Rotatenames = value;
			}
		}

		[DataMember(Name = @"ShowValues", Order = 14)]
		public string gxTpr_Showvalues
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Showvalues);
			}
			set {
				sdt.gxTpr_Showvalues = value;
			}
		}

		[DataMember(Name = @"AllowAxesOrderChange", Order = 15)]
		public bool gxTpr_Allowaxesorderchange
		{
			get { 
				// Booleans need no trimming or conversion and pass straight through to the inner
				// object.
				return sdt.gxTpr_Allowaxesorderchange;
			}
			set {
				sdt.gxTpr_Allowaxesorderchange = value;
			}
		}

		[DataMember(Name = @"UseCache", Order = 16)]
		public bool gxTpr_Usecache
		{
			get { 
				return sdt.gxTpr_Usecache;
			}
			set {
				sdt.gxTpr_Usecache = value;
			}
		}

		[DataMember(Name = @"XAxisTitle", Order = 17)]
		public string gxTpr_Xaxistitle
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Xaxistitle);
			}
			set {
				sdt.gxTpr_Xaxistitle = value;
			}
		}

		[DataMember(Name = @"YAxisTitle", Order = 18)]
		public string gxTpr_Yaxistitle
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Yaxistitle);
			}
			set {
				sdt.gxTpr_Yaxistitle = value;
			}
		}

		[DataMember(Name = @"Width", Order = 19)]
		public string gxTpr_Width
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Width);
			}
			set {
				sdt.gxTpr_Width = value;
			}
		}
		#endregion

		/// <summary>
		/// Gives a typed view of the base Sdt slot, which every REST property above reads and
		/// writes through.
		/// </summary>
		public Sdtgxpl_ChartDataPostInfo sdt
		{
			get { 
				return (Sdtgxpl_ChartDataPostInfo)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer builds objects without running their constructors. This hook runs
		/// before any member is set and ensures sdt is non-null, so the first property setter has
		/// an object to write into.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_ChartDataPostInfo() ;
			}
		}
	}
}
