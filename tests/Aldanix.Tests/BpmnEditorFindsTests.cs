/*
 * Checks that a reusable sub-process designer, initialised from a sub-process whose border is set
 * to blue, draws its events compartment with a blue pen.
 */
using System.Drawing;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.UI.BPMNEditor;
using Xunit;

namespace Aldanix.Tests
{
	/// <summary>
	/// The process editor's (074) element designers.
	/// </summary>
	public class BpmnEditorFindsTests
	{
		public BpmnEditorFindsTests()
		{
			Jalnora.Architecture.Common.Services.Services.Provider = Jalnora.Layers.Framework.GxServiceManager.Services;
			Jalnora.Architecture.Common.Packages.PackageManager.Manager = Jalnora.Layers.Framework.GeneralPackageManager.Manager;
		}

		[Fact]
		public void ASubProcessIsDrawnWithTheBorderColourTheUserSet()
		{
			SubProcess subProcess = new SubProcess();
			subProcess.GraphicalProperties.BorderColor = Color.Blue;
			ReusableSubProcessDesigner designer = new ReusableSubProcessDesigner(subProcess);
			designer.InitializeFromModel();

			// Comparing ARGB values rather than Color structs lets the named Color.Blue match an
			// unnamed colour with the same components.
			Assert.Equal(Color.Blue.ToArgb(), designer.EventsCompartmentDesigner.Pen.Color.ToArgb());
		}
	}
}
