/*
 * Implements PrologRuntime with members whose bodies do nothing or return fixed values:
 * GetResponse and GetBinding return empty strings, and MoreBindings returns false.
 * LoadDefaultFiles calls LoadSource on five rule files in a fixed order.
 */
namespace Jalnora.ReverseEngineering.Core.Prolog
{
	public class PSharpRuntime : PrologRuntime
	{
		public PSharpRuntime()
		{
		}

		private void StartPsharp()
		{
		}

		public override void ExecuteCommand(string command)
		{
		}

		private void storeVariables(string command)
		{
		}

		private bool isPLVariable(string varString) 
		{
			return false;
		}
		public override string GetResponse()
		{
			
			string result = "";
			return result;
		}

		public override bool MoreBindings()
		{
			bool result = false;
			return result;
		}
		/// <summary>
		/// PDFacSharp no recupera los bindings
		/// </summary>
		private  void GetBindings()
		{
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
		/// <summary>
		/// Carga los archivos por defecto
		/// </summary>
		public override void LoadDefaultFiles()
		{
			LoadSource("user_rules.pl");
			LoadSource("aux_rules.pl");
			LoadSource("rules.pl");
			// Blocks the calling thread for 800 ms after rules.pl and before types.pl and dbms.pl
			// are passed to LoadSource.
			System.Threading.Thread.Sleep(800);
			LoadSource("types.pl");
			LoadSource("dbms.pl");

		}
	}
}
