/*
 * Checks that a GeneXus class method definition whose parameter namespace differs from its request
 * namespace reports the Rpc style, while the parameter keeps its own namespace.
 */
using Jalnora.EldeRen.Inspectors;
using Xunit;

namespace Inspectors.Tests
{
	/// <summary>203's reader of GeneXus 9.0 external class definitions (GX90XmlReader.cs).</summary>
	public class GX90XmlReaderTests
	{
		[Fact]
		public void AMethodWithAParameterOutsideTheRequestNamespaceIsRpc()
		{
			// The method and its parameter share this empty modifier array, so neither carries any
			// modifiers.
			var none = new GeneXusClasses_CModifierDefinition[0];
			var method = new GeneXusClasses_CMethodDefinition
			{
				MethodModifiers = new GeneXusClasses_MethodModifiers { Modifiers = none },
				_parameters = new[] { new GeneXusClasses_CParamDefinition { Name = "Id", @namespace = "urn:types", Modifiers = none } },
				RequestNamespace = "urn:service"
			};
			Assert.Equal("urn:types", method.Parameters[0].QualifiedName.Namespace);
			Assert.Equal("Rpc", method.Style);
		}
	}
}
