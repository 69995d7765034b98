/*
 * Holds one record of six values (an int, three strings and two DateTimes) that XmlSerializer
 * reads and writes as child elements of a WFSDTOOAData root, one element per public property.
 * Either constructor runs initialize, so the strings start empty, the dates start at
 * DateTime.MinValue and the int stays 0. The properties then pass values straight to the protected
 * fields with no checks. A deserialized instance keeps these defaults for any element its XML
 * lacks.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTOOAData (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTOOAData" )]
   [Serializable]
   public class SdtWFSDTOOAData : GxUserType
   {
      /// <summary>
      /// XmlSerializer calls this parameterless form when it builds an instance from XML; it leaves
      /// the inherited context as the base type sets it.
      /// </summary>
      public SdtWFSDTOOAData( )
      {
         initialize();
      }

      /// <summary>
      /// Stores the given context in the field inherited from GxUserType before initialize runs;
      /// nothing in this class reads it afterwards.
      /// </summary>
      public SdtWFSDTOOAData( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Activesubstitution" )]
      public int gxTpr_Activesubstitution
      {
         get {
            return gxTv_SdtWFSDTOOAData_Activesubstitution ;
         }
         set {
            gxTv_SdtWFSDTOOAData_Activesubstitution = value;
         }
      }

      [XmlElement(ElementName = "Message" )]
      public string gxTpr_Message
      {
         get {
            return gxTv_SdtWFSDTOOAData_Message ;
         }
         set {
            gxTv_SdtWFSDTOOAData_Message = value;
         }
      }

      [XmlElement(ElementName = "Personalsubstitute" )]
      public string gxTpr_Personalsubstitute
      {
         get {
            return gxTv_SdtWFSDTOOAData_Personalsubstitute ;
         }
         set {
            gxTv_SdtWFSDTOOAData_Personalsubstitute = value;
         }
      }

      [XmlElement(ElementName = "Returndate" )]
      public DateTime gxTpr_Returndate
      {
         get {
            return gxTv_SdtWFSDTOOAData_Returndate ;
         }
         set {
            gxTv_SdtWFSDTOOAData_Returndate = value;
         }
      }

      [XmlElement(ElementName = "Startdate" )]
      public DateTime gxTpr_Startdate
      {
         get {
            return gxTv_SdtWFSDTOOAData_Startdate ;
         }
         set {
            gxTv_SdtWFSDTOOAData_Startdate = value;
         }
      }

      [XmlElement(ElementName = "User" )]
      public string gxTpr_User
      {
         get {
            return gxTv_SdtWFSDTOOAData_User ;
         }
         set {
            gxTv_SdtWFSDTOOAData_User = value;
         }
      }

      /// <summary>
      /// A repeated call on a used instance resets the five listed fields but not
      /// Activesubstitution, which keeps its last value.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTOOAData_Message = "";
         gxTv_SdtWFSDTOOAData_Personalsubstitute = "";
         gxTv_SdtWFSDTOOAData_Returndate = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTOOAData_Startdate = (DateTime)(DateTime.MinValue);
         gxTv_SdtWFSDTOOAData_User = "";
      }

      protected int gxTv_SdtWFSDTOOAData_Activesubstitution ;
      protected string gxTv_SdtWFSDTOOAData_Message ;
      protected string gxTv_SdtWFSDTOOAData_Personalsubstitute ;
      protected DateTime gxTv_SdtWFSDTOOAData_Returndate ;
      protected DateTime gxTv_SdtWFSDTOOAData_Startdate ;
      protected string gxTv_SdtWFSDTOOAData_User ;
   }

}
