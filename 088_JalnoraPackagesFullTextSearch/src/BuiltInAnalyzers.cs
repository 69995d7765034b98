/*
 * Exposes one shared HTML content analyzer instance, created once with the class.
 */
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Packages.FullTextSearch
{
	public class BuiltInAnalyzers
	{
		private static IContentAnalyzer m_htmlAnalyzer = new HTMLAnalyzer();
		public static IContentAnalyzer HTML_Analyzer { get { return m_htmlAnalyzer; } }
	}
}
