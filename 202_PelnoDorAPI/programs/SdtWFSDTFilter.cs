/*
 * Gathers search and paging criteria into one XML-serializable object under a WFSDTFilter root:
 * ids and names for activity, process definition, process instance, role, user and work item, date
 * ranges for creation and ending, a general From/To range, priority, state, subject, free query
 * text, Start and Limit, and two nested collections of application data items and restrictions.
 * Properties pass straight through to protected fields without checks. Both constructors run
 * initialize, which fills strings with empty text, dates with DateTime.MinValue and the two
 * collections with new empty GxObjectCollection instances; numeric members start at zero from
 * field defaults. Because the collections are built from context, the constructor that takes one
 * must store it before initialize runs.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTFilter (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTFilter" )]
   [Serializable]
   public class SdtWFSDTFilter : GxUserType
   {
      /// <summary>
      /// Used by XmlSerializer; initialize then runs with whatever context value the inherited
      /// field already holds, so the collections are created with that value rather than one passed
      /// in.
      /// </summary>
      public SdtWFSDTFilter( )
      {
         initialize();
      }

      /// <summary>
      /// Assigns context before initialize because initialize passes it to both GxObjectCollection
      /// constructors; swapping the two lines would build the collections before the context is
      /// set.
      /// </summary>
      public SdtWFSDTFilter( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Activitycls" )]
      public string gxTpr_Activitycls
      {
         get {
            return gxTv_SdtWFSDTFilter_Activitycls ;
         }
         set {
            gxTv_SdtWFSDTFilter_Activitycls = value;
         }
      }

      /// <summary>
      /// Activityid is a short, while Processdefinitionid and Roleid are int and Processinstanceid,
      /// Workitemid and Documenttypeid are long, so each id accepts a different range; for example
      /// 40000 fits Roleid but not Activityid.
      /// </summary>
      [XmlElement(ElementName = "Activityid" )]
      public short gxTpr_Activityid
      {
         get {
            return gxTv_SdtWFSDTFilter_Activityid ;
         }
         set {
            gxTv_SdtWFSDTFilter_Activityid = value;
         }
      }

      [XmlElement(ElementName = "Activityname" )]
      public string gxTpr_Activityname
      {
         get {
            return gxTv_SdtWFSDTFilter_Activityname ;
         }
         set {
            gxTv_SdtWFSDTFilter_Activityname = value;
         }
      }

      /// <summary>
      /// The getter returns the stored collection itself, so items added through it change this
      /// filter; the setter replaces the whole collection, and a null set here stays null until
      /// initialize runs again.
      /// </summary>
      [XmlElement(ElementName = "Applicationdata" )]
      public GxObjectCollection gxTpr_Applicationdata
      {
         get {
            return gxTv_SdtWFSDTFilter_Applicationdata ;
         }
         set {
            gxTv_SdtWFSDTFilter_Applicationdata = value;
         }
      }

      [XmlElement(ElementName = "Author" )]
      public string gxTpr_Author
      {
         get {
            return gxTv_SdtWFSDTFilter_Author ;
         }
         set {
            gxTv_SdtWFSDTFilter_Author = value;
         }
      }

      /// <summary>
      /// Createdfrom/Createdto and Endedfrom/Endedto are separate pairs of DateTime bounds; this
      /// class does not check that a from value is earlier than its to value.
      /// </summary>
      [XmlElement(ElementName = "Createdfrom" )]
      public DateTime gxTpr_Createdfrom
      {
         get {
            return gxTv_SdtWFSDTFilter_Createdfrom ;
         }
         set {
            gxTv_SdtWFSDTFilter_Createdfrom = value;
         }
      }

      [XmlElement(ElementName = "Createdto" )]
      public DateTime gxTpr_Createdto
      {
         get {
            return gxTv_SdtWFSDTFilter_Createdto ;
         }
         set {
            gxTv_SdtWFSDTFilter_Createdto = value;
         }
      }

      [XmlElement(ElementName = "Documenttypeid" )]
      public long gxTpr_Documenttypeid
      {
         get {
            return gxTv_SdtWFSDTFilter_Documenttypeid ;
         }
         set {
            gxTv_SdtWFSDTFilter_Documenttypeid = value;
         }
      }

      [XmlElement(ElementName = "Endedfrom" )]
      public DateTime gxTpr_Endedfrom
      {
         get {
            return gxTv_SdtWFSDTFilter_Endedfrom ;
         }
         set {
            gxTv_SdtWFSDTFilter_Endedfrom = value;
         }
      }

      [XmlElement(ElementName = "Endedto" )]
      public DateTime gxTpr_Endedto
      {
         get {
            return gxTv_SdtWFSDTFilter_Endedto ;
         }
         set {
            gxTv_SdtWFSDTFilter_Endedto = value;
         }
      }

      [XmlElement(ElementName = "Eventtype" )]
      public short gxTpr_Eventtype
      {
         get {
            return gxTv_SdtWFSDTFilter_Eventtype ;
         }
         set {
            gxTv_SdtWFSDTFilter_Eventtype = value;
         }
      }

      /// <summary>
      /// From and To form a third DateTime pair alongside the created and ended ranges, and like
      /// them start at DateTime.MinValue.
      /// </summary>
      [XmlElement(ElementName = "From" )]
      public DateTime gxTpr_From
      {
         get {
            return gxTv_SdtWFSDTFilter_From ;
         }
         set {
            gxTv_SdtWFSDTFilter_From = value;
         }
      }

      /// <summary>
      /// Limit and Start are longs that begin at zero; no bounds or sign checks apply, so negative
      /// values are stored as given.
      /// </summary>
      [XmlElement(ElementName = "Limit" )]
      public long gxTpr_Limit
      {
         get {
            return gxTv_SdtWFSDTFilter_Limit ;
         }
         set {
            gxTv_SdtWFSDTFilter_Limit = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTFilter_Name ;
         }
         set {
            gxTv_SdtWFSDTFilter_Name = value;
         }
      }

      [XmlElement(ElementName = "Priority" )]
      public short gxTpr_Priority
      {
         get {
            return gxTv_SdtWFSDTFilter_Priority ;
         }
         set {
            gxTv_SdtWFSDTFilter_Priority = value;
         }
      }

      [XmlElement(ElementName = "Processdefinitionid" )]
      public int gxTpr_Processdefinitionid
      {
         get {
            return gxTv_SdtWFSDTFilter_Processdefinitionid ;
         }
         set {
            gxTv_SdtWFSDTFilter_Processdefinitionid = value;
         }
      }

      [XmlElement(ElementName = "Processdefinitionname" )]
      public string gxTpr_Processdefinitionname
      {
         get {
            return gxTv_SdtWFSDTFilter_Processdefinitionname ;
         }
         set {
            gxTv_SdtWFSDTFilter_Processdefinitionname = value;
         }
      }

      [XmlElement(ElementName = "Processinstanceid" )]
      public long gxTpr_Processinstanceid
      {
         get {
            return gxTv_SdtWFSDTFilter_Processinstanceid ;
         }
         set {
            gxTv_SdtWFSDTFilter_Processinstanceid = value;
         }
      }

      [XmlElement(ElementName = "Query" )]
      public string gxTpr_Query
      {
         get {
            return gxTv_SdtWFSDTFilter_Query ;
         }
         set {
            gxTv_SdtWFSDTFilter_Query = value;
         }
      }

      /// <summary>
      /// Restrictionname and Restrictionvalue are single strings kept separately from the
      /// Restrictions collection; nothing here links or merges them.
      /// </summary>
      [XmlElement(ElementName = "Restrictionname" )]
      public string gxTpr_Restrictionname
      {
         get {
            return gxTv_SdtWFSDTFilter_Restrictionname ;
         }
         set {
            gxTv_SdtWFSDTFilter_Restrictionname = value;
         }
      }

      /// <summary>
      /// Works like Applicationdata: the getter hands out the live collection and the setter swaps
      /// it wholesale.
      /// </summary>
      [XmlElement(ElementName = "Restrictions" )]
      public GxObjectCollection gxTpr_Restrictions
      {
         get {
            return gxTv_SdtWFSDTFilter_Restrictions ;
         }
         set {
            gxTv_SdtWFSDTFilter_Restrictions = value;
         }
      }

      [XmlElement(ElementName = "Restrictionvalue" )]
      public string gxTpr_Restrictionvalue
      {
         get {
            return gxTv_SdtWFSDTFilter_Restrictionvalue ;
         }
         set {
            gxTv_SdtWFSDTFilter_Restrictionvalue = value;
         }
      }

      [XmlElement(ElementName = "Roleid" )]
      public int gxTpr_Roleid
      {
         get {
            return gxTv_SdtWFSDTFilter_Roleid ;
         }
         set {
            gxTv_SdtWFSDTFilter_Roleid = value;
         }
      }

      [XmlElement(ElementName = "Start" )]
      public long gxTpr_Start
      {
         get {
            return gxTv_SdtWFSDTFilter_Start ;
         }
         set {
            gxTv_SdtWFSDTFilter_Start = value;
         }
      }

      [XmlElement(ElementName = "State" )]
      public string gxTpr_State
      {
         get {
            return gxTv_SdtWFSDTFilter_State ;
         }
         set {
            gxTv_SdtWFSDTFilter_State = value;
         }
      }

      [XmlElement(ElementName = "Subject" )]
      public string gxTpr_Subject
      {
         get {
            return gxTv_SdtWFSDTFilter_Subject ;
         }
         set {
            gxTv_SdtWFSDTFilter_Subject = value;
         }
      }

      [XmlElement(ElementName = "To" )]
      public DateTime gxTpr_To
      {
         get {
            return gxTv_SdtWFSDTFilter_To ;
         }
         set {
            gxTv_SdtWFSDTFilter_To = value;
         }
      }

      [XmlElement(ElementName = "Userid" )]
      public string gxTpr_Userid
      {
         get {
            return gxTv_SdtWFSDTFilter_Userid ;
         }
         set {
            gxTv_SdtWFSDTFilter_Userid = value;
         }
      }

      /// <summary>
      /// Warning is an ordinary string property, set and read like the others; nothing in this
      /// class fills it.
      /// </summary>
      [XmlElement(ElementName = "Warning" )]
      public string gxTpr_Warning
      {
         get {
            return gxTv_SdtWFSDTFilter_Warning ;
         }
         set {
            gxTv_SdtWFSDTFilter_Warning = value;
         }
      }

      [XmlElement(ElementName = "Workitemid" )]
      public long gxTpr_Workitemid
      {
         get {
            return gxTv_SdtWFSDTFilter_Workitemid ;
         }
         set {
            gxTv_SdtWFSDTFilter_Workitemid = value;
         }
      }

      /// <summary>
      /// Calling this on a filter already in use rebuilds both collections as new empty objects and
      /// clears strings and dates, but leaves all numeric members such as Limit, Start and the ids
      /// at their current values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTFilter_Activitycls = "";
         gxTv_SdtWFSDTFilter_Activityname = "";
         // The first string uses the dotted structure form WFSDTAppData.WFSDTAppDataItem, and the
         // third is the matching class name with the dot turned into an underscore and Sdt in
         // front, the same pattern that names SdtWFSDTAttributes_WFSDTAttribute here; the fourth
         // is this namespace.
         gxTv_SdtWFSDTFilter_Applicationdata = new GxObjectCollection( context, "WFSDTAppData.WFSDTAppDataItem", "PelnoDor", "SdtWFSDTAppData_WFSDTAppDataItem", "PelnoDor.Programs");
         gxTv_SdtWFSDTFilter_Author = "";
         // All five DateTime members start at DateTime.MinValue, the smallest DateTime, which
         // cannot be told apart from a bound that a caller sets to that same value.
         gxTv_SdtWFSDTFilter_Createdfrom = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTFilter_Createdto = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTFilter_Endedfrom = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTFilter_Endedto = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTFilter_From = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTFilter_Name = "";
         gxTv_SdtWFSDTFilter_Processdefinitionname = "";
         gxTv_SdtWFSDTFilter_Query = "";
         gxTv_SdtWFSDTFilter_Restrictionname = "";
         // Built the same way as Applicationdata, with the restriction structure and class names;
         // both collections take context at this moment, so it must already be set.
         gxTv_SdtWFSDTFilter_Restrictions = new GxObjectCollection( context, "WFSDTRestrictions.WFSDTRestriction", "PelnoDor", "SdtWFSDTRestrictions_WFSDTRestriction", "PelnoDor.Programs");
         gxTv_SdtWFSDTFilter_Restrictionvalue = "";
         gxTv_SdtWFSDTFilter_State = "";
         gxTv_SdtWFSDTFilter_Subject = "";
         gxTv_SdtWFSDTFilter_To = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTFilter_Userid = "";
         gxTv_SdtWFSDTFilter_Warning = "";
      }

      /// <summary>
      /// Protected, so XmlSerializer works only through the public properties above; the
      /// Serializable attribute lets runtime serialization store these fields directly.
      /// </summary>
      protected string gxTv_SdtWFSDTFilter_Activitycls ;
      protected short gxTv_SdtWFSDTFilter_Activityid ;
      protected string gxTv_SdtWFSDTFilter_Activityname ;
      protected GxObjectCollection gxTv_SdtWFSDTFilter_Applicationdata ;
      protected string gxTv_SdtWFSDTFilter_Author ;
      protected DateTime gxTv_SdtWFSDTFilter_Createdfrom ;
      protected DateTime gxTv_SdtWFSDTFilter_Createdto ;
      protected long gxTv_SdtWFSDTFilter_Documenttypeid ;
      protected DateTime gxTv_SdtWFSDTFilter_Endedfrom ;
      protected DateTime gxTv_SdtWFSDTFilter_Endedto ;
      protected short gxTv_SdtWFSDTFilter_Eventtype ;
      protected DateTime gxTv_SdtWFSDTFilter_From ;
      protected long gxTv_SdtWFSDTFilter_Limit ;
      protected string gxTv_SdtWFSDTFilter_Name ;
      protected short gxTv_SdtWFSDTFilter_Priority ;
      protected int gxTv_SdtWFSDTFilter_Processdefinitionid ;
      protected string gxTv_SdtWFSDTFilter_Processdefinitionname ;
      protected long gxTv_SdtWFSDTFilter_Processinstanceid ;
      protected string gxTv_SdtWFSDTFilter_Query ;
      protected string gxTv_SdtWFSDTFilter_Restrictionname ;
      protected GxObjectCollection gxTv_SdtWFSDTFilter_Restrictions ;
      protected string gxTv_SdtWFSDTFilter_Restrictionvalue ;
      protected int gxTv_SdtWFSDTFilter_Roleid ;
      protected long gxTv_SdtWFSDTFilter_Start ;
      protected string gxTv_SdtWFSDTFilter_State ;
      protected string gxTv_SdtWFSDTFilter_Subject ;
      protected DateTime gxTv_SdtWFSDTFilter_To ;
      protected string gxTv_SdtWFSDTFilter_Userid ;
      protected string gxTv_SdtWFSDTFilter_Warning ;
      protected long gxTv_SdtWFSDTFilter_Workitemid ;
   }

}
