/*
 * Writes a value of a dimensioned relevant datum at a given index, taking an instance@name id,
 * with a single REPLACE INTO statement.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Sets a value of a dimensioned relevant datum ("instance@name"; values 1 to n).</summary>
   public class pwfdtadsetvaluebyindex : GXProcedure
   {
      public pwfdtadsetvaluebyindex( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_DataId ,
                           short aP1_Index ,
                           string aP2_Value )
      {
         this.AVDataId = aP0_DataId;
         this.AVIndex = aP1_Index;
         this.AVValue = aP2_Value;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         // REPLACE INTO overwrites a row that clashes on a unique key and otherwise inserts one,
         // so this call both changes an existing value and creates one at a new index; unlike
         // pwfdtadaddvalue, it does not read the current maximum.
         WFData.Execute(context, "REPLACE INTO wfappdata (prcinstid, appdataname, appdataindex, appdatavalue) VALUES (@p0, @p1, @p2, @p3)", instance, name, AVIndex, AVValue);
      }

      public override void initialize( )
      {
      }

      private string AVDataId ;
      private short AVIndex ;
      private string AVValue ;
   }

}
