/*
 * Records one event as a flat, XML-serializable object under a WFSDTEvent root: an id, a
 * timestamp, the user, source, target, type code and action code, plus old and new values for
 * state, priority, assigned entity and a general value, and free-form argument and data strings.
 * Old and new members are paired by name only; nothing in this class compares them or requires
 * them to differ. Reading and writing go straight to protected fields, and initialize, run by both
 * constructors, supplies the starting values.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTEvents.WFSDTEvent (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTEvent" )]
   [Serializable]
   public class SdtWFSDTEvents_WFSDTEvent : GxUserType
   {
      /// <summary>
      /// Required for XmlSerializer, which creates objects through a public parameterless
      /// constructor.
      /// </summary>
      public SdtWFSDTEvents_WFSDTEvent( )
      {
         initialize();
      }

      /// <summary>
      /// Sets the inherited context field first; initialize here does not read it, but the order
      /// matches the other structures.
      /// </summary>
      public SdtWFSDTEvents_WFSDTEvent( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Actionperformed, Assignmenttype, Newpriority, Oldpriority, Target and Type are shorts, so
      /// each holds -32768 to 32767 and starts at zero.
      /// </summary>
      [XmlElement(ElementName = "Actionperformed" )]
      public short gxTpr_Actionperformed
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Actionperformed ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Actionperformed = value;
         }
      }

      [XmlElement(ElementName = "Arg" )]
      public string gxTpr_Arg
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Arg ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Arg = value;
         }
      }

      [XmlElement(ElementName = "Assignmenttype" )]
      public short gxTpr_Assignmenttype
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Assignmenttype ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Assignmenttype = value;
         }
      }

      [XmlElement(ElementName = "Data" )]
      public string gxTpr_Data
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Data ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Data = value;
         }
      }

      /// <summary>
      /// Id is a long, wider than the short codes, so it can exceed 32767.
      /// </summary>
      [XmlElement(ElementName = "Id" )]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Id ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Id = value;
         }
      }

      [XmlElement(ElementName = "Newassignedentity" )]
      public string gxTpr_Newassignedentity
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Newassignedentity ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Newassignedentity = value;
         }
      }

      /// <summary>
      /// Both priorities are short like the Priority of SdtWFSDTFilter, so a value copied between
      /// them needs no cast.
      /// </summary>
      [XmlElement(ElementName = "Newpriority" )]
      public short gxTpr_Newpriority
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Newpriority ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Newpriority = value;
         }
      }

      [XmlElement(ElementName = "Newstate" )]
      public string gxTpr_Newstate
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Newstate ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Newstate = value;
         }
      }

      /// <summary>
      /// Newvalue and Oldvalue are strings, so numbers or dates placed here must be converted to
      /// text by the caller.
      /// </summary>
      [XmlElement(ElementName = "Newvalue" )]
      public string gxTpr_Newvalue
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Newvalue ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Newvalue = value;
         }
      }

      [XmlElement(ElementName = "Oldassignedentity" )]
      public string gxTpr_Oldassignedentity
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Oldassignedentity ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Oldassignedentity = value;
         }
      }

      [XmlElement(ElementName = "Oldpriority" )]
      public short gxTpr_Oldpriority
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Oldpriority ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Oldpriority = value;
         }
      }

      [XmlElement(ElementName = "Oldstate" )]
      public string gxTpr_Oldstate
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Oldstate ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Oldstate = value;
         }
      }

      [XmlElement(ElementName = "Oldvalue" )]
      public string gxTpr_Oldvalue
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Oldvalue ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Oldvalue = value;
         }
      }

      [XmlElement(ElementName = "Source" )]
      public string gxTpr_Source
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Source ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Source = value;
         }
      }

      /// <summary>
      /// Target is a short code while Source is a string, so the two ends of an event are stored in
      /// different forms.
      /// </summary>
      [XmlElement(ElementName = "Target" )]
      public short gxTpr_Target
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Target ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Target = value;
         }
      }

      /// <summary>
      /// Timestamp begins at DateTime.MinValue from initialize; the setter stores any DateTime
      /// without conversion.
      /// </summary>
      [XmlElement(ElementName = "Timestamp" )]
      public DateTime gxTpr_Timestamp
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Timestamp ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Timestamp = value;
         }
      }

      /// <summary>
      /// Type is a short, the same width as the Eventtype member of SdtWFSDTFilter, so its values
      /// can be copied there without a cast.
      /// </summary>
      [XmlElement(ElementName = "Type" )]
      public short gxTpr_Type
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_Type ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_Type = value;
         }
      }

      [XmlElement(ElementName = "User" )]
      public string gxTpr_User
      {
         get {
            return gxTv_SdtWFSDTEvents_WFSDTEvent_User ;
         }
         set {
            gxTv_SdtWFSDTEvents_WFSDTEvent_User = value;
         }
      }

      public void initialize( )
      {
         // Only the string members and Timestamp are set here; every short member and the long Id
         // rely on field defaults of zero, and calling initialize again later leaves them as they
         // are.
         gxTv_SdtWFSDTEvents_WFSDTEvent_Arg = "";
         gxTv_SdtWFSDTEvents_WFSDTEvent_Data = "";
         gxTv_SdtWFSDTEvents_WFSDTEvent_Newassignedentity = "";
         gxTv_SdtWFSDTEvents_WFSDTEvent_Newstate = "";
         gxTv_SdtWFSDTEvents_WFSDTEvent_Newvalue = "";
         gxTv_SdtWFSDTEvents_WFSDTEvent_Oldassignedentity = "";
         gxTv_SdtWFSDTEvents_WFSDTEvent_Oldstate = "";
         gxTv_SdtWFSDTEvents_WFSDTEvent_Oldvalue = "";
         gxTv_SdtWFSDTEvents_WFSDTEvent_Source = "";
         // DateTime.MinValue is the smallest DateTime value, so a timestamp still at that value
         // cannot be told from one explicitly set to it.
         gxTv_SdtWFSDTEvents_WFSDTEvent_Timestamp = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTEvents_WFSDTEvent_User = "";
      }

      /// <summary>
      /// Protected, so XmlSerializer ignores them and writes only the public properties; the
      /// Serializable attribute lets runtime serialization store them instead.
      /// </summary>
      protected short gxTv_SdtWFSDTEvents_WFSDTEvent_Actionperformed ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Arg ;
      protected short gxTv_SdtWFSDTEvents_WFSDTEvent_Assignmenttype ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Data ;
      protected long gxTv_SdtWFSDTEvents_WFSDTEvent_Id ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Newassignedentity ;
      protected short gxTv_SdtWFSDTEvents_WFSDTEvent_Newpriority ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Newstate ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Newvalue ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Oldassignedentity ;
      protected short gxTv_SdtWFSDTEvents_WFSDTEvent_Oldpriority ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Oldstate ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Oldvalue ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_Source ;
      protected short gxTv_SdtWFSDTEvents_WFSDTEvent_Target ;
      protected DateTime gxTv_SdtWFSDTEvents_WFSDTEvent_Timestamp ;
      protected short gxTv_SdtWFSDTEvents_WFSDTEvent_Type ;
      protected string gxTv_SdtWFSDTEvents_WFSDTEvent_User ;
   }

}
