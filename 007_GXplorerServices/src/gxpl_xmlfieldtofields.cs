/*
 * Turns one Field element of an XML field definition into two results: flat xmlField entries added
 * to a shared Fields collection, and a returned SDTItem tree. The reader must sit on a Field start
 * tag. Its name, description and collection attributes are read first, then the reader moves
 * forward to the matching Field end tag. A Properties child makes the item a simple one, typed
 * through gxpl_datatypeinfo. A Fields child makes it a structured one, and its nested Field
 * elements are handled by recursive calls on the same reader. Every recursion writes its leaf
 * entries to the same Fields collection, so that collection holds the leaves from every nesting
 * level.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
namespace GXplorer.Services {
   public class gxpl_xmlfieldtofields : GXProcedure
   {
      public gxpl_xmlfieldtofields( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_xmlfieldtofields( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The item created here is replaced at the start of executePrivate, so the returned item is
      /// the one built by the parse.
      /// </summary>
      public void execute( GeneXus.XML.GXXMLReader aP0_XMLReader ,
                           IGxCollection aP1_Fields ,
                           out Sdtgxpl_SDTItem aP2_SDTItem )
      {
         this.AV19XMLReader = aP0_XMLReader;
         this.AV10Fields = aP1_Fields;
         this.AV18SDTItem = new Sdtgxpl_SDTItem(context) ;
         initialize();
         executePrivate();
         aP2_SDTItem=this.AV18SDTItem;
      }

      public Sdtgxpl_SDTItem executeUdp( GeneXus.XML.GXXMLReader aP0_XMLReader ,
                                         IGxCollection aP1_Fields )
      {
         this.AV19XMLReader = aP0_XMLReader;
         this.AV10Fields = aP1_Fields;
         this.AV18SDTItem = new Sdtgxpl_SDTItem(context) ;
         initialize();
         executePrivate();
         aP2_SDTItem=this.AV18SDTItem;
         return AV18SDTItem ;
      }

      /// <summary>
      /// Copies the inputs to a new instance and runs the parse on a thread-pool thread.
      /// </summary>
      public void executeSubmit( GeneXus.XML.GXXMLReader aP0_XMLReader ,
                                 IGxCollection aP1_Fields ,
                                 out Sdtgxpl_SDTItem aP2_SDTItem )
      {
         gxpl_xmlfieldtofields objgxpl_xmlfieldtofields;
         objgxpl_xmlfieldtofields = new gxpl_xmlfieldtofields();
         objgxpl_xmlfieldtofields.AV19XMLReader = aP0_XMLReader;
         objgxpl_xmlfieldtofields.AV10Fields = aP1_Fields;
         objgxpl_xmlfieldtofields.AV18SDTItem = new Sdtgxpl_SDTItem(context) ;
         objgxpl_xmlfieldtofields.context.SetSubmitInitialConfig(context);
         objgxpl_xmlfieldtofields.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgxpl_xmlfieldtofields);
         aP2_SDTItem=this.AV18SDTItem;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_xmlfieldtofields)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         AV15Name = AV19XMLReader.GetAttributeByName("name");
         AV22Description = AV19XMLReader.GetAttributeByName("description");
         // Only the exact string "true" sets the flag; any other value leaves it false.
         AV14IsCollection = StringUtil.StrCmp(AV19XMLReader.GetAttributeByName("collection"), "true") == 0;
         AV11Fin1 = false;
         AV18SDTItem = new Sdtgxpl_SDTItem(context) ;
         // NodeType 1 is treated as a start tag and 2 as an end tag. The loop ends only at a Field
         // end tag. Nested Field end tags are read inside the recursive calls, so they never end
         // this outer loop early.
         while ( ! AV11Fin1 )
         {
            AV16nReturn = AV19XMLReader.Read();
            if ( StringUtil.StrCmp(AV19XMLReader.Name, "Properties") == 0 && AV19XMLReader.NodeType == 1 )
            {
               // gxpl_datatypeinfo is given the reader at the Properties element and returns the
               // type, default value and picture.
               new gxpl_datatypeinfo(context ).execute(  AV19XMLReader, out  AV13GXType, out  AV8DefValue, out  AV17Picture) ;
               // Name and description come from the enclosing Field's attributes, not from
               // Properties.
               AV9Field = new Sdtgxpl_xmlField(context);
               AV9Field.gxTpr_Name = AV15Name;
               AV9Field.gxTpr_Description = AV22Description;
               AV9Field.gxTpr_Type = AV13GXType;
               AV9Field.gxTpr_Defvalue = AV8DefValue;
               AV9Field.gxTpr_Picture = AV17Picture;
               AV10Fields.Add(AV9Field, 0);
               AV18SDTItem.gxTpr_Iscollection = AV14IsCollection;
               AV18SDTItem.gxTpr_Issimpleitem = true;
               AV18SDTItem.gxTpr_Name = AV15Name;
               AV18SDTItem.gxTpr_Description = AV22Description;
               AV18SDTItem.gxTpr_Type = AV13GXType;
               // The default value is also stored in the item's Simplecol.
               AV18SDTItem.gxTpr_Simplecol.Add(AV8DefValue, 0);
            }
            else
            {
               if ( StringUtil.StrCmp(AV19XMLReader.Name, "Fields") == 0 && AV19XMLReader.NodeType == 1 )
               {
                  // The inner loop only stops at a Fields end tag, and it is entered only when
                  // IsSimple is 0.
                  if ( AV19XMLReader.IsSimple == 0 )
                  {
                     AV18SDTItem.gxTpr_Iscollection = AV14IsCollection;
                     AV18SDTItem.gxTpr_Issimpleitem = false;
                     AV18SDTItem.gxTpr_Name = AV15Name;
                     AV18SDTItem.gxTpr_Description = AV22Description;
                     AV12Fin2 = false;
                     // One struct gathers all child items of this Fields element and is added to
                     // Structcol once the element closes.
                     AV21ChildSDTStruct = new Sdtgxpl_SDTStruct(context) ;
                     while ( ! AV12Fin2 )
                     {
                        AV16nReturn = AV19XMLReader.Read();
                        if ( StringUtil.StrCmp(AV19XMLReader.Name, "Field") == 0 && AV19XMLReader.NodeType == 1 )
                        {
                           // Recursion uses the same reader and Fields collection. The call
                           // returns after reading the child's Field end tag, so scanning here
                           // goes on after that child.
                           new gxpl_xmlfieldtofields(context ).execute(  AV19XMLReader,  AV10Fields, out  AV20ChildSDTItem) ;
                           AV21ChildSDTStruct.gxTpr_Items.Add(AV20ChildSDTItem, 0);
                        }
                        else
                        {
                           if ( StringUtil.StrCmp(AV19XMLReader.Name, "Fields") == 0 && AV19XMLReader.NodeType == 2 )
                           {
                              AV12Fin2 = true;
                           }
                        }
                     }
                     // Example: Field Order holding Fields with two Field children, Id and Qty,
                     // each with Properties. Fields gets entries for Id and Qty, and Order comes
                     // back as a non-simple item with one struct holding the Id and Qty items.
                     AV18SDTItem.gxTpr_Structcol.Add(AV21ChildSDTStruct, 0);
                  }
               }
               else
               {
                  if ( StringUtil.StrCmp(AV19XMLReader.Name, "Field") == 0 && AV19XMLReader.NodeType == 2 )
                  {
                     AV11Fin1 = true;
                  }
               }
            }
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors()
      {
      }

      /// <summary>
      /// Resets the work variables so an instance can run again; the inputs are left alone.
      /// </summary>
      public override void initialize( )
      {
         AV15Name = "";
         AV22Description = "";
         AV13GXType = "";
         AV8DefValue = "";
         AV17Picture = "";
         AV9Field = new Sdtgxpl_xmlField(context);
         AV21ChildSDTStruct = new Sdtgxpl_SDTStruct(context);
         AV20ChildSDTItem = new Sdtgxpl_SDTItem(context);
         /*GeneXus formulas. */
         context.Gx_err = (short)(0);
      }

      private int AV16nReturn ;
      private string AV15Name ;
      private string AV22Description ;
      private string AV13GXType ;
      private string AV8DefValue ;
      private string AV17Picture ;
      private bool AV14IsCollection ;
      private bool AV11Fin1 ;
      private bool AV12Fin2 ;
      private Sdtgxpl_SDTItem aP2_SDTItem ;
      private GeneXus.XML.GXXMLReader AV19XMLReader ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_xmlField ))]
      private IGxCollection AV10Fields ;
      private Sdtgxpl_SDTItem AV18SDTItem ;
      private Sdtgxpl_SDTItem AV20ChildSDTItem ;
      private Sdtgxpl_SDTStruct AV21ChildSDTStruct ;
      private Sdtgxpl_xmlField AV9Field ;
   }

}
