using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>The external object gxpl_DPAccess as the programs call it: runs a data provider.</summary>
	[Serializable]
	public class Sdtgxpl_DPAccess : GxUserType
	{
		public Sdtgxpl_DPAccess( )
		{
		}

		public Sdtgxpl_DPAccess( IGxContext context )
		{
			this.context = context;
		}

		public Sdtgxpl_SDTStructCol executedataprovider( Sdtgxpl_DataproviderInfo dpInfo, IGxCollection parameters )
		{
			return new gxpl_DPAccess().ExecuteDataprovider(dpInfo, (GxObjectCollection)parameters);
		}
	}
}
