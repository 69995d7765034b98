/*
 * Exposes a table page data request to data-contract REST serialization by forwarding each member
 * to a wrapped instance held by the base class. Strings lose trailing spaces on output, integers
 * travel as text, and booleans pass through unchanged. Nested structures and collections are
 * wrapped in new REST objects on each read and unwrapped on write. Order fixes the member
 * sequence.
 */
using GeneXus.Utils;
using System.Runtime.Serialization;
using System.Web;
using System.Web.SessionState;

namespace GXplorer.Services
{
	[DataContract(Name = @"gxpl_TablePageDataPostInfo", Namespace = "GXplorerServices")]
	public class Sdtgxpl_TablePageDataPostInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_TablePageDataPostInfo>, IRequiresSessionState
	{
		public Sdtgxpl_TablePageDataPostInfo_RESTInterface() : base()
		{ 
		}

		public Sdtgxpl_TablePageDataPostInfo_RESTInterface( Sdtgxpl_TablePageDataPostInfo psdt ) : base(psdt)
		{ 
		}

		#region Rest Properties
		[DataMember(Name="ApplicationNamespace", Order=0)]
		public  string gxTpr_Applicationnamespace
		{
			get { 
				// Trailing spaces are removed on output only; input is stored as given.
				return StringUtil.RTrim( sdt.gxTpr_Applicationnamespace);
			}

			set { 
				 sdt.gxTpr_Applicationnamespace = value;
			}
		}

		[DataMember(Name="ObjectName", Order=1)]
		public  string gxTpr_Objectname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Objectname);
			}

			set { 
				 sdt.gxTpr_Objectname = value;
			}
		}

		[DataMember(Name="Alt_ObjectType", Order=2)]
		public  string gxTpr_Alt_objecttype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Alt_objecttype);
			}

			set { 
				 sdt.gxTpr_Alt_objecttype = value;
			}
		}

		[DataMember(Name="Alt_ObjectId", Order=3)]
		public  string gxTpr_Alt_objectid
		{
			get { 
				// Fixed-width text with the leading padding removed; 15 becomes "15".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Alt_objectid), 8, 0));
			}

			set { 
				 // Parses with "." as the separator and truncates to int.
				 sdt.gxTpr_Alt_objectid = (int)(NumberUtil.Val( value, "."));
			}
		}

		/// <summary>
		/// Each read builds a new wrapper around the nested query info.
		/// </summary>
		[DataMember(Name="QueryInfo", Order=4)]
		public Sdtgxpl_QueryInfo_RESTInterface gxTpr_Queryinfo
		{
			get { 
				return new Sdtgxpl_QueryInfo_RESTInterface(sdt.gxTpr_Queryinfo);
			}

			set { 
				 // Stores the wrapped instance itself; a null value throws when value.sdt is read.
				 sdt.gxTpr_Queryinfo = value.sdt;
			}
		}

		[DataMember(Name="PageNumber", Order=5)]
		public  string gxTpr_Pagenumber
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Pagenumber), 8, 0));
			}

			set { 
				 sdt.gxTpr_Pagenumber = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="PageSize", Order=6)]
		public  string gxTpr_Pagesize
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Pagesize), 8, 0));
			}

			set { 
				 sdt.gxTpr_Pagesize = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="ReturnTotPages", Order=7)]
		public  bool gxTpr_Returntotpages
		{
			get { 
				return sdt.gxTpr_Returntotpages;
			}

			set { 
				 sdt.gxTpr_Returntotpages = value;
			}
		}

		[DataMember(Name="Order", Order=8)]
		public Sdtgxpl_IndexOrder_RESTInterface gxTpr_Order
		{
			get { 
				return new Sdtgxpl_IndexOrder_RESTInterface(sdt.gxTpr_Order);
			}

			set { 
				 sdt.gxTpr_Order = value.sdt;
			}
		}

		[DataMember(Name="Filters", Order=9)]
		public GeneXus.Utils.GxGenericCollection<Sdtgxpl_Filter_RESTInterface> gxTpr_Filters
		{
			get {
				// Each read builds a new wrapper collection over the request's filters.
				return new GeneXus.Utils.GxGenericCollection<Sdtgxpl_Filter_RESTInterface> (sdt.gxTpr_Filters);
			}

			set { 
				// The incoming collection loads into the request's existing filter collection
				// instead of replacing it.
				value.LoadCollection(sdt.gxTpr_Filters);
			}
		}

		[DataMember(Name="AppSettings", Order=10)]
		public GeneXus.Utils.GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface> gxTpr_Appsettings
		{
			get {
				return new GeneXus.Utils.GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface> (sdt.gxTpr_Appsettings);
			}

			set { 
				value.LoadCollection(sdt.gxTpr_Appsettings);
			}
		}

		[DataMember(Name="RuntimeParameters", Order=11)]
		public GeneXus.Utils.GxGenericCollection<Sdtgxpl_Parameter_RESTInterface> gxTpr_Runtimeparameters
		{
			get {
				return new GeneXus.Utils.GxGenericCollection<Sdtgxpl_Parameter_RESTInterface> (sdt.gxTpr_Runtimeparameters);
			}

			set { 
				value.LoadCollection(sdt.gxTpr_Runtimeparameters);
			}
		}

		[DataMember(Name="RuntimeFields", Order=12)]
		public GeneXus.Utils.GxGenericCollection<Sdtgxpl_Field_RESTInterface> gxTpr_Runtimefields
		{
			get {
				return new GeneXus.Utils.GxGenericCollection<Sdtgxpl_Field_RESTInterface> (sdt.gxTpr_Runtimefields);
			}

			set { 
				value.LoadCollection(sdt.gxTpr_Runtimefields);
			}
		}

		[DataMember(Name="AllowAxesOrderChange", Order=13)]
		public  bool gxTpr_Allowaxesorderchange
		{
			get { 
				return sdt.gxTpr_Allowaxesorderchange;
			}

			set { 
				 sdt.gxTpr_Allowaxesorderchange = value;
			}
		}

		[DataMember(Name="UseCache", Order=14)]
		public  bool gxTpr_Usecache
		{
			get { 
				return sdt.gxTpr_Usecache;
			}

			set { 
				 sdt.gxTpr_Usecache = value;
			}
		}

		[DataMember(Name="RecordsetCacheInfo", Order=15)]
		public Sdtgxpl_RecordsetCacheInfo_RESTInterface gxTpr_Recordsetcacheinfo
		{
			get { 
				return new Sdtgxpl_RecordsetCacheInfo_RESTInterface(sdt.gxTpr_Recordsetcacheinfo);
			}

			set { 
				 sdt.gxTpr_Recordsetcacheinfo = value.sdt;
			}
		}

		#endregion

		#region Sdt

		/// <summary>
		/// Typed access to the instance held by the base class.
		/// </summary>
		public Sdtgxpl_TablePageDataPostInfo sdt
		{
			get { 
				return (Sdtgxpl_TablePageDataPostInfo)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data-contract deserialization skips constructors, so the request is created here before
		/// any setter forwards to it.
		/// </summary>
		[OnDeserializing]
		private void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_TablePageDataPostInfo() ;
			}
		}

		#endregion
	}
}
