/*
 * Holds one name-and-value pair of strings that XML serialization writes as Name and Value
 * elements under a WFSDTAttribute root. Both constructors run initialize, so a new instance reads
 * empty strings instead of null until a setter stores something else; the setters keep whatever
 * they get, null included.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTAttributes.WFSDTAttribute (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTAttribute" )]
   [Serializable]
   public class SdtWFSDTAttributes_WFSDTAttribute : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor like this one to create instances
      /// while reading XML.
      /// </summary>
      public SdtWFSDTAttributes_WFSDTAttribute( )
      {
         initialize();
      }

      public SdtWFSDTAttributes_WFSDTAttribute( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTAttributes_WFSDTAttribute_Name ;
         }
         set {
            gxTv_SdtWFSDTAttributes_WFSDTAttribute_Name = value;
         }
      }

      [XmlElement(ElementName = "Value" )]
      public string gxTpr_Value
      {
         get {
            return gxTv_SdtWFSDTAttributes_WFSDTAttribute_Value ;
         }
         set {
            gxTv_SdtWFSDTAttributes_WFSDTAttribute_Value = value;
         }
      }

      public void initialize( )
      {
         gxTv_SdtWFSDTAttributes_WFSDTAttribute_Name = "";
         gxTv_SdtWFSDTAttributes_WFSDTAttribute_Value = "";
      }

      /// <summary>
      /// Protected, so XmlSerializer skips these fields and serializes only the public properties
      /// above.
      /// </summary>
      protected string gxTv_SdtWFSDTAttributes_WFSDTAttribute_Name ;
      protected string gxTv_SdtWFSDTAttributes_WFSDTAttribute_Value ;
   }

}
