using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>The external object gxpl_Config as the programs call it: settings of the data stores and the year limit.</summary>
	[Serializable]
	public class Sdtgxpl_Config : GxUserType
	{
		public Sdtgxpl_Config( )
		{
		}

		public Sdtgxpl_Config( IGxContext context )
		{
			this.context = context;
		}

		public string getdbms( string dsName )
		{
			return new gxpl_Config().GetDBMS(dsName);
		}

		public string getdb2iseriesdatedatatype( string dsName )
		{
			return new gxpl_Config().GetDB2iSeriesDateDatatype(dsName);
		}

		public int getyearlimit( )
		{
			return (int)new gxpl_Config().GetYearLimit();
		}
	}
}
