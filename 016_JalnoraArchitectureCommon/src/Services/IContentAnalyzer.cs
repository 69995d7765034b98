using Jalnora.Common;

#pragma warning disable 1591
namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Processes indexed content.
	/// </summary>
	public interface IContentAnalyzer
	{
		void ProcessContent(IndexableContent content);
	}
}
#pragma warning restore 1591
