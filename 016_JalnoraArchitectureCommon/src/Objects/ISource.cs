/*
 * Exposes source text as a single string property that can be read and written.
 */
namespace Jalnora.Architecture.Common.Objects
{
	public interface ISource
	{
		string Source { get; set; }
	}
}
