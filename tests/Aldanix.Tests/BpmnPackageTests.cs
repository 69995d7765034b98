/*
 * Tests the business processes' UI package and the process diagram view. The package must give the
 * process editor as the view of the process diagram part and declare the activity diagram context
 * menu. A view document built over a model document must show a task's name on the task's designer
 * and follow a rename. An edit built from the rename's change event must undo and redo it.
 */
using System.Linq;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.UI.BPMNEditor;
using Xunit;

namespace Aldanix.Tests
{
	/// <summary>
	/// The business processes' UI package (074): the process editor registered for the process diagram part, a
	/// task's name drawn on its shape, and the undo entry of a rename.
	/// </summary>
	public class BpmnPackageTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so the two statics are set before any package,
		/// view or designer is made in every test.
		/// </summary>
		public BpmnPackageTests()
		{
			Jalnora.Architecture.Common.Services.Services.Provider = Jalnora.Layers.Framework.GxServiceManager.Services;
			Jalnora.Architecture.Common.Packages.PackageManager.Manager = Jalnora.Layers.Framework.GeneralPackageManager.Manager;
		}

		[Fact]
		public void ThePackageGivesTheProcessEditorAsTheViewOfTheProcessDiagramPart()
		{
			Package package = new Package();
			package.Initialize(Jalnora.Layers.Framework.GxServiceManager.Services);

			Assert.IsType<BpmnEditor>(package.GetView(typeof(BusinessProcessDiagramPart).GUID));
			Assert.Contains(package.GetPackageDeclarations().Menus, menu => menu.id == "ActivityDiagramContextMenu");
		}

		[Fact]
		public void ATasksNameIsDrawnOnItsShapeAndFollowsARename()
		{
			BusinessProcessDiagramDocument document = new BusinessProcessDiagramDocument();
			Task task = new Task { Name = "Approve" };
			document.Add(task);
			BusinessProcessDiagramViewDocument view = new BusinessProcessDiagramViewDocument();
			// The test relies on setting ModelDocument to give the view a designer for the task;
			// Single fails if there is none or more than one.
			view.ModelDocument = document;

			TaskDesigner designer = view.OfType<TaskDesigner>().Single();
			Assert.Equal("Approve", designer.EventsCompartmentDesigner.Background.Text);

			// Nothing refreshes the view here, so the designer's text has to follow the model's
			// rename by itself.
			task.Name = "Ship";
			Assert.Equal("Ship", designer.EventsCompartmentDesigner.Background.Text);
		}

		[Fact]
		public void UndoingATasksRenameGivesItsOldNameBackAndRedoTheNewOne()
		{
			BusinessProcessDiagramDocument document = new BusinessProcessDiagramDocument();
			Task task = new Task { Name = "Approve" };
			document.Add(task);
			BusinessProcessDiagramViewDocument view = new BusinessProcessDiagramViewDocument();
			view.ModelDocument = document;
			GraphicalElementPropertyValueChangedEventArgs rename = null;
			// The handler is attached before the rename so that its event args are captured;
			// without it rename stays null and the edit has nothing to undo.
			document.GraphicalObjectPropertyValueChanged += (sender, e) => rename = e;

			task.Name = "Ship";
			GraphicalElementPropertyValueChangedEdit edit = new GraphicalElementPropertyValueChangedEdit(view, rename);

			edit.Undo();
			Assert.Equal("Approve", task.Name);
			edit.Redo();
			Assert.Equal("Ship", task.Name);
		}
	}
}
