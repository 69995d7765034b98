using System;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Xunit;

namespace Jalnora.Diagram.Tests
{
	/// <summary>
	/// The comparer's structure helper of a Transaction (083 TrnDiffHelper): the nodes it gives a structure.
	/// </summary>
	[Collection(Host.Collection)]
	public class TrnDiffHelperTests
	{
		readonly Host m_Host;

		public TrnDiffHelperTests(Host host)
		{
			m_Host = host;
		}

		static StructNode LevelNode(TransactionLevel level)
		{
			IStructDiffHelper helper = (IStructDiffHelper)Activator.CreateInstance(typeof(Jalnora.Packages.Comparer.UI.Services.ComparerService).Assembly
				.GetType("Jalnora.Packages.Comparer.UI.StructDiffHelpers.TrnDiffHelper"), true);
			return helper.GetNodes(level.Structure)[0].Nodes.Find("StructureLevel/" + level.Name);
		}

		/// <summary>
		/// A nested level's node lists its name, description and type, then its properties.
		/// </summary>
		[Fact]
		public void ANestedLevelsNodeListsItsProperties()
		{
			TransactionLevel line = new Transaction(m_Host.KB.DesignModel) { Name = "Invoice" }.Structure.Root.AddLevel();
			line.Name = "Line";
			line.Description = "Invoice Line";
			line.Properties.SetPropertyValue("OBJECT_METADATA", "lines");

			Assert.Equal("Name=\"Line\", Description=\"Invoice Line\", Type=\"Line\", OBJECT_METADATA=\"lines\"", LevelNode(line).ExtendedInfoString);
		}
	}
}
