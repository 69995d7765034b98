/*
 * Carries a calendar's description, numeric id and name as one XML-serializable object rooted at a
 * WFSDTCalendar element. The constructors call initialize, which sets the two strings to empty; Id
 * is not touched there and so starts at the field default of zero.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTCalendar (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTCalendar" )]
   [Serializable]
   public class SdtWFSDTCalendar : GxUserType
   {
      public SdtWFSDTCalendar( )
      {
         initialize();
      }

      public SdtWFSDTCalendar( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Description" )]
      public string gxTpr_Description
      {
         get {
            return gxTv_SdtWFSDTCalendar_Description ;
         }
         set {
            gxTv_SdtWFSDTCalendar_Description = value;
         }
      }

      /// <summary>
      /// Id is a short, so it holds only -32768 to 32767; a caller with an int such as 40000 cannot
      /// assign it without an explicit cast, and in an unchecked context that cast wraps it to
      /// -25536.
      /// </summary>
      [XmlElement(ElementName = "Id" )]
      public short gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTCalendar_Id ;
         }
         set {
            gxTv_SdtWFSDTCalendar_Id = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTCalendar_Name ;
         }
         set {
            gxTv_SdtWFSDTCalendar_Name = value;
         }
      }

      public void initialize( )
      {
         gxTv_SdtWFSDTCalendar_Description = "";
         gxTv_SdtWFSDTCalendar_Name = "";
      }

      protected string gxTv_SdtWFSDTCalendar_Description ;
      protected short gxTv_SdtWFSDTCalendar_Id ;
      protected string gxTv_SdtWFSDTCalendar_Name ;
   }

}
