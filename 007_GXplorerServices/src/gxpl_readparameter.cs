/*
 * Builds a parameter description from the Parameter element that the reader stands on. Its name,
 * description and collection flag come from the attributes, and its type and default value come
 * from gxpl_datatypeinfo once a Properties child is met. Afterwards the reader stands past the end
 * of the Parameter element, or stays where it was if the element is simple.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Reads an input parameter of a data provider from its metadata: the reader stands on its Parameter
   /// element (name, description and collection attributes), whose Properties give its type. A
   /// parameter whose type is not a simple one cannot be given a value, and ErrDsc says so.
   /// </summary>
   public class gxpl_readparameter : GXProcedure
   {
      public gxpl_readparameter( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_readparameter( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( GeneXus.XML.GXXMLReader aP0_XMLReader,
                           out Sdtgxpl_Parameter aP1_Parameter,
                           out string aP2_ErrDsc )
      {
         this.AVXMLReader = aP0_XMLReader;
         this.AVParameter = null;
         this.AVErrDsc = "";
         initialize();
         executePrivate();
         aP1_Parameter = this.AVParameter;
         aP2_ErrDsc = this.AVErrDsc;
      }

      void executePrivate( )
      {
         AVParameter = new Sdtgxpl_Parameter(context);
         AVParameter.gxTpr_Name = AVXMLReader.GetAttributeByName("name");
         AVParameter.gxTpr_Description = AVXMLReader.GetAttributeByName("description");
         // Only the exact text true marks a collection; any other value or a missing attribute
         // gives false.
         AVParameter.gxTpr_Iscollection = (StringUtil.StrCmp(AVXMLReader.GetAttributeByName("collection"), "true")==0);
         AVFound = false;
         if ( AVXMLReader.IsSimple == 0 )
         {
            // Reading stops at a Parameter node of node type 2, or when Read reports nothing more;
            // only Properties nodes of node type 1 are handed on.
            while ( ( AVXMLReader.Read() > 0 ) && ! ( ( StringUtil.StrCmp(AVXMLReader.Name, "Parameter") == 0 ) && ( AVXMLReader.NodeType == 2 ) ) )
            {
               if ( ( StringUtil.StrCmp(AVXMLReader.Name, "Properties") == 0 ) && ( AVXMLReader.NodeType == 1 ) )
               {
                  // If several Properties elements appear, the last one's type and default win;
                  // the default becomes the parameter's starting value.
                  new gxpl_datatypeinfo(context ).execute(  AVXMLReader, out  AVGXType, out  AVDefValue, out  AVPicture) ;
                  AVParameter.gxTpr_Type = AVGXType;
                  AVParameter.gxTpr_Value = AVDefValue;
                  AVFound = true;
               }
            }
         }
         // Having no Properties child, which includes every simple element, sets the error text;
         // the partly filled parameter is still returned alongside it.
         if ( ! AVFound )
         {
            AVErrDsc = "Parameter " + AVParameter.gxTpr_Name + " is not of a simple type";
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
         AVGXType = "";
         AVDefValue = "";
         AVPicture = "";
         context.Gx_err = 0;
      }

      GeneXus.XML.GXXMLReader AVXMLReader ;
      Sdtgxpl_Parameter AVParameter ;
      string AVErrDsc ;
      bool AVFound ;
      string AVGXType ;
      string AVDefValue ;
      string AVPicture ;
   }

}
