/*
 * Pairs an int Id with a Name string and maps them through XmlSerializer to Id and Name elements
 * under a WFSDTRole root. Construction runs initialize, so Name starts empty and Id at 0, and both
 * setters store values without checks.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTRoles.WFSDTRole (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTRole" )]
   [Serializable]
   public class SdtWFSDTRoles_WFSDTRole : GxUserType
   {
      public SdtWFSDTRoles_WFSDTRole( )
      {
         initialize();
      }

      public SdtWFSDTRoles_WFSDTRole( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Id" )]
      public int gxTpr_Id
      {
         get {
            return gxTv_SdtWFSDTRoles_WFSDTRole_Id ;
         }
         set {
            gxTv_SdtWFSDTRoles_WFSDTRole_Id = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTRoles_WFSDTRole_Name ;
         }
         set {
            gxTv_SdtWFSDTRoles_WFSDTRole_Name = value;
         }
      }

      /// <summary>
      /// Only Name is reset here; Id is left alone, so a repeated call keeps the old Id.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTRoles_WFSDTRole_Name = "";
      }

      protected int gxTv_SdtWFSDTRoles_WFSDTRole_Id ;
      protected string gxTv_SdtWFSDTRoles_WFSDTRole_Name ;
   }

}
