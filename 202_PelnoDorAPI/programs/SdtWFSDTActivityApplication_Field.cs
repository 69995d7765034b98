/*
 * Holds an activity-application field entry as two strings and a short, each behind a property
 * that reads and writes one protected field under the XML element named in its attribute. Both
 * constructors call initialize, so Attributeid and Guid read as empty strings rather than null,
 * and Version reads as zero until it is set.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTActivityApplication.Field (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "Field" )]
   [Serializable]
   public class SdtWFSDTActivityApplication_Field : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this public parameterless constructor. Objects it builds start from
      /// initialize's defaults, so an element missing from the input leaves an empty string.
      /// </summary>
      public SdtWFSDTActivityApplication_Field( )
      {
         initialize();
      }

      public SdtWFSDTActivityApplication_Field( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Attributeid" )]
      public string gxTpr_Attributeid
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Field_Attributeid ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Field_Attributeid = value;
         }
      }

      [XmlElement(ElementName = "Guid" )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Field_Guid ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Field_Guid = value;
         }
      }

      [XmlElement(ElementName = "Version" )]
      public short gxTpr_Version
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Field_Version ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Field_Version = value;
         }
      }

      /// <summary>
      /// This resets only the two strings; Version keeps its current value.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTActivityApplication_Field_Attributeid = "";
         gxTv_SdtWFSDTActivityApplication_Field_Guid = "";
      }

      protected string gxTv_SdtWFSDTActivityApplication_Field_Attributeid ;
      protected string gxTv_SdtWFSDTActivityApplication_Field_Guid ;
      protected short gxTv_SdtWFSDTActivityApplication_Field_Version ;
   }

}
