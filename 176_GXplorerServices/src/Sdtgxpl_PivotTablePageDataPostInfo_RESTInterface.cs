/*
 * Exposes a pivot table page data request to REST callers as a DataContract, and every member
 * reads or writes the wrapped Sdtgxpl_PivotTablePageDataPostInfo held in the base class. Text is
 * right-trimmed on output and integers travel as strings. Nested objects and lists are wrapped in
 * their own _RESTInterface types on each read. Before a serializer fills the members, checkSdt
 * makes sure a wrapped object exists.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace GXplorer.Services
{
   /// <summary>
   /// The contract name and namespace fix the wire names, and IRequiresSessionState is the ASP.NET
   /// marker that gives the handling request access to session state.
   /// </summary>
   [DataContract(Name = @"gxpl_PivotTablePageDataPostInfo", Namespace = "GXplorerServices")]
   public class Sdtgxpl_PivotTablePageDataPostInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_PivotTablePageDataPostInfo>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Leaves the wrapped object to the base class; when a serializer builds this wrapper,
      /// checkSdt creates one.
      /// </summary>
      public Sdtgxpl_PivotTablePageDataPostInfo_RESTInterface() : base()
      {
      }

      /// <summary>
      /// Wraps an existing object so it can be serialized for output.
      /// </summary>
      public Sdtgxpl_PivotTablePageDataPostInfo_RESTInterface(Sdtgxpl_PivotTablePageDataPostInfo psdt) : base(psdt)
      {
      }

      /// <summary>
      /// Order fixes each member's position in the serialized output, from 0 for
      /// ApplicationNamespace up to 18 for LayoutChanged.
      /// </summary>
      [DataMember(Name = @"ApplicationNamespace", Order = 0)]
      public string gxTpr_Applicationnamespace
      {
         get {
            // Trailing blanks are removed only on read; a set stores the value as given.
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
            // Formats the integer with Str at width 8 and no decimals, then LTrim drops any
            // leading blanks, so 42 comes out as "42"; PageNumber and PageSize are formatted the
            // same way.
            return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Alt_objectid), 8, 0));
         }

         set {
            // Parses with . as the decimal separator and casts to int, which drops a fractional
            // part, so "12.7" stores 12.
            sdt.gxTpr_Alt_objectid = (int)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember(Name = @"QueryInfo", Order = 4)]
      public Sdtgxpl_QueryInfo_RESTInterface gxTpr_Queryinfo
      {
         get {
            // Each read builds a new wrapper around the current inner QueryInfo.
            return new Sdtgxpl_QueryInfo_RESTInterface(sdt.gxTpr_Queryinfo) ;
         }

         set {
            // Stores the object held inside the incoming wrapper, not the wrapper itself; a null
            // value throws here.
            sdt.gxTpr_Queryinfo = value.sdt;
         }
      }

      [DataMember(Name = @"PageNumber", Order = 5)]
      public string gxTpr_Pagenumber
      {
         get {
            return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Pagenumber), 8, 0));
         }

         set {
            sdt.gxTpr_Pagenumber = (int)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember(Name = @"PageSize", Order = 6)]
      public string gxTpr_Pagesize
      {
         get {
            return StringUtil.LTrim(StringUtil.Str( (decimal)(sdt.gxTpr_Pagesize), 8, 0));
         }

         set {
            sdt.gxTpr_Pagesize = (int)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember(Name = @"ReturnTotPages", Order = 7)]
      public bool gxTpr_Returntotpages
      {
         get {
            return sdt.gxTpr_Returntotpages;
         }

         set {
            sdt.gxTpr_Returntotpages = value;
         }
      }

      [DataMember(Name = @"ShowDataLabelsIn", Order = 8)]
      public string gxTpr_Showdatalabelsin
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Showdatalabelsin);
         }

         set {
            sdt.gxTpr_Showdatalabelsin = value;
         }
      }

      [DataMember(Name = @"AxesInfo", Order = 9)]
      public GxGenericCollection<Sdtgxpl_AxisInfo_RESTInterface> gxTpr_Axesinfo
      {
         get {
            // Each read builds a new collection wrapper around the inner list; Filters,
            // ExpandCollapse, AppSettings, RuntimeParameters and RuntimeFields follow the same
            // pattern.
            return new GxGenericCollection<Sdtgxpl_AxisInfo_RESTInterface>(sdt.gxTpr_Axesinfo);
         }

         set {
            // The setter does not assign a new list; it passes the wrapped object's existing
            // collection to LoadCollection on the incoming value.
            value.LoadCollection(sdt.gxTpr_Axesinfo);
         }
      }

      [DataMember(Name = @"Filters", Order = 10)]
      public GxGenericCollection<Sdtgxpl_Filter_RESTInterface> gxTpr_Filters
      {
         get {
            return new GxGenericCollection<Sdtgxpl_Filter_RESTInterface>(sdt.gxTpr_Filters);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Filters);
         }
      }

      [DataMember(Name = @"ExpandCollapse", Order = 11)]
      public GxGenericCollection<Sdtgxpl_ExpandCollapseInfo_RESTInterface> gxTpr_Expandcollapse
      {
         get {
            return new GxGenericCollection<Sdtgxpl_ExpandCollapseInfo_RESTInterface>(sdt.gxTpr_Expandcollapse);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Expandcollapse);
         }
      }

      [DataMember(Name = @"AppSettings", Order = 12)]
      public GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface> gxTpr_Appsettings
      {
         get {
            return new GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface>(sdt.gxTpr_Appsettings);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Appsettings);
         }
      }

      [DataMember(Name = @"RuntimeParameters", Order = 13)]
      public GxGenericCollection<Sdtgxpl_Parameter_RESTInterface> gxTpr_Runtimeparameters
      {
         get {
            return new GxGenericCollection<Sdtgxpl_Parameter_RESTInterface>(sdt.gxTpr_Runtimeparameters);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Runtimeparameters);
         }
      }

      [DataMember(Name = @"RuntimeFields", Order = 14)]
      public GxGenericCollection<Sdtgxpl_Field_RESTInterface> gxTpr_Runtimefields
      {
         get {
            return new GxGenericCollection<Sdtgxpl_Field_RESTInterface>(sdt.gxTpr_Runtimefields);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Runtimefields);
         }
      }

      [DataMember(Name = @"AllowAxesOrderChange", Order = 15)]
      public bool gxTpr_Allowaxesorderchange
      {
         get {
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

      [DataMember(Name = @"RecordsetCacheInfo", Order = 17)]
      public Sdtgxpl_RecordsetCacheInfo_RESTInterface gxTpr_Recordsetcacheinfo
      {
         get {
            // Each read builds a new wrapper; the setter below stores the inner object of the
            // incoming value.
            return new Sdtgxpl_RecordsetCacheInfo_RESTInterface(sdt.gxTpr_Recordsetcacheinfo) ;
         }

         set {
            sdt.gxTpr_Recordsetcacheinfo = value.sdt;
         }
      }

      [DataMember(Name = @"LayoutChanged", Order = 18)]
      public bool gxTpr_Layoutchanged
      {
         get {
            return sdt.gxTpr_Layoutchanged;
         }

         set {
            sdt.gxTpr_Layoutchanged = value;
         }
      }

      /// <summary>
      /// Typed view of the base Sdt slot; the cast throws if another type is stored there.
      /// </summary>
      public Sdtgxpl_PivotTablePageDataPostInfo sdt
      {
         get {
            return (Sdtgxpl_PivotTablePageDataPostInfo)Sdt ;
         }

         set {
            Sdt = value;
         }
      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so this creates the wrapped object
      /// before members are filled; without it, every setter above would act on a null sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgxpl_PivotTablePageDataPostInfo() ;
         }
      }
   }
}
