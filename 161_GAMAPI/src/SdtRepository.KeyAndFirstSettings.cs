/*
 * Exposes the RepId key and nine further repository values as properties. Each one is a direct get
 * and set over its own backing field, with no check or conversion. Every property carries both
 * SoapElement and XmlElement with the same element name, so SOAP-encoded and literal XML use
 * identical names.
 */
using System.Xml.Serialization;
namespace GAM.API
{
   /// <summary>
   /// The key and the first settings of the repository record, which the other parts of
   /// SdtRepository read and write through these properties.
   /// </summary>
   public partial class SdtRepository
   {
      [SoapElement( ElementName = "RepId" )]
      [XmlElement( ElementName = "RepId" )]
      public int gxTpr_Repid
      {
         get {
            return gxTv_SdtRepository_Repid ;
         }
         set {
            gxTv_SdtRepository_Repid = value;
         }
      }

      [SoapElement( ElementName = "RepGUID" )]
      [XmlElement( ElementName = "RepGUID" )]
      public string gxTpr_Repguid
      {
         get {
            return gxTv_SdtRepository_Repguid ;
         }
         set {
            gxTv_SdtRepository_Repguid = value;
         }
      }

      [SoapElement( ElementName = "RepVer" )]
      [XmlElement( ElementName = "RepVer" )]
      public string gxTpr_Repver
      {
         get {
            return gxTv_SdtRepository_Repver ;
         }
         set {
            gxTv_SdtRepository_Repver = value;
         }
      }

      [SoapElement( ElementName = "RepUpg" )]
      [XmlElement( ElementName = "RepUpg" )]
      public string gxTpr_Repupg
      {
         get {
            return gxTv_SdtRepository_Repupg ;
         }
         set {
            gxTv_SdtRepository_Repupg = value;
         }
      }

      [SoapElement( ElementName = "RepNameSpace" )]
      [XmlElement( ElementName = "RepNameSpace" )]
      public string gxTpr_Repnamespace
      {
         get {
            return gxTv_SdtRepository_Repnamespace ;
         }
         set {
            gxTv_SdtRepository_Repnamespace = value;
         }
      }

      [SoapElement( ElementName = "RepDefAutTypeName" )]
      [XmlElement( ElementName = "RepDefAutTypeName" )]
      public string gxTpr_Repdefauttypename
      {
         get {
            return gxTv_SdtRepository_Repdefauttypename ;
         }
         set {
            gxTv_SdtRepository_Repdefauttypename = value;
         }
      }

      [SoapElement( ElementName = "RepGenAud" )]
      [XmlElement( ElementName = "RepGenAud" )]
      public string gxTpr_Repgenaud
      {
         get {
            return gxTv_SdtRepository_Repgenaud ;
         }
         set {
            gxTv_SdtRepository_Repgenaud = value;
         }
      }

      [SoapElement( ElementName = "RepGenSesSta" )]
      [XmlElement( ElementName = "RepGenSesSta" )]
      public string gxTpr_Repgensessta
      {
         get {
            return gxTv_SdtRepository_Repgensessta ;
         }
         set {
            gxTv_SdtRepository_Repgensessta = value;
         }
      }

      [SoapElement( ElementName = "RepUserActType" )]
      [XmlElement( ElementName = "RepUserActType" )]
      public string gxTpr_Repuseracttype
      {
         get {
            return gxTv_SdtRepository_Repuseracttype ;
         }
         set {
            gxTv_SdtRepository_Repuseracttype = value;
         }
      }

      [SoapElement( ElementName = "RepUserActTimeOut" )]
      [XmlElement( ElementName = "RepUserActTimeOut" )]
      public short gxTpr_Repuseracttimeout
      {
         get {
            return gxTv_SdtRepository_Repuseracttimeout ;
         }
         set {
            gxTv_SdtRepository_Repuseracttimeout = value;
         }
      }

   }
}
