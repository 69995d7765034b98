/*
 * Holds one Id, Name and Value triple that XmlSerializer maps to Id, Name and Value child elements
 * under a WFSDTPreference root. Both constructors run initialize, so Name and Value start as empty
 * strings and Id as 0, and the properties store whatever they are given without checks.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTPreferences.WFSDTPreference (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTPreference" )]
   [Serializable]
   public class SdtWFSDTPreferences_WFSDTPreference : GxUserType
   {
      public SdtWFSDTPreferences_WFSDTPreference( )
      {
         initialize();
      }

      public SdtWFSDTPreferences_WFSDTPreference( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Id is a short, so a caller holding an int must cast it, and an unchecked cast wraps:
      /// (short)40000 becomes -25536.
      /// </summary>
      [XmlElement(ElementName = "Id" )]
      public short gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTPreferences_WFSDTPreference_Id ;
         }
         set {
            gxTv_SdtWFSDTPreferences_WFSDTPreference_Id = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTPreferences_WFSDTPreference_Name ;
         }
         set {
            gxTv_SdtWFSDTPreferences_WFSDTPreference_Name = value;
         }
      }

      [XmlElement(ElementName = "Value" )]
      public string gxTpr_Value
      {
         get {
            return gxTv_SdtWFSDTPreferences_WFSDTPreference_Value ;
         }
         set {
            gxTv_SdtWFSDTPreferences_WFSDTPreference_Value = value;
         }
      }

      /// <summary>
      /// With empty strings, a fresh instance writes empty Name and Value elements; a null assigned
      /// later through a setter makes XmlSerializer leave that element out.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTPreferences_WFSDTPreference_Name = "";
         gxTv_SdtWFSDTPreferences_WFSDTPreference_Value = "";
      }

      protected short gxTv_SdtWFSDTPreferences_WFSDTPreference_Id ;
      protected string gxTv_SdtWFSDTPreferences_WFSDTPreference_Name ;
      protected string gxTv_SdtWFSDTPreferences_WFSDTPreference_Value ;
   }

}
