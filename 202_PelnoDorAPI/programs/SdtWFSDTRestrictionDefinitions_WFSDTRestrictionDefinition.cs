/*
 * Holds three strings, Code, Description and Type, that XmlSerializer writes as child elements of
 * a WFSDTRestrictionDefinition root and reads back through the public properties. Both
 * constructors call initialize, so every field starts empty rather than null. The setters store
 * values without trimming or checking.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTRestrictionDefinitions.WFSDTRestrictionDefinition (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTRestrictionDefinition" )]
   [Serializable]
   public class SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition : GxUserType
   {
      /// <summary>
      /// XmlSerializer uses this constructor when deserializing; an element absent from the input
      /// leaves that property as the empty string from initialize.
      /// </summary>
      public SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition( )
      {
         initialize();
      }

      /// <summary>
      /// Sets the inherited context first, then initializes; the context plays no part in the
      /// values.
      /// </summary>
      public SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Code" )]
      public string gxTpr_Code
      {
         get {
            return gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Code ;
         }
         set {
            gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Code = value;
         }
      }

      [XmlElement(ElementName = "Description" )]
      public string gxTpr_Description
      {
         get {
            return gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Description ;
         }
         set {
            gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Description = value;
         }
      }

      [XmlElement(ElementName = "Type" )]
      public string gxTpr_Type
      {
         get {
            return gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Type ;
         }
         set {
            gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Type = value;
         }
      }

      /// <summary>
      /// Every backing field is set here, so a second call returns the instance to its freshly
      /// constructed values, apart from the context.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Code = "";
         gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Description = "";
         gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Type = "";
      }

      protected string gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Code ;
      protected string gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Description ;
      protected string gxTv_SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition_Type ;
   }

}
