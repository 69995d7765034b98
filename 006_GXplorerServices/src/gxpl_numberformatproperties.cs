/*
 * Reads the display settings of a number from its picture. The prefix is everything before the
 * first digit mark (Z, 9 or #), and the suffix is everything after the last one. The part between
 * is checked for a comma, which turns on thousands separation, and for a point, whose following
 * characters give the decimals. The separators themselves are always "." and ","; the picture
 * never changes them.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// How the numbers of a field are shown, from its picture (e.g. "$ ZZ,ZZ9.99 %"): the decimals, the
   /// decimal and thousands separators, whether thousands are separated, and the text before and after
   /// the number. Integers have no decimals; a real without picture has two.
   /// </summary>
   public class gxpl_numberformatproperties : GXProcedure
   {
      public gxpl_numberformatproperties( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_numberformatproperties( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_GXType,
                           string aP1_Picture,
                           out int aP2_DecimalPrecision,
                           out string aP3_DecimalSeparator,
                           out string aP4_ThousandsSeparator,
                           out bool aP5_UseThousandsSeparator,
                           out string aP6_Prefix,
                           out string aP7_Suffix )
      {
         this.AVGXType = aP0_GXType;
         this.AVPicture = aP1_Picture;
         this.AVDecimalPrecision = 0;
         this.AVDecimalSeparator = "";
         this.AVThousandsSeparator = "";
         this.AVUseThousandsSeparator = false;
         this.AVPrefix = "";
         this.AVSuffix = "";
         initialize();
         executePrivate();
         aP2_DecimalPrecision = this.AVDecimalPrecision;
         aP3_DecimalSeparator = this.AVDecimalSeparator;
         aP4_ThousandsSeparator = this.AVThousandsSeparator;
         aP5_UseThousandsSeparator = this.AVUseThousandsSeparator;
         aP6_Prefix = this.AVPrefix;
         aP7_Suffix = this.AVSuffix;
      }

      void executePrivate( )
      {
         AVDecimalSeparator = ".";
         AVThousandsSeparator = ",";
         // Both searches use the same marks, so First is at most Last whenever a mark is found.
         AVFirst = AVPicture.IndexOfAny(new char[] {'Z', '9', '#'});
         AVLast = AVPicture.LastIndexOfAny(new char[] {'Z', '9', '#'});
         if ( AVFirst < 0 )
         {
            // A picture with no digit marks, including an empty one, keeps an empty prefix and
            // suffix, no thousands separation, and 2 decimals for "R" or 0 for any other type.
            AVDecimalPrecision = ((StringUtil.StrCmp(AVGXType, "R")==0) ? 2 : 0);
         }
         else
         {
            AVPrefix = AVPicture.Substring(0, AVFirst);
            AVSuffix = AVPicture.Substring(AVLast+1);
            // Example: "$ ZZ,ZZ9.99 %" has its first mark at 2 and its last at 10, so the prefix
            // is "$ ", the suffix is " %", and the number is "ZZ,ZZ9.99".
            AVNumber = AVPicture.Substring(AVFirst, AVLast-AVFirst+1);
            AVUseThousandsSeparator = (AVNumber.IndexOf(',')>=0);
            AVPoint = AVNumber.IndexOf('.');
            // In "ZZ,ZZ9.99" the point is at 6 of 9 characters, so 9 - 6 - 1 = 2 decimals. An
            // integer type gets 0 decimals even when its picture has a point.
            AVDecimalPrecision = ((AVPoint<0)||(StringUtil.StrCmp(AVGXType, "I")==0) ? 0 : AVNumber.Length-AVPoint-1);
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
         AVNumber = "";
         context.Gx_err = 0;
      }

      string AVGXType ;
      string AVPicture ;
      int AVDecimalPrecision ;
      string AVDecimalSeparator ;
      string AVThousandsSeparator ;
      bool AVUseThousandsSeparator ;
      string AVPrefix ;
      string AVSuffix ;
      int AVFirst ;
      int AVLast ;
      string AVNumber ;
      int AVPoint ;
   }

}
