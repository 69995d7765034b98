/*
 * Holds the nine values of one process definition record and lets XmlSerializer map them to child
 * elements of a WFSDTProcessDefinition root, named by each property's XmlElement attribute. Each
 * public property reads and writes one protected field directly, with no validation or conversion,
 * so the XML holds exactly what callers stored. Both constructors call initialize, which sets the
 * four strings to empty and the two DateTimes to DateTime.MinValue. Id, Main and Version stay at
 * the numeric default of 0.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTProcessDefinitions.WFSDTProcessDefinition (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTProcessDefinition" )]
   [Serializable]
   public class SdtWFSDTProcessDefinitions_WFSDTProcessDefinition : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor to create instances while
      /// deserializing; elements missing from the XML keep the values initialize gave them.
      /// </summary>
      public SdtWFSDTProcessDefinitions_WFSDTProcessDefinition( )
      {
         initialize();
      }

      /// <summary>
      /// Keeps the supplied context in the inherited field and then initializes; the order has no
      /// effect here because initialize never reads context.
      /// </summary>
      public SdtWFSDTProcessDefinitions_WFSDTProcessDefinition( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// An unset Created serializes as 0001-01-01T00:00:00, the text form of DateTime.MinValue, so
      /// an unset date and a stored minimum look the same in the XML.
      /// </summary>
      [XmlElement(ElementName = "Created" )]
      public DateTime gxTpr_Created
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Created ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Created = value;
         }
      }

      [XmlElement(ElementName = "Description" )]
      public string gxTpr_Description
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Description ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Description = value;
         }
      }

      /// <summary>
      /// Guid is kept as a plain string; nothing here checks its format, and an unset value is the
      /// empty string.
      /// </summary>
      [XmlElement(ElementName = "Guid" )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Guid ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Guid = value;
         }
      }

      [XmlElement(ElementName = "Id" )]
      public int gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Id ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Id = value;
         }
      }

      /// <summary>
      /// Main and Version are shorts, limited to -32768 through 32767, while Id is an int.
      /// </summary>
      [XmlElement(ElementName = "Main" )]
      public short gxTpr_Main
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Main ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Main = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Name ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Name = value;
         }
      }

      [XmlElement(ElementName = "State" )]
      public string gxTpr_State
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_State ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_State = value;
         }
      }

      [XmlElement(ElementName = "Updated" )]
      public DateTime gxTpr_Updated
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Updated ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Updated = value;
         }
      }

      [XmlElement(ElementName = "Version" )]
      public short gxTpr_Version
      {
         get {
            return gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Version ;
         }
         set {
            gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Version = value;
         }
      }

      /// <summary>
      /// Only the string and DateTime fields are set here; the numeric fields rely on the language
      /// default of 0, so calling initialize again does not clear Id, Main or Version.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Created = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Description = "";
         gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Guid = "";
         gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Name = "";
         gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_State = "";
         gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Updated = (DateTime)(DateTime.MinValue);
      }

      protected DateTime gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Created ;
      protected string gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Description ;
      protected string gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Guid ;
      protected int gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Id ;
      protected short gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Main ;
      protected string gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Name ;
      protected string gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_State ;
      protected DateTime gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Updated ;
      protected short gxTv_SdtWFSDTProcessDefinitions_WFSDTProcessDefinition_Version ;
   }

}
