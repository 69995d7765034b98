/*
 * Holds one document record for XML transfer under a WFSDTDocument root: text fields for author,
 * check-out holder, comments, signature, name and state, three timestamps, a long id, a long type
 * id and an int version. Every property reads and writes its own protected field directly, so the
 * object is a flat value holder with no links between members; setting Checkouttime, for instance,
 * does not change Checkoutresponsable. Both constructors run initialize, which decides the
 * starting values a caller sees before any setter runs.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTDocuments.WFSDTDocument (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTDocument" )]
   [Serializable]
   public class SdtWFSDTDocuments_WFSDTDocument : GxUserType
   {
      /// <summary>
      /// Parameterless so XmlSerializer can build the object while reading XML.
      /// </summary>
      public SdtWFSDTDocuments_WFSDTDocument( )
      {
         initialize();
      }

      public SdtWFSDTDocuments_WFSDTDocument( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Author" )]
      public string gxTpr_Author
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Author ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Author = value;
         }
      }

      [XmlElement(ElementName = "Checkoutresponsable" )]
      public string gxTpr_Checkoutresponsable
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Checkoutresponsable ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Checkoutresponsable = value;
         }
      }

      /// <summary>
      /// No time-zone handling happens here; whatever Kind the caller's DateTime carries is stored
      /// as is.
      /// </summary>
      [XmlElement(ElementName = "Checkouttime" )]
      public DateTime gxTpr_Checkouttime
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Checkouttime ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Checkouttime = value;
         }
      }

      [XmlElement(ElementName = "Comments" )]
      public string gxTpr_Comments
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Comments ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Comments = value;
         }
      }

      [XmlElement(ElementName = "Created" )]
      public DateTime gxTpr_Created
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Created ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Created = value;
         }
      }

      /// <summary>
      /// Stored as a plain string; no check of its content happens in this class.
      /// </summary>
      [XmlElement(ElementName = "Digitalsignature" )]
      public string gxTpr_Digitalsignature
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Digitalsignature ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Digitalsignature = value;
         }
      }

      [XmlElement(ElementName = "Id" )]
      public long gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Id ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Id = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Name ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Name = value;
         }
      }

      [XmlElement(ElementName = "State" )]
      public string gxTpr_State
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_State ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_State = value;
         }
      }

      /// <summary>
      /// Kept as a plain long; nothing here checks it against the Id of a WFSDTDocumentType
      /// instance.
      /// </summary>
      [XmlElement(ElementName = "Typeid" )]
      public long gxTpr_Typeid
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Typeid ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Typeid = value;
         }
      }

      [XmlElement(ElementName = "Updated" )]
      public DateTime gxTpr_Updated
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Updated ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Updated = value;
         }
      }

      /// <summary>
      /// Version is an int starting at zero; the setter takes any int, negative ones included.
      /// </summary>
      [XmlElement(ElementName = "Version" )]
      public int gxTpr_Version
      {
         get {
            return gxTv_SdtWFSDTDocuments_WFSDTDocument_Version ;
         }
         set {
            gxTv_SdtWFSDTDocuments_WFSDTDocument_Version = value;
         }
      }

      public void initialize( )
      {
         // Id, Typeid and Version are not reset here: they start at zero as field defaults, and a
         // later call to initialize leaves them unchanged while blanking everything else.
         gxTv_SdtWFSDTDocuments_WFSDTDocument_Author = "";
         gxTv_SdtWFSDTDocuments_WFSDTDocument_Checkoutresponsable = "";
         // Dates start at DateTime.MinValue, the smallest DateTime; such a value cannot be told
         // apart from one a caller set to the same minimum.
         gxTv_SdtWFSDTDocuments_WFSDTDocument_Checkouttime = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTDocuments_WFSDTDocument_Comments = "";
         gxTv_SdtWFSDTDocuments_WFSDTDocument_Created = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTDocuments_WFSDTDocument_Digitalsignature = "";
         gxTv_SdtWFSDTDocuments_WFSDTDocument_Name = "";
         gxTv_SdtWFSDTDocuments_WFSDTDocument_State = "";
         gxTv_SdtWFSDTDocuments_WFSDTDocument_Updated = (DateTime)(DateTime.MinValue);
      }

      /// <summary>
      /// Protected fields are skipped by XmlSerializer, which uses only the public properties,
      /// while the Serializable attribute lets runtime serialization store these fields directly.
      /// </summary>
      protected string gxTv_SdtWFSDTDocuments_WFSDTDocument_Author ;
      protected string gxTv_SdtWFSDTDocuments_WFSDTDocument_Checkoutresponsable ;
      protected DateTime gxTv_SdtWFSDTDocuments_WFSDTDocument_Checkouttime ;
      protected string gxTv_SdtWFSDTDocuments_WFSDTDocument_Comments ;
      protected DateTime gxTv_SdtWFSDTDocuments_WFSDTDocument_Created ;
      protected string gxTv_SdtWFSDTDocuments_WFSDTDocument_Digitalsignature ;
      protected long gxTv_SdtWFSDTDocuments_WFSDTDocument_Id ;
      protected string gxTv_SdtWFSDTDocuments_WFSDTDocument_Name ;
      protected string gxTv_SdtWFSDTDocuments_WFSDTDocument_State ;
      protected long gxTv_SdtWFSDTDocuments_WFSDTDocument_Typeid ;
      protected DateTime gxTv_SdtWFSDTDocuments_WFSDTDocument_Updated ;
      protected int gxTv_SdtWFSDTDocuments_WFSDTDocument_Version ;
   }

}
