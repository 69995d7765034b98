/*
 * Returns the folder holding this class's assembly, ending in a backslash.
 */
namespace Jalnora.TemplateEngine
{
	public class TemplateParserInfo
	{
		#region Public Methods
		public string GetTemplateParserDirectory()
		{
			return System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location)+"\\";
		}
		#endregion

	}
}
