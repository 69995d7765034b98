/*
 * Carries fifteen values of one process instance record and lets XmlSerializer map them to child
 * elements of a WFSDTProcessInstance root, one per public property. Each property is a plain
 * pass-through to a protected field, with no checks and no values derived from other members. Both
 * constructors call initialize, which sets the three strings to empty and the four DateTimes to
 * DateTime.MinValue. The eight numeric members are left at 0. Deserialization fills only the
 * elements that are present and keeps these defaults for the rest.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTProcessInstances.WFSDTProcessInstance (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTProcessInstance" )]
   [Serializable]
   public class SdtWFSDTProcessInstances_WFSDTProcessInstance : GxUserType
   {
      /// <summary>
      /// XmlSerializer uses this parameterless constructor when it reads XML; the inherited context
      /// stays as the base type leaves it.
      /// </summary>
      public SdtWFSDTProcessInstances_WFSDTProcessInstance( )
      {
         initialize();
      }

      /// <summary>
      /// Assigns the inherited context before initialize, which itself never uses the context.
      /// </summary>
      public SdtWFSDTProcessInstances_WFSDTProcessInstance( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Calendar" )]
      public short gxTpr_Calendar
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Calendar ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Calendar = value;
         }
      }

      /// <summary>
      /// All four DateTime members start at DateTime.MinValue and the setters accept any value, so
      /// nothing enforces an order such as Created before Ended or Warningtime before Deadlinetime.
      /// </summary>
      [XmlElement(ElementName = "Created" )]
      public DateTime gxTpr_Created
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Created ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Created = value;
         }
      }

      [XmlElement(ElementName = "Deadlinetime" )]
      public DateTime gxTpr_Deadlinetime
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Deadlinetime ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Deadlinetime = value;
         }
      }

      /// <summary>
      /// Duration is a long stored as given; this class does not derive it from Created and Ended,
      /// so the two can disagree.
      /// </summary>
      [XmlElement(ElementName = "Duration" )]
      public long gxTpr_Duration
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Duration ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Duration = value;
         }
      }

      [XmlElement(ElementName = "Ended" )]
      public DateTime gxTpr_Ended
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Ended ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Ended = value;
         }
      }

      /// <summary>
      /// Processdefinitionid is an int, the same type as the Id of the process definition
      /// structure, so one assigns to the other without a cast; Id itself is a long.
      /// </summary>
      [XmlElement(ElementName = "Id" )]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Id ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Id = value;
         }
      }

      [XmlElement(ElementName = "Owner" )]
      public string gxTpr_Owner
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Owner ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Owner = value;
         }
      }

      /// <summary>
      /// Parent and Parentworkitem default to 0 because initialize does not touch them, and nothing
      /// here validates the values set.
      /// </summary>
      [XmlElement(ElementName = "Parent" )]
      public long gxTpr_Parent
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Parent ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Parent = value;
         }
      }

      [XmlElement(ElementName = "Parentworkitem" )]
      public long gxTpr_Parentworkitem
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Parentworkitem ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Parentworkitem = value;
         }
      }

      /// <summary>
      /// Priority, Calendar and Subprocess are shorts; an int above 32767 needs an explicit cast
      /// and wraps, so (short)32768 gives -32768.
      /// </summary>
      [XmlElement(ElementName = "Priority" )]
      public short gxTpr_Priority
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Priority ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Priority = value;
         }
      }

      [XmlElement(ElementName = "Processdefinitionid" )]
      public int gxTpr_Processdefinitionid
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Processdefinitionid ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Processdefinitionid = value;
         }
      }

      [XmlElement(ElementName = "State" )]
      public string gxTpr_State
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_State ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_State = value;
         }
      }

      /// <summary>
      /// Subject and Owner hold text of any length. An empty string writes an empty element, while
      /// a null set through the setter drops the element from the XML.
      /// </summary>
      [XmlElement(ElementName = "Subject" )]
      public string gxTpr_Subject
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Subject ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Subject = value;
         }
      }

      [XmlElement(ElementName = "Subprocess" )]
      public short gxTpr_Subprocess
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Subprocess ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Subprocess = value;
         }
      }

      [XmlElement(ElementName = "Warningtime" )]
      public DateTime gxTpr_Warningtime
      {
         get {
            return gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Warningtime ;
         }
         set {
            gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Warningtime = value;
         }
      }

      /// <summary>
      /// A repeated call resets the three strings and four dates but leaves all eight numeric
      /// fields, Id included, at whatever they hold.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Created = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Deadlinetime = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Ended = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Owner = "";
         gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_State = "";
         gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Subject = "";
         gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Warningtime = (DateTime)(DateTime.MinValue);
      }

      /// <summary>
      /// The backing fields are protected, so XmlSerializer ignores them and only the public
      /// properties above reach the XML.
      /// </summary>
      protected short gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Calendar ;
      protected DateTime gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Created ;
      protected DateTime gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Deadlinetime ;
      protected long gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Duration ;
      protected DateTime gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Ended ;
      protected long gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Id ;
      protected string gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Owner ;
      protected long gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Parent ;
      protected long gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Parentworkitem ;
      protected short gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Priority ;
      protected int gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Processdefinitionid ;
      protected string gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_State ;
      protected string gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Subject ;
      protected short gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Subprocess ;
      protected DateTime gxTv_SdtWFSDTProcessInstances_WFSDTProcessInstance_Warningtime ;
   }

}
