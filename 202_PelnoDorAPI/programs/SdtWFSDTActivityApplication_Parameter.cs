/*
 * Holds an activity-application parameter as an attribute id and a position index, serialized
 * under the root element Parameter. SdtWFSDTApplication_Parameter uses the same root name, so the
 * root alone does not show which type a document holds. Both constructors call initialize, so
 * Attributeid starts empty.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTActivityApplication.Parameter (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "Parameter" )]
   [Serializable]
   public class SdtWFSDTActivityApplication_Parameter : GxUserType
   {
      public SdtWFSDTActivityApplication_Parameter( )
      {
         initialize();
      }

      public SdtWFSDTActivityApplication_Parameter( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Attributeid" )]
      public string gxTpr_Attributeid
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Parameter_Attributeid ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Parameter_Attributeid = value;
         }
      }

      /// <summary>
      /// Index is a short that starts at zero, so a parameter whose index was never set looks the
      /// same as one set to 0.
      /// </summary>
      [XmlElement(ElementName = "Index" )]
      public short gxTpr_Index
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Parameter_Index ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Parameter_Index = value;
         }
      }

      public void initialize( )
      {
         gxTv_SdtWFSDTActivityApplication_Parameter_Attributeid = "";
      }

      protected string gxTv_SdtWFSDTActivityApplication_Parameter_Attributeid ;
      protected short gxTv_SdtWFSDTActivityApplication_Parameter_Index ;
   }

}
