using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>
	/// The recordset cache shared by all requests of the application: Instance is the one object
	/// that holds it. Callers that change it lock nothing, as the programs that use it do.
	/// </summary>
	[Serializable]
	public class Sdtgxpl_StaticRecordsetCache : GxUserType
	{
		static readonly Sdtgxpl_StaticRecordsetCache instance = new Sdtgxpl_StaticRecordsetCache();

		public Sdtgxpl_StaticRecordsetCache( )
		{
		}

		public Sdtgxpl_StaticRecordsetCache( IGxContext context )
		{
			this.context = context;
		}

		public Sdtgxpl_StaticRecordsetCache gxTpr_Instance
		{
			get { return instance; }
		}

		public Sdtgxpl_RecordsetCache gxTpr_Recordsetcache { get; set; } = new Sdtgxpl_RecordsetCache();
	}
}
