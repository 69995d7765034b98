/*
 * Carries one task record of 21 values, eight strings, eleven shorts and two ints, that
 * XmlSerializer maps to child elements of a WFSDTTask root, each named by its property's
 * XmlElement attribute. Every property is a direct pass-through to a protected field, so nothing
 * is validated, converted or derived. Both constructors call initialize, which fills the eight
 * strings with empty text. The numeric members are not touched there and start at 0.
 * Deserialization assigns only the elements present in the XML.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTTasks.WFSDTTask (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTTask" )]
   [Serializable]
   public class SdtWFSDTTasks_WFSDTTask : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor to build instances from XML; the
      /// inherited context stays as the base type leaves it.
      /// </summary>
      public SdtWFSDTTasks_WFSDTTask( )
      {
         initialize();
      }

      /// <summary>
      /// Stores the context in the inherited field and then initializes; initialize does not depend
      /// on it.
      /// </summary>
      public SdtWFSDTTasks_WFSDTTask( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Adhoc, like Cancollaborate, Candelegate, Final, Initial, Interrupts, Selectableforadhoc
      /// and Workwithdocuments, is a short rather than a bool, so the setter accepts and serializes
      /// any value from -32768 to 32767.
      /// </summary>
      [XmlElement(ElementName = "Adhoc" )]
      public short gxTpr_Adhoc
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Adhoc ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Adhoc = value;
         }
      }

      /// <summary>
      /// Application, Consultapp and Previewapp are plain strings stored unchanged; nothing here
      /// checks them.
      /// </summary>
      [XmlElement(ElementName = "Application" )]
      public string gxTpr_Application
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Application ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Application = value;
         }
      }

      /// <summary>
      /// Businesseventtarget is a short while Businesseventtype is a string; both are stored as
      /// given, and nothing here checks one against the other.
      /// </summary>
      [XmlElement(ElementName = "Businesseventtarget" )]
      public short gxTpr_Businesseventtarget
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Businesseventtarget ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Businesseventtarget = value;
         }
      }

      [XmlElement(ElementName = "Businesseventtype" )]
      public string gxTpr_Businesseventtype
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Businesseventtype ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Businesseventtype = value;
         }
      }

      [XmlElement(ElementName = "Cancollaborate" )]
      public short gxTpr_Cancollaborate
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Cancollaborate ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Cancollaborate = value;
         }
      }

      [XmlElement(ElementName = "Candelegate" )]
      public short gxTpr_Candelegate
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Candelegate ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Candelegate = value;
         }
      }

      [XmlElement(ElementName = "Cls" )]
      public short gxTpr_Cls
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Cls ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Cls = value;
         }
      }

      [XmlElement(ElementName = "Consultapp" )]
      public string gxTpr_Consultapp
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Consultapp ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Consultapp = value;
         }
      }

      [XmlElement(ElementName = "Final" )]
      public short gxTpr_Final
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Final ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Final = value;
         }
      }

      /// <summary>
      /// Guid is a string, so a value that is not a well-formed GUID is stored and serialized
      /// unchanged.
      /// </summary>
      [XmlElement(ElementName = "Guid" )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Guid ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Guid = value;
         }
      }

      /// <summary>
      /// Id is a short here, unlike the int Processdefinitionid on the same record; an int id above
      /// 32767 wraps on an explicit cast, so (short)40000 becomes -25536.
      /// </summary>
      [XmlElement(ElementName = "Id" )]
      public short gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Id ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Id = value;
         }
      }

      [XmlElement(ElementName = "Initial" )]
      public short gxTpr_Initial
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Initial ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Initial = value;
         }
      }

      [XmlElement(ElementName = "Interrupts" )]
      public short gxTpr_Interrupts
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Interrupts ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Interrupts = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Name ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Name = value;
         }
      }

      [XmlElement(ElementName = "Previewapp" )]
      public string gxTpr_Previewapp
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Previewapp ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Previewapp = value;
         }
      }

      /// <summary>
      /// Processdefinitionid has the same int type as the Id of the process definition structure,
      /// so the two assign to each other without a cast.
      /// </summary>
      [XmlElement(ElementName = "Processdefinitionid" )]
      public int gxTpr_Processdefinitionid
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Processdefinitionid ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Processdefinitionid = value;
         }
      }

      [XmlElement(ElementName = "Selectableforadhoc" )]
      public short gxTpr_Selectableforadhoc
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Selectableforadhoc ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Selectableforadhoc = value;
         }
      }

      /// <summary>
      /// Subprocess is an int here but a short on the process instance structure, so copying it
      /// there needs an explicit cast, which wraps above 32767.
      /// </summary>
      [XmlElement(ElementName = "Subprocess" )]
      public int gxTpr_Subprocess
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Subprocess ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Subprocess = value;
         }
      }

      /// <summary>
      /// Timertype and Type are free text with no checks. An empty value writes an empty element,
      /// while a null set through the setter makes XmlSerializer omit it.
      /// </summary>
      [XmlElement(ElementName = "Timertype" )]
      public string gxTpr_Timertype
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Timertype ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Timertype = value;
         }
      }

      [XmlElement(ElementName = "Type" )]
      public string gxTpr_Type
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Type ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Type = value;
         }
      }

      [XmlElement(ElementName = "Workwithdocuments" )]
      public short gxTpr_Workwithdocuments
      {
         get {
            return gxTv_SdtWFSDTTasks_WFSDTTask_Workwithdocuments ;
         }
         set {
            gxTv_SdtWFSDTTasks_WFSDTTask_Workwithdocuments = value;
         }
      }

      /// <summary>
      /// Resets only the eight strings; a second call leaves all thirteen numeric members, Id
      /// included, as they were.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTTasks_WFSDTTask_Application = "";
         gxTv_SdtWFSDTTasks_WFSDTTask_Businesseventtype = "";
         gxTv_SdtWFSDTTasks_WFSDTTask_Consultapp = "";
         gxTv_SdtWFSDTTasks_WFSDTTask_Guid = "";
         gxTv_SdtWFSDTTasks_WFSDTTask_Name = "";
         gxTv_SdtWFSDTTasks_WFSDTTask_Previewapp = "";
         gxTv_SdtWFSDTTasks_WFSDTTask_Timertype = "";
         gxTv_SdtWFSDTTasks_WFSDTTask_Type = "";
      }

      /// <summary>
      /// Protected fields are invisible to XmlSerializer; only the public properties above appear
      /// in the XML.
      /// </summary>
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Adhoc ;
      protected string gxTv_SdtWFSDTTasks_WFSDTTask_Application ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Businesseventtarget ;
      protected string gxTv_SdtWFSDTTasks_WFSDTTask_Businesseventtype ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Cancollaborate ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Candelegate ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Cls ;
      protected string gxTv_SdtWFSDTTasks_WFSDTTask_Consultapp ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Final ;
      protected string gxTv_SdtWFSDTTasks_WFSDTTask_Guid ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Id ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Initial ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Interrupts ;
      protected string gxTv_SdtWFSDTTasks_WFSDTTask_Name ;
      protected string gxTv_SdtWFSDTTasks_WFSDTTask_Previewapp ;
      protected int gxTv_SdtWFSDTTasks_WFSDTTask_Processdefinitionid ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Selectableforadhoc ;
      protected int gxTv_SdtWFSDTTasks_WFSDTTask_Subprocess ;
      protected string gxTv_SdtWFSDTTasks_WFSDTTask_Timertype ;
      protected string gxTv_SdtWFSDTTasks_WFSDTTask_Type ;
      protected short gxTv_SdtWFSDTTasks_WFSDTTask_Workwithdocuments ;
   }

}
