/*
 * Describes one document type, an id plus application extension, MIME type and name, as an object
 * that XML serialization maps to elements of the same names under a WFSDTDocumentType root. Each
 * constructor ends in initialize, which blanks the three strings. The public properties are plain
 * pass-throughs to the protected fields with no checks, so any string length or a null is kept as
 * given.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTDocumentTypes.WFSDTDocumentType (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTDocumentType" )]
   [Serializable]
   public class SdtWFSDTDocumentTypes_WFSDTDocumentType : GxUserType
   {
      public SdtWFSDTDocumentTypes_WFSDTDocumentType( )
      {
         initialize();
      }

      public SdtWFSDTDocumentTypes_WFSDTDocumentType( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Applicationextension" )]
      public string gxTpr_Applicationextension
      {
         get {
            return gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Applicationextension ;
         }
         set {
            gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Applicationextension = value;
         }
      }

      /// <summary>
      /// Id is a 64-bit long, unlike the short Id of the calendar structure, so values above
      /// 2147483647 fit here.
      /// </summary>
      [XmlElement(ElementName = "Id" )]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Id ;
         }
         set {
            gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Id = value;
         }
      }

      [XmlElement(ElementName = "Mimetype" )]
      public string gxTpr_Mimetype
      {
         get {
            return gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Mimetype ;
         }
         set {
            gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Mimetype = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Name ;
         }
         set {
            gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Name = value;
         }
      }

      /// <summary>
      /// Resets the strings only; Id keeps its current value, so calling this on a used instance
      /// does not clear it.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Applicationextension = "";
         gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Mimetype = "";
         gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Name = "";
      }

      protected string gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Applicationextension ;
      protected long gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Id ;
      protected string gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Mimetype ;
      protected string gxTv_SdtWFSDTDocumentTypes_WFSDTDocumentType_Name ;
   }

}
