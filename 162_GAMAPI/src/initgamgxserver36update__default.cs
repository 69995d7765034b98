/*
 * Data store helper for the update procedure's provider; it declares no cursors, so getCursors
 * returns an empty array and the switches in getResults and setParameters have nothing to map.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.XML;
using GeneXus.Messaging;
using System.Xml.Serialization;
namespace GAM.API
{
	public class initgamgxserver36update__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			Cursor[] cursors = new Cursor[0];
			return cursors;
		}

		/// <summary>
		/// Static and built on the first getCursors call while still null, then shared by every
		/// instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			 if ( def == null )
			 {
				 def= new CursorDef[] {
				 }
				 ;
			 }
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
					  case 0 :
						   break;
			}
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			switch ( cursor )
			{
					  case 0 :
						   break;
			}
		}

	}

}
