        /*
         * Exposes a pivot-table post-info object as a data contract for REST serialization. Each
         * serialized property reads from, or writes straight through to, the wrapped sdt instance.
         * Strings are trimmed and the numeric id is turned into text on the way out. Nested
         * objects and collections are wrapped in their own REST interface types when read and
         * handed back to the inner object when written. Before deserialization fills the
         * properties, checkSdt makes sure an inner object exists for the setters to write into.
         */
        using System.Runtime.Serialization;
        using System.Web.SessionState;
        using GxCL;
        using GxCL.ExportToExcel;
        using GeneXus.Utils;
        using GeneXus.Http;
        using GeneXus.Http.Server;
        using GeneXus.Http.Client;
namespace GXplorer.Services {
        /// <summary>
        /// Name and Namespace set the contract names clients see, and each member's Order fixes its
        /// position in the serialized output.
        /// </summary>
        [DataContractAttribute(Name="gxpl_PivottableDataPostInfo", Namespace="GXplorerServices")]
        public class Sdtgxpl_PivottableDataPostInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_PivottableDataPostInfo>, IRequiresSessionState
        {
           public Sdtgxpl_PivottableDataPostInfo_RESTInterface( ) : base()
           {	
           }

        /// <summary>
        /// Wraps an existing object, so the properties below read and write that instance.
        /// </summary>
        public Sdtgxpl_PivottableDataPostInfo_RESTInterface( Sdtgxpl_PivottableDataPostInfo psdt ) : base(psdt)
        {	
        }

        #region Rest Properties

        [DataMemberAttribute(Name="ApplicationNamespace", Order=0)]
        public  string gxTpr_Applicationnamespace
        {
           get { 
                   // RTrim removes trailing spaces from the stored value before it is sent, while
                   // the setter stores incoming text unchanged.
                   return StringUtil.RTrim( sdt.gxTpr_Applicationnamespace) ;
              }
           set { 
                    sdt.gxTpr_Applicationnamespace = value;
           }
        }

        [DataMemberAttribute(Name="ObjectName", Order=1)]
        public  string gxTpr_Objectname
        {
           get { 
                   return StringUtil.RTrim( sdt.gxTpr_Objectname) ;
              }
           set { 
                    sdt.gxTpr_Objectname = value;
           }
        }

        [DataMemberAttribute(Name="Alt_ObjectType", Order=2)]
        public  string gxTpr_Alt_objecttype
        {
           get { 
                   return StringUtil.RTrim( sdt.gxTpr_Alt_objecttype) ;
              }
           set { 
                    sdt.gxTpr_Alt_objecttype = value;
           }
        }

        [DataMemberAttribute(Name="Alt_ObjectId", Order=3)]
        public  string gxTpr_Alt_objectid
        {
           get { 
                  // Str formats the integer with a width of 8 and no decimals, and LTrim strips
                  // the left padding, so 42 is sent as "42".
                  return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Alt_objectid), 8, 0)) ;
              }
           set { 
                    // Val parses the text with "." as the decimal separator, and the int cast
                    // drops any fraction, so "12.7" is stored as 12.
                    sdt.gxTpr_Alt_objectid = (int)(NumberUtil.Val( value, ".")) ;
           }
        }

        [DataMemberAttribute(Name="QueryInfo", Order=4)]
        public  Sdtgxpl_QueryInfo_RESTInterface gxTpr_Queryinfo
        {
           get { 
                    // Each read builds a new wrapper around the inner object's current QueryInfo.
                    return new Sdtgxpl_QueryInfo_RESTInterface(sdt.gxTpr_Queryinfo);
                    
              }
           set { 
                     // The assigned wrapper's inner object replaces the current QueryInfo, so a
                     // null value throws here.
                     sdt.gxTpr_Queryinfo = value.sdt;
           }
        }

        [DataMemberAttribute(Name="AppSettings", Order=5)]
        public GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface> gxTpr_Appsettings
        {
           get {
                    return new GxGenericCollection<Sdtgxpl_AppSetting_RESTInterface>(sdt.gxTpr_Appsettings);
                    
              }
           set { 
                    // Instead of assigning a new list, the setter passes the inner collection to
                    // the incoming collection's LoadCollection.
                    value.LoadCollection(sdt.gxTpr_Appsettings);
           }
        }

        [DataMemberAttribute(Name="RuntimeParameters", Order=6)]
        public GxGenericCollection<Sdtgxpl_Parameter_RESTInterface> gxTpr_Runtimeparameters
        {
           get {
                    return new GxGenericCollection<Sdtgxpl_Parameter_RESTInterface>(sdt.gxTpr_Runtimeparameters);
                    
              }
           set { 
                    value.LoadCollection(sdt.gxTpr_Runtimeparameters);
           }
        }

        [DataMemberAttribute(Name="RuntimeFields", Order=7)]
        public GxGenericCollection<Sdtgxpl_Field_RESTInterface> gxTpr_Runtimefields
        {
           get {
                    return new GxGenericCollection<Sdtgxpl_Field_RESTInterface>(sdt.gxTpr_Runtimefields);
                    
              }
           set { 
                    value.LoadCollection(sdt.gxTpr_Runtimefields);
           }
        }

        [DataMemberAttribute(Name="TableType", Order=8)]
        public  string gxTpr_Tabletype
        {
           get { 
                   return StringUtil.RTrim( sdt.gxTpr_Tabletype) ;
              }
           set { 
                    sdt.gxTpr_Tabletype = value;
           }
        }

        [DataMemberAttribute(Name="AllowAxesOrderChange", Order=9)]
        public  bool gxTpr_Allowaxesorderchange
        {
           get { 
                   return sdt.gxTpr_Allowaxesorderchange;
              }
           set { 
                    sdt.gxTpr_Allowaxesorderchange = value;
           }
        }

        [DataMemberAttribute(Name="UseCache", Order=10)]
        public  bool gxTpr_Usecache
        {
           get { 
                   return sdt.gxTpr_Usecache;
              }
           set { 
                    sdt.gxTpr_Usecache = value;
           }
        }

        #endregion

        #region Sdt

        /// <summary>
        /// Typed view of the base Sdt field, and the cast throws if the base holds a different
        /// type.
        /// </summary>
        public Sdtgxpl_PivottableDataPostInfo sdt
        {
           get { 
                    return (Sdtgxpl_PivottableDataPostInfo)Sdt;
              }
           set { 
                    Sdt = value;
           }
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so without this hook sdt would be null
        /// and the first property setter would throw.
        /// </summary>
        [OnDeserializing]
        void checkSdt( StreamingContext ctx )
        {
           if ( sdt == null )
           {
              sdt = new Sdtgxpl_PivottableDataPostInfo() ;
           }
        }

        #endregion

        }
}
