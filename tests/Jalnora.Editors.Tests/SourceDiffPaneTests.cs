using Jalnora.Architecture.Common.Comparer;
using Jalnora.Packages.Comparer.UI.DiffPanes;
using Xunit;

namespace Jalnora.Editors.Tests
{
	/// <summary>
	/// The comparer's source pane (083) as a comparison fills it: a pane on a tab not shown yet (no window handle)
	/// takes its lines.
	/// </summary>
	[Collection("Host")]
	public class SourceDiffPaneTests
	{
		[Fact]
		public void APaneWithNoWindowYetTakesItsLines()
		{
			using (SourceDiffPane pane = new SourceDiffPane())
			{
				DiffViewLines lines = new DiffViewLines(DiffViewPart.Left);
				lines.AddLine("OBJECT_METADATA=\"\"", 1, NodeType.Equal);
				lines.AddLine("Customer", 2, NodeType.Modified);

				pane.Lines = lines;

				Assert.False(pane.IsHandleCreated);
				Assert.Equal(2, pane.LinesCount);
			}
		}
	}
}
