/*
 * Turns the Parameter element that the reader stands on into two results: a generic SDT item that
 * describes the output structure, and a flat list of recordset fields. The first pass walks the
 * element's Field children. It hands each one to gxpl_xmlfieldtofields together with a shared
 * collection that the call fills, and the child items it returns become the items of one struct.
 * The second pass runs over that shared collection. It puts each entry on the Data axis if it is
 * numeric and on the Rows axis otherwise, numbering it within its own axis.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Reads the output of a data provider from its metadata: the reader stands on its out Parameter
   /// element, whose Field elements (nested as the output structure is) become the fields of the
   /// recordset (numbers on the data axis, the rest on the rows) and the template of the generic SDT.
   /// </summary>
   public class gxpl_readoutputsdt : GXProcedure
   {
      public gxpl_readoutputsdt( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_readoutputsdt( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( GeneXus.XML.GXXMLReader aP0_XMLReader,
                           out IGxCollection aP1_Fields,
                           out Sdtgxpl_SDTItem aP2_SDTItem )
      {
         this.AVXMLReader = aP0_XMLReader;
         this.AVFields = null;
         this.AVSDTItem = null;
         initialize();
         executePrivate();
         aP1_Fields = this.AVFields;
         aP2_SDTItem = this.AVSDTItem;
      }

      void executePrivate( )
      {
         AVXMLFields = new GxObjectCollection( context, "gxpl_xmlField", "GXplorerServices", "Sdtgxpl_xmlField", "GXplorer.Services");
         AVFields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AVSDTItem = new Sdtgxpl_SDTItem(context);
         // The item takes its name from the name attribute; only the exact text true marks a
         // collection, so True or a missing attribute gives false.
         AVSDTItem.gxTpr_Name = AVXMLReader.GetAttributeByName("name");
         AVSDTItem.gxTpr_Iscollection = (StringUtil.StrCmp(AVXMLReader.GetAttributeByName("collection"), "true")==0);
         AVSDTItem.gxTpr_Issimpleitem = false;
         AVSDTStruct = new Sdtgxpl_SDTStruct(context);
         // A simple element has no children to read, so the struct gets no items and the field
         // list stays empty.
         if ( AVXMLReader.IsSimple == 0 )
         {
            // Reading stops at a Parameter node of node type 2, or when Read reports nothing more;
            // only Field nodes of node type 1 are handed on.
            while ( ( AVXMLReader.Read() > 0 ) && ! ( ( StringUtil.StrCmp(AVXMLReader.Name, "Parameter") == 0 ) && ( AVXMLReader.NodeType == 2 ) ) )
            {
               if ( ( StringUtil.StrCmp(AVXMLReader.Name, "Field") == 0 ) && ( AVXMLReader.NodeType == 1 ) )
               {
                  new gxpl_xmlfieldtofields(context ).execute(  AVXMLReader,  AVXMLFields, out  AVChildSDTItem) ;
                  AVSDTStruct.gxTpr_Items.Add(AVChildSDTItem, 0);
               }
            }
         }
         // The struct is attached even when empty, so the item always carries exactly one struct.
         AVSDTItem.gxTpr_Structcol.Add(AVSDTStruct, 0);
         AVRowsPosition = 0;
         AVDataPosition = 0;
         AVGXV1 = 1;
         while ( AVGXV1 <= AVXMLFields.Count )
         {
            AVXMLField = ((Sdtgxpl_xmlField)AVXMLFields.Item(AVGXV1));
            AVIsNumber = (StringUtil.StrCmp(AVXMLField.gxTpr_Type, "I")==0) || (StringUtil.StrCmp(AVXMLField.gxTpr_Type, "R")==0);
            if ( AVIsNumber )
            {
               AVDataPosition = (int)(AVDataPosition+1);
            }
            else
            {
               AVRowsPosition = (int)(AVRowsPosition+1);
            }
            // When the description is empty, the field's name is used as its caption.
            new gxpl_makefield(context ).execute(  AVXMLField.gxTpr_Name,  ((StringUtil.StrCmp(AVXMLField.gxTpr_Description, "")==0) ? AVXMLField.gxTpr_Name : AVXMLField.gxTpr_Description),  AVXMLField.gxTpr_Type,  AVXMLField.gxTpr_Defvalue,  AVXMLField.gxTpr_Picture,  (AVIsNumber ? "Data" : "Rows"),  (AVIsNumber ? AVDataPosition : AVRowsPosition), out  AVField) ;
            AVFields.Add(AVField, 0);
            AVGXV1 = (int)(AVGXV1+1);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVXMLFields = new GxSimpleCollection();
         AVSDTStruct = new Sdtgxpl_SDTStruct(context);
         AVChildSDTItem = new Sdtgxpl_SDTItem(context);
         AVXMLField = new Sdtgxpl_xmlField(context);
         AVField = new Sdtgxpl_Field(context);
         context.Gx_err = 0;
      }

      GeneXus.XML.GXXMLReader AVXMLReader ;
      IGxCollection AVFields ;
      Sdtgxpl_SDTItem AVSDTItem ;
      IGxCollection AVXMLFields ;
      Sdtgxpl_SDTStruct AVSDTStruct ;
      Sdtgxpl_SDTItem AVChildSDTItem ;
      Sdtgxpl_xmlField AVXMLField ;
      Sdtgxpl_Field AVField ;
      bool AVIsNumber ;
      int AVRowsPosition ;
      int AVDataPosition ;
      int AVGXV1 ;
   }

}
