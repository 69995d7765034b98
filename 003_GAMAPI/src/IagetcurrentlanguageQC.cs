/*
 * Declares a COM+ queued interface whose single execute method takes a language id string.
 */
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Programs;
namespace GAM.API
{
	[System.EnterpriseServices.InterfaceQueuing()]
	public interface IagetcurrentlanguageQC
	{
		void execute(  string aP0_LanguageId );
	}
}
