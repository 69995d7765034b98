/*
 * Holds one application parameter: its position, direction, name and type. Each sits behind a
 * property that reads and writes one protected field under a named XML element. Both constructors
 * call initialize, so the three strings start empty and Index starts at zero. The root element is
 * Parameter, the same name SdtWFSDTActivityApplication_Parameter uses, so the root alone does not
 * tell the two types apart.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTApplication.Parameter (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "Parameter" )]
   [Serializable]
   public class SdtWFSDTApplication_Parameter : GxUserType
   {
      public SdtWFSDTApplication_Parameter( )
      {
         initialize();
      }

      public SdtWFSDTApplication_Parameter( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Index" )]
      public short gxTpr_Index
      {
         get {
            return gxTv_SdtWFSDTApplication_Parameter_Index ;
         }
         set {
            gxTv_SdtWFSDTApplication_Parameter_Index = value;
         }
      }

      /// <summary>
      /// Inout is free text with no check on its value. A new or deserialized object holds an empty
      /// string here when no value is given.
      /// </summary>
      [XmlElement(ElementName = "Inout" )]
      public string gxTpr_Inout
      {
         get {
            return gxTv_SdtWFSDTApplication_Parameter_Inout ;
         }
         set {
            gxTv_SdtWFSDTApplication_Parameter_Inout = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTApplication_Parameter_Name ;
         }
         set {
            gxTv_SdtWFSDTApplication_Parameter_Name = value;
         }
      }

      [XmlElement(ElementName = "Type" )]
      public string gxTpr_Type
      {
         get {
            return gxTv_SdtWFSDTApplication_Parameter_Type ;
         }
         set {
            gxTv_SdtWFSDTApplication_Parameter_Type = value;
         }
      }

      /// <summary>
      /// This sets only the strings; Index keeps its current value.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTApplication_Parameter_Inout = "";
         gxTv_SdtWFSDTApplication_Parameter_Name = "";
         gxTv_SdtWFSDTApplication_Parameter_Type = "";
      }

      protected short gxTv_SdtWFSDTApplication_Parameter_Index ;
      protected string gxTv_SdtWFSDTApplication_Parameter_Inout ;
      protected string gxTv_SdtWFSDTApplication_Parameter_Name ;
      protected string gxTv_SdtWFSDTApplication_Parameter_Type ;
   }

}
