/*
 * Holds an application description: file name, full name, guid, name, type and an Isrule value.
 * Each is held in one protected field behind a property that maps it to a named XML element. Both
 * constructors call initialize, so all five strings start empty and Isrule starts at zero. The
 * context constructor also stores the context on the inherited field.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTApplication (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTApplication" )]
   [Serializable]
   public class SdtWFSDTApplication : GxUserType
   {
      /// <summary>
      /// The public parameterless constructor lets XmlSerializer create the object. Elements
      /// missing from the input then stay empty strings instead of null.
      /// </summary>
      public SdtWFSDTApplication( )
      {
         initialize();
      }

      public SdtWFSDTApplication( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Filename" )]
      public string gxTpr_Filename
      {
         get {
            return gxTv_SdtWFSDTApplication_Filename ;
         }
         set {
            gxTv_SdtWFSDTApplication_Filename = value;
         }
      }

      [XmlElement(ElementName = "Fullname" )]
      public string gxTpr_Fullname
      {
         get {
            return gxTv_SdtWFSDTApplication_Fullname ;
         }
         set {
            gxTv_SdtWFSDTApplication_Fullname = value;
         }
      }

      /// <summary>
      /// Guid is a plain string with no format check, so any text, including an empty one, is kept
      /// as given.
      /// </summary>
      [XmlElement(ElementName = "Guid" )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtWFSDTApplication_Guid ;
         }
         set {
            gxTv_SdtWFSDTApplication_Guid = value;
         }
      }

      /// <summary>
      /// This is stored as a short, not a bool, and the class gives its values no meaning. It is
      /// the only member initialize does not set.
      /// </summary>
      [XmlElement(ElementName = "Isrule" )]
      public short gxTpr_Isrule
      {
         get {
            return gxTv_SdtWFSDTApplication_Isrule ;
         }
         set {
            gxTv_SdtWFSDTApplication_Isrule = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTApplication_Name ;
         }
         set {
            gxTv_SdtWFSDTApplication_Name = value;
         }
      }

      [XmlElement(ElementName = "Type" )]
      public string gxTpr_Type
      {
         get {
            return gxTv_SdtWFSDTApplication_Type ;
         }
         set {
            gxTv_SdtWFSDTApplication_Type = value;
         }
      }

      public void initialize( )
      {
         gxTv_SdtWFSDTApplication_Filename = "";
         gxTv_SdtWFSDTApplication_Fullname = "";
         gxTv_SdtWFSDTApplication_Guid = "";
         gxTv_SdtWFSDTApplication_Name = "";
         gxTv_SdtWFSDTApplication_Type = "";
      }

      protected string gxTv_SdtWFSDTApplication_Filename ;
      protected string gxTv_SdtWFSDTApplication_Fullname ;
      protected string gxTv_SdtWFSDTApplication_Guid ;
      protected short gxTv_SdtWFSDTApplication_Isrule ;
      protected string gxTv_SdtWFSDTApplication_Name ;
      protected string gxTv_SdtWFSDTApplication_Type ;
   }

}
