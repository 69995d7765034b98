/*
 * A PrologRuntime whose constructor calls StartApril, an empty method. Its query members return an
 * empty string or false, and its command, load and reset members do nothing. LoadDefaultFiles
 * hands eight source files to LoadSource in a fixed order.
 */
namespace Jalnora.ReverseEngineering.Core.Prolog
{
	/// <summary>
	/// Summary description for AprilRuntime.
	/// </summary>
	public class AprilRuntime : PrologRuntime
	{

		public AprilRuntime()
		{
			StartApril();
		}

		private void StartApril()
		{

		}
		
		public override void ExecuteCommand(string command)
		{
			
		}
		
		public override string GetResponse()
		{
            string response = "";
            return response;
        }
		
		public override bool MoreBindings()
		{			
			return false;
		}
		
		public override string GetBinding(string bindName)
		{
			return "";
            
		}
		
		public override void LoadSource(string path)
		{

        }

		public override void Reset()
		{
		}

		public override void LoadDefaultFiles()
		{
			LoadSource("user_rules.pl");
			LoadSource("dbms.pl");
			LoadSource("aux_rules.pl");
			LoadSource("types.pl");
			LoadSource("rules.pl");
			LoadSource("xml_io.pl");
			LoadSource("actions.pl");
			// This is the one file beyond the AmziRuntime list.
			LoadSource("xpz.pl");
		}
	}
}
