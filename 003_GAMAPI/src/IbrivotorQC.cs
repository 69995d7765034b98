/*
 * Declares a COM+ queued interface; its void execute call takes a target directory path and app
 * name.
 */
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Programs;
namespace GAM.API
{
	[System.EnterpriseServices.InterfaceQueuing()]
	public interface IbrivotorQC
	{
		void execute(  string aP0_TargetDirPath ,  string aP1_AppName );
	}
}
