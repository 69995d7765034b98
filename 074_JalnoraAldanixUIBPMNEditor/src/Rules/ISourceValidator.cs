/*
 * Contract for checking a source text, reporting failure through an error message.
 */
namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	public interface ISourceValidator
	{
		bool Validate(string source, out string errorMessage);
	}
}
