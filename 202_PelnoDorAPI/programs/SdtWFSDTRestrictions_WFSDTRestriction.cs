/*
 * Holds three strings, Code, Description and Value, that XmlSerializer maps to like-named child
 * elements under a WFSDTRestriction root. Construction always runs initialize, so each starts as
 * the empty string, and the properties read and write the fields with no checks.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTRestrictions.WFSDTRestriction (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTRestriction" )]
   [Serializable]
   public class SdtWFSDTRestrictions_WFSDTRestriction : GxUserType
   {
      /// <summary>
      /// This is the constructor XmlSerializer calls; missing elements keep their empty-string
      /// defaults.
      /// </summary>
      public SdtWFSDTRestrictions_WFSDTRestriction( )
      {
         initialize();
      }

      /// <summary>
      /// Keeps the supplied context in the inherited field before initializing.
      /// </summary>
      public SdtWFSDTRestrictions_WFSDTRestriction( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Code" )]
      public string gxTpr_Code
      {
         get {
            return gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Code ;
         }
         set {
            gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Code = value;
         }
      }

      [XmlElement(ElementName = "Description" )]
      public string gxTpr_Description
      {
         get {
            return gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Description ;
         }
         set {
            gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Description = value;
         }
      }

      /// <summary>
      /// Value is held as text only; this class does no parsing or conversion of it.
      /// </summary>
      [XmlElement(ElementName = "Value" )]
      public string gxTpr_Value
      {
         get {
            return gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Value ;
         }
         set {
            gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Value = value;
         }
      }

      /// <summary>
      /// All three fields are strings and all are reset here, so a repeated call clears the whole
      /// record.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Code = "";
         gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Description = "";
         gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Value = "";
      }

      protected string gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Code ;
      protected string gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Description ;
      protected string gxTv_SdtWFSDTRestrictions_WFSDTRestriction_Value ;
   }

}
