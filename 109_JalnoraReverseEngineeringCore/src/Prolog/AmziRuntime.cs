/*
 * A PrologRuntime whose command, load and reset members have empty bodies. GetResponse and
 * GetBinding return empty strings and MoreBindings returns false, so any caller looping over
 * bindings stops at once. LoadDefaultFiles passes seven rule files to LoadSource in a fixed order.
 */
using log4net.Repository.Hierarchy;
using log4net.Core;
using log4net;

namespace Jalnora.ReverseEngineering.Core.Prolog
{
	/// <summary>
	/// Summary description for AmziRuntime.
	/// </summary>
	public class AmziRuntime : PrologRuntime
	{
		public AmziRuntime()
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
            bool response = false;
            return response;

        }
		
		public override string GetBinding(string bindName)
		{
            string response = "";
            return response;
        }
		
		public override void LoadSource(string path)
		{

        }
		
		public override void Reset()
		{
        }
		
		/// <summary>
		/// The list matches AprilRuntime's up to actions.pl but omits xpz.pl.
		/// </summary>
		public override void LoadDefaultFiles()
		{
            this.LoadSource("user_rules.pl");
            this.LoadSource("dbms.pl");
            this.LoadSource("aux_rules.pl");
            this.LoadSource("types.pl");
            this.LoadSource("rules.pl");
            this.LoadSource("xml_io.pl");
            this.LoadSource("actions.pl");
        }
	}
}
