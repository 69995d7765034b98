/*
 * Wraps a single user id string for XML serialization under a WFSDTCollaborator root; initialize
 * sets it to empty so a fresh instance never reads null unless null is assigned.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTCollaborator (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTCollaborator" )]
   [Serializable]
   public class SdtWFSDTCollaborator : GxUserType
   {
      public SdtWFSDTCollaborator( )
      {
         initialize();
      }

      /// <summary>
      /// Keeps the given context in the inherited field; the parameterless overload leaves that
      /// field untouched.
      /// </summary>
      public SdtWFSDTCollaborator( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      [XmlElement(ElementName = "Userid" )]
      public string gxTpr_Userid
      {
         get {
            return gxTv_SdtWFSDTCollaborator_Userid ;
         }
         set {
            gxTv_SdtWFSDTCollaborator_Userid = value;
         }
      }

      public void initialize( )
      {
         gxTv_SdtWFSDTCollaborator_Userid = "";
      }

      protected string gxTv_SdtWFSDTCollaborator_Userid ;
   }

}
