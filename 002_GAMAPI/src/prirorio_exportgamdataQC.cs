/*
 * Runs an export job inside a serviced component that takes no part in transactions, passing all
 * three arguments through unchanged.
 */
using System ;
using GeneXus.Data;
using GeneXus.Utils;
using System.EnterpriseServices;

namespace GAM.API
{
	[Transaction(TransactionOption.NotSupported)]
	public class prirorio_exportgamdataQC : ServicedComponent, Iadp_exportgamdataQC
	{
		public void execute(string aP0_TargetDir ,
						 int aP1_RepId ,
						 String aP2_AppNameToExport )
		{
			// Failures are logged and printed but never rethrown, so callers always see a normal
			// return.
			try
			{
				prirorio_exportgamdata job = new prirorio_exportgamdata();
				job.execute(aP0_TargetDir, aP1_RepId ,aP2_AppNameToExport );
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				System.Console.WriteLine(e.ToString());
			}
		}

	}

}
