/*
 * Holds one activity-application record as six plain values, each kept in one protected field
 * behind a public property that maps it to a named XML element. Nothing is validated or shared
 * between the members, so callers can set them in any order. Both constructors run initialize, so
 * the three string members start as empty strings and the three numeric ones start at zero. The
 * constructor that takes a context first stores it on the field inherited from GxUserType.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTActivityApplication (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTActivityApplication" )]
   [Serializable]
   public class SdtWFSDTActivityApplication : GxUserType
   {
      public SdtWFSDTActivityApplication( )
      {
         initialize();
      }

      public SdtWFSDTActivityApplication( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The XML element names, not the property names, define the serialized form, so changing an
      /// ElementName changes which elements existing documents bind to.
      /// </summary>
      [XmlElement(ElementName = "Activityid" )]
      public short gxTpr_Activityid
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Activityid ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Activityid = value;
         }
      }

      [XmlElement(ElementName = "Applicationguid" )]
      public string gxTpr_Applicationguid
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Applicationguid ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Applicationguid = value;
         }
      }

      [XmlElement(ElementName = "Platform" )]
      public string gxTpr_Platform
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Platform ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Platform = value;
         }
      }

      /// <summary>
      /// This is an int, while Activityid and Version are shorts, so a value above 32767 fits here
      /// but would not fit in those two.
      /// </summary>
      [XmlElement(ElementName = "Processdefinitionid" )]
      public int gxTpr_Processdefinitionid
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Processdefinitionid ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Processdefinitionid = value;
         }
      }

      [XmlElement(ElementName = "Type" )]
      public string gxTpr_Type
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Type ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Type = value;
         }
      }

      [XmlElement(ElementName = "Version" )]
      public short gxTpr_Version
      {
         get {
            return gxTv_SdtWFSDTActivityApplication_Version ;
         }
         set {
            gxTv_SdtWFSDTActivityApplication_Version = value;
         }
      }

      /// <summary>
      /// This is public and can be called again, but it resets only the strings; Activityid,
      /// Processdefinitionid and Version keep whatever was last set.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTActivityApplication_Applicationguid = "";
         gxTv_SdtWFSDTActivityApplication_Platform = "";
         gxTv_SdtWFSDTActivityApplication_Type = "";
      }

      protected short gxTv_SdtWFSDTActivityApplication_Activityid ;
      protected string gxTv_SdtWFSDTActivityApplication_Applicationguid ;
      protected string gxTv_SdtWFSDTActivityApplication_Platform ;
      protected int gxTv_SdtWFSDTActivityApplication_Processdefinitionid ;
      protected string gxTv_SdtWFSDTActivityApplication_Type ;
      protected short gxTv_SdtWFSDTActivityApplication_Version ;
   }

}
