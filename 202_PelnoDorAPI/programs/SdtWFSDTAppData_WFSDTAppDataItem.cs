/*
 * Holds one application-data item: a name, type and value, a constant value with its flag, size
 * information, and the process definition and instance ids it belongs to. Each property reads and
 * writes one protected field and maps to the XML element named in its attribute. There are no
 * checks or links between the members. Both constructors call initialize, which sets the four
 * strings to empty, while the five numeric members rely on the zero default.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace PelnoDor.Programs
{
   /// <summary>The workflow engine's structure WFSDTAppData.WFSDTAppDataItem (the members its API reads and writes).</summary>
   [XmlRoot(ElementName = "WFSDTAppDataItem" )]
   [Serializable]
   public class SdtWFSDTAppData_WFSDTAppDataItem : GxUserType
   {
      public SdtWFSDTAppData_WFSDTAppDataItem( )
      {
         initialize();
      }

      public SdtWFSDTAppData_WFSDTAppDataItem( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// This is kept apart from Value. Nothing in this class uses Isconstant to choose between
      /// them, so whatever reads the item decides which one applies.
      /// </summary>
      [XmlElement(ElementName = "Constantvalue" )]
      public string gxTpr_Constantvalue
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Constantvalue ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Constantvalue = value;
         }
      }

      /// <summary>
      /// Dimension and Length are shorts serialized as plain numbers, so an XML value outside
      /// -32768 to 32767 cannot be read into them.
      /// </summary>
      [XmlElement(ElementName = "Dimension" )]
      public short gxTpr_Dimension
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Dimension ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Dimension = value;
         }
      }

      /// <summary>
      /// This is a short rather than a bool, so any value from -32768 to 32767 can be stored and
      /// serialized. The class gives no meaning to particular values.
      /// </summary>
      [XmlElement(ElementName = "Isconstant" )]
      public short gxTpr_Isconstant
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Isconstant ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Isconstant = value;
         }
      }

      [XmlElement(ElementName = "Length" )]
      public short gxTpr_Length
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Length ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Length = value;
         }
      }

      [XmlElement(ElementName = "Name" )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Name ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Name = value;
         }
      }

      [XmlElement(ElementName = "Processdefinitionid" )]
      public int gxTpr_Processdefinitionid
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Processdefinitionid ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Processdefinitionid = value;
         }
      }

      /// <summary>
      /// This is the only long member. Processdefinitionid is an int, so an instance id above
      /// 2147483647 fits here but could not be copied into that field without overflow.
      /// </summary>
      [XmlElement(ElementName = "Processinstanceid" )]
      public long gxTpr_Processinstanceid
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Processinstanceid ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Processinstanceid = value;
         }
      }

      [XmlElement(ElementName = "Type" )]
      public string gxTpr_Type
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Type ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Type = value;
         }
      }

      [XmlElement(ElementName = "Value" )]
      public string gxTpr_Value
      {
         get {
            return gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Value ;
         }
         set {
            gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Value = value;
         }
      }

      /// <summary>
      /// This resets only the strings, so calling it on an object already in use leaves the numeric
      /// members unchanged.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Constantvalue = "";
         gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Name = "";
         gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Type = "";
         gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Value = "";
      }

      protected string gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Constantvalue ;
      protected short gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Dimension ;
      protected short gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Isconstant ;
      protected short gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Length ;
      protected string gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Name ;
      protected int gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Processdefinitionid ;
      protected long gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Processinstanceid ;
      protected string gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Type ;
      protected string gxTv_SdtWFSDTAppData_WFSDTAppDataItem_Value ;
   }

}
