using System;
using System.IO;

namespace Jalnora.TemplateEngine
{
	/// <summary>
	/// Finds the file of a sub-template called by name and the value of a $name$ written in a
	/// template's code.
	/// </summary>
	public interface ITemplateResolver
	{
		string TemplateResolve(string name);
		string AttributeResolve(string name);
	}

	/// <summary>
	/// Sub-templates are named by their path (relative ones from the current folder); $name$
	/// values are environment variables (empty when not set).
	/// </summary>
	[Serializable]
	public class DefaultTemplateEngineResolver : ITemplateResolver
	{
		public string TemplateResolve(string name)
		{
			return Path.GetFullPath(name);
		}

		public string AttributeResolve(string name)
		{
			return Environment.GetEnvironmentVariable(name) ?? string.Empty;
		}
	}
}
