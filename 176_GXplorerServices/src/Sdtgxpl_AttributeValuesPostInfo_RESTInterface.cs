/*
 * Exposes a gxpl_AttributeValuesPostInfo object as a REST data contract by wrapping it and
 * forwarding every property to the wrapped instance held by the base class. Text fields come back
 * right-trimmed. Integer fields travel as strings and are parsed back on set. Nested objects and
 * collections are wrapped in their own REST interface types each time they are read. Before
 * deserialization fills the properties, the wrapped object is created if it is missing, so the
 * setters have a target.
 */
using System.Web.SessionState;
using System.Runtime.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Jalnora;
namespace GXplorer.Services
{
	[DataContract(Name=@"gxpl_AttributeValuesPostInfo", Namespace="GXplorerServices")]
	public class Sdtgxpl_AttributeValuesPostInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_AttributeValuesPostInfo>, IRequiresSessionState
	{
		public Sdtgxpl_AttributeValuesPostInfo_RESTInterface( ) : base()
		{	
		}

		/// <summary>
		/// Wraps an existing object, so reads and writes through this wrapper go to psdt.
		/// </summary>
		public Sdtgxpl_AttributeValuesPostInfo_RESTInterface( Sdtgxpl_AttributeValuesPostInfo psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="ApplicationNamespace", Order=0)]
		public  string gxTpr_Applicationnamespace
		{
			get { 
				// RTrim strips the trailing blanks of the stored text before it is serialized; the
				// setter stores the value as given.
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
				// Str formats the number to a width of 8 with no decimals, and LTrim drops the
				// leading padding, so an id of 42 is sent as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Alt_objectid), 8, 0));
			}
			set { 
				 // Val parses the text with "." as the decimal separator, and the int cast
				 // truncates, so "12.7" is stored as 12.
				 sdt.gxTpr_Alt_objectid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="QueryInfo", Order=4)]
		public Sdtgxpl_QueryInfo_RESTInterface gxTpr_Queryinfo
		{
			get { 
				Sdtgxpl_QueryInfo_RESTInterface objModel;
				// A new wrapper is built around the nested object on every read rather than
				// cached.
				objModel = new Sdtgxpl_QueryInfo_RESTInterface (sdt.gxTpr_Queryinfo);
				return objModel;
			}
			set { 
				// Stores the object wrapped by the incoming REST value, not the wrapper itself.
				sdt.gxTpr_Queryinfo = value.sdt;
			}
		}

		[DataMember(Name="DataField", Order=5)]
		public  string gxTpr_Datafield
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Datafield);
			}
			set { 
				 sdt.gxTpr_Datafield = value;
			}
		}

		[DataMember(Name="PageNumber", Order=6)]
		public  string gxTpr_Pagenumber
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Pagenumber), 8, 0));
			}
			set { 
				 sdt.gxTpr_Pagenumber = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="PageSize", Order=7)]
		public  string gxTpr_Pagesize
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Pagesize), 8, 0));
			}
			set { 
				 sdt.gxTpr_Pagesize = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="Filter", Order=8)]
		public  string gxTpr_Filter
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Filter);
			}
			set { 
				 sdt.gxTpr_Filter = value;
			}
		}

		[DataMember(Name="AppSettings", Order=9)]
		public GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface> gxTpr_Appsettings
		{
			get { 
				// Each read builds a new collection of REST wrappers over the stored app settings.
				return new GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface>(sdt.gxTpr_Appsettings);
			}
			set { 
				// The stored collection object is kept, and the incoming items are loaded into it.
				value.LoadCollection(sdt.gxTpr_Appsettings);
			}
		}

		[DataMember(Name="RuntimeParameters", Order=10)]
		public GxGenericCollection<Sdtgxpl_Parameter_RESTInterface> gxTpr_Runtimeparameters
		{
			get { 
				return new GxGenericCollection<Sdtgxpl_Parameter_RESTInterface>(sdt.gxTpr_Runtimeparameters);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Runtimeparameters);
			}
		}

		[DataMember(Name="RuntimeFields", Order=11)]
		public GxGenericCollection<Sdtgxpl_Field_RESTInterface> gxTpr_Runtimefields
		{
			get { 
				return new GxGenericCollection<Sdtgxpl_Field_RESTInterface>(sdt.gxTpr_Runtimefields);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Runtimefields);
			}
		}

		[DataMember(Name="TableType", Order=12)]
		public  string gxTpr_Tabletype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Tabletype);
			}
			set { 
				 sdt.gxTpr_Tabletype = value;
			}
		}

		[DataMember(Name="AllowAxesOrderChange", Order=13)]
		public bool gxTpr_Allowaxesorderchange
		{
			get { 
				return sdt.gxTpr_Allowaxesorderchange;
			}
			set { 
				sdt.gxTpr_Allowaxesorderchange = value;
			}
		}

		[DataMember(Name="UseCache", Order=14)]
		public bool gxTpr_Usecache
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
				Sdtgxpl_RecordsetCacheInfo_RESTInterface objModel;
				objModel = new Sdtgxpl_RecordsetCacheInfo_RESTInterface (sdt.gxTpr_Recordsetcacheinfo);
				return objModel;
			}
			set { 
				sdt.gxTpr_Recordsetcacheinfo = value.sdt;
			}
		}

		#endregion

		/// <summary>
		/// Typed view of the base class's Sdt, used by every property above.
		/// </summary>
		public Sdtgxpl_AttributeValuesPostInfo sdt
		{
			get { 
				return (Sdtgxpl_AttributeValuesPostInfo)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// The data contract serializer does not run constructors, so without this hook sdt would
		/// be null when the property setters run.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_AttributeValuesPostInfo() ;
			}
		}
	}
}
