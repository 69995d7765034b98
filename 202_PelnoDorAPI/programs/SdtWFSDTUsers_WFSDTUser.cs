/*
 * Holds one user record of seven values, four strings and three shorts, that XmlSerializer maps to
 * child elements of a WFSDTUser root through the public properties. Both constructors run
 * initialize, so Email, Id, Name and Substitute start empty while Accesslevel, Blocked and
 * Outofoffice start at 0. Setters store values as given with no checks, and deserialization keeps
 * these defaults for any element the XML lacks.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTUsers.WFSDTUser (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTUser" )]
   [Serializable]
   public class SdtWFSDTUsers_WFSDTUser : GxUserType
   {
      /// <summary>
      /// XmlSerializer calls this parameterless constructor when reading XML; the inherited context
      /// stays as the base type leaves it.
      /// </summary>
      public SdtWFSDTUsers_WFSDTUser( )
      {
         initialize();
      }

      public SdtWFSDTUsers_WFSDTUser( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Accesslevel" )]
      public short gxTpr_Accesslevel
      {
         get {
            return gxTv_SdtWFSDTUsers_WFSDTUser_Accesslevel ;
         }
         set {
            gxTv_SdtWFSDTUsers_WFSDTUser_Accesslevel = value;
         }
      }

      /// <summary>
      /// Blocked and Outofoffice are shorts, so any value from -32768 to 32767 is accepted and
      /// serialized as written.
      /// </summary>
      [XmlElement(ElementName = "Blocked" )]
      public short gxTpr_Blocked
      {
         get {
            return gxTv_SdtWFSDTUsers_WFSDTUser_Blocked ;
         }
         set {
            gxTv_SdtWFSDTUsers_WFSDTUser_Blocked = value;
         }
      }

      [XmlElement(ElementName = "Email" )]
      public string gxTpr_Email
      {
         get {
            return gxTv_SdtWFSDTUsers_WFSDTUser_Email ;
         }
         set {
            gxTv_SdtWFSDTUsers_WFSDTUser_Email = value;
         }
      }

      /// <summary>
      /// Id is a string here, unlike the numeric ids of the other structures, and it starts empty;
      /// nothing checks it for uniqueness or format.
      /// </summary>
      [XmlElement(ElementName = "Id" )]
      public string gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTUsers_WFSDTUser_Id ;
         }
         set {
            gxTv_SdtWFSDTUsers_WFSDTUser_Id = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTUsers_WFSDTUser_Name ;
         }
         set {
            gxTv_SdtWFSDTUsers_WFSDTUser_Name = value;
         }
      }

      [XmlElement(ElementName = "Outofoffice" )]
      public short gxTpr_Outofoffice
      {
         get {
            return gxTv_SdtWFSDTUsers_WFSDTUser_Outofoffice ;
         }
         set {
            gxTv_SdtWFSDTUsers_WFSDTUser_Outofoffice = value;
         }
      }

      /// <summary>
      /// Substitute is free text; nothing here checks that it matches the Id of another user
      /// record.
      /// </summary>
      [XmlElement(ElementName = "Substitute" )]
      public string gxTpr_Substitute
      {
         get {
            return gxTv_SdtWFSDTUsers_WFSDTUser_Substitute ;
         }
         set {
            gxTv_SdtWFSDTUsers_WFSDTUser_Substitute = value;
         }
      }

      /// <summary>
      /// Resets the four strings; Accesslevel, Blocked and Outofoffice keep their values on a
      /// repeated call.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTUsers_WFSDTUser_Email = "";
         gxTv_SdtWFSDTUsers_WFSDTUser_Id = "";
         gxTv_SdtWFSDTUsers_WFSDTUser_Name = "";
         gxTv_SdtWFSDTUsers_WFSDTUser_Substitute = "";
      }

      protected short gxTv_SdtWFSDTUsers_WFSDTUser_Accesslevel ;
      protected short gxTv_SdtWFSDTUsers_WFSDTUser_Blocked ;
      protected string gxTv_SdtWFSDTUsers_WFSDTUser_Email ;
      protected string gxTv_SdtWFSDTUsers_WFSDTUser_Id ;
      protected string gxTv_SdtWFSDTUsers_WFSDTUser_Name ;
      protected short gxTv_SdtWFSDTUsers_WFSDTUser_Outofoffice ;
      protected string gxTv_SdtWFSDTUsers_WFSDTUser_Substitute ;
   }

}
