/*
 * Checks that FullName is Namespace, a dot, then the name, and only the name when no Namespace is
 * set.
 */
using Jalnora.Architecture.Language.Datatypes;
using Xunit;

namespace Jalnora.Language.Tests
{
	public class ModifierDefinitionTests
	{
		[Fact]
		public void FullNameIsTheNamespaceThenTheName()
		{
			Assert.Equal("Jalnora.iscallable", new BasicModifierDefinition("iscallable") { Namespace = "Jalnora" }.FullName);
			Assert.Equal("iscallable", new BasicModifierDefinition("iscallable").FullName);
		}
	}
}
