/*
 * Holds the data of one workflow work item as plain typed properties that XmlSerializer can read
 * and write, each mapped to a named XML element. Both constructors run initialize. It gives the
 * date-time members DateTime.MinValue and the two string members an empty string, while the
 * numeric members keep the runtime default of 0. The properties only pass values to and from
 * protected backing fields, with no checks or conversion, so whatever a caller stores is exactly
 * what gets serialized.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTWorkitems.WFSDTWorkitem (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTWorkitem" )]
   [Serializable]
   public class SdtWFSDTWorkitems_WFSDTWorkitem : GxUserType
   {
      /// <summary>
      /// A public parameterless constructor is what XmlSerializer needs to build the object while
      /// reading XML; this one does not assign context.
      /// </summary>
      public SdtWFSDTWorkitems_WFSDTWorkitem( )
      {
         initialize();
      }

      /// <summary>
      /// Keeps the given context, then resets the members exactly as the parameterless constructor
      /// does.
      /// </summary>
      public SdtWFSDTWorkitems_WFSDTWorkitem( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Active is a short, not a bool, so callers can store any value from -32768 to 32767; the
      /// element name Active is fixed by XmlElement, so renaming the property does not change the
      /// XML.
      /// </summary>
      [XmlElement(ElementName = "Active" )]
      public short gxTpr_Active
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Active ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Active = value;
         }
      }

      /// <summary>
      /// An unset Created stays DateTime.MinValue from initialize, and since DateTime is a value
      /// type it is still written out as an element rather than omitted.
      /// </summary>
      [XmlElement(ElementName = "Created" )]
      public DateTime gxTpr_Created
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Created ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Created = value;
         }
      }

      [XmlElement(ElementName = "Deadlinetime" )]
      public DateTime gxTpr_Deadlinetime
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Deadlinetime ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Deadlinetime = value;
         }
      }

      [XmlElement(ElementName = "Duration" )]
      public long gxTpr_Duration
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Duration ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Duration = value;
         }
      }

      [XmlElement(ElementName = "Ended" )]
      public DateTime gxTpr_Ended
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Ended ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Ended = value;
         }
      }

      [XmlElement(ElementName = "Id" )]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Id ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Id = value;
         }
      }

      [XmlElement(ElementName = "Index" )]
      public short gxTpr_Index
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Index ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Index = value;
         }
      }

      /// <summary>
      /// Participantid and State start as empty strings, so a freshly built item writes empty
      /// elements for them; a null assigned later through the setter is stored as is.
      /// </summary>
      [XmlElement(ElementName = "Participantid" )]
      public string gxTpr_Participantid
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Participantid ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Participantid = value;
         }
      }

      [XmlElement(ElementName = "Priority" )]
      public short gxTpr_Priority
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Priority ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Priority = value;
         }
      }

      /// <summary>
      /// Processdefinitionid is an int, matching the int process definition id taken by
      /// pwfactivityassignrole and pwfactivityunassignrole.
      /// </summary>
      [XmlElement(ElementName = "Processdefinitionid" )]
      public int gxTpr_Processdefinitionid
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Processdefinitionid ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Processdefinitionid = value;
         }
      }

      /// <summary>
      /// Processinstanceid is a long, the same width as the instance id that the pwfdtad procedures
      /// parse from instance@name ids.
      /// </summary>
      [XmlElement(ElementName = "Processinstanceid" )]
      public long gxTpr_Processinstanceid
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Processinstanceid ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Processinstanceid = value;
         }
      }

      [XmlElement(ElementName = "State" )]
      public string gxTpr_State
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_State ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_State = value;
         }
      }

      [XmlElement(ElementName = "Subprocessid" )]
      public long gxTpr_Subprocessid
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Subprocessid ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Subprocessid = value;
         }
      }

      /// <summary>
      /// Taskid is a short, the same width as the activity id those role procedures store in the
      /// taskid column of wftaskrole.
      /// </summary>
      [XmlElement(ElementName = "Taskid" )]
      public short gxTpr_Taskid
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Taskid ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Taskid = value;
         }
      }

      [XmlElement(ElementName = "Warningtime" )]
      public DateTime gxTpr_Warningtime
      {
         get {
            return gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Warningtime ;
         }
         set {
            gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Warningtime = value;
         }
      }

      /// <summary>
      /// Resets only the date-time and string members; the short, int and long members are not
      /// touched, so calling it again on a used object leaves their old values in place.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Created = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Deadlinetime = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Ended = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Participantid = "";
         gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_State = "";
         gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Warningtime = (DateTime)(DateTime.MinValue);
      }

      /// <summary>
      /// Backing fields are protected rather than private, so a derived type can reach them without
      /// going through the properties.
      /// </summary>
      protected short gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Active ;
      protected DateTime gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Created ;
      protected DateTime gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Deadlinetime ;
      protected long gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Duration ;
      protected DateTime gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Ended ;
      protected long gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Id ;
      protected short gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Index ;
      protected string gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Participantid ;
      protected short gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Priority ;
      protected int gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Processdefinitionid ;
      protected long gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Processinstanceid ;
      protected string gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_State ;
      protected long gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Subprocessid ;
      protected short gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Taskid ;
      protected DateTime gxTv_SdtWFSDTWorkitems_WFSDTWorkitem_Warningtime ;
   }

}
