/*
 * Describes the GAM data store to the GeneXus data layer with no cursors: getCursors fills a
 * shared, empty definition array once and returns an empty cursor set, so the result and parameter
 * hooks have nothing to bind.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using GeneXus.Application;
using System.Data.Common;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.Storage;
using GeneXus.Http.Client;

namespace Jalnora.Security.API.MySQL
{
	public class securitypolicy_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[]{ };
		}

		/// <summary>
		/// Static, so the empty definitions are built on the first getCursors call and shared by
		/// every instance.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef [] {
				};
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		/// <summary>
		/// With no cursors defined, there are no statement parameters to set.
		/// </summary>
		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
		}

	}

}
