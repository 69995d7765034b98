using Jalnora.Packages.Patterns.Definition;

namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// The pattern's definition of the custom type an attribute is declared with.
	/// </summary>
	public class SpecificationCustomTypeInfo
	{
		private readonly PatternCustomTypeDefinition m_TypeDefinition;

		public SpecificationCustomTypeInfo(PatternCustomTypeDefinition typeDefinition)
		{
			m_TypeDefinition = typeDefinition;
		}

		public PatternCustomTypeDefinition TypeDefinition
		{
			get { return m_TypeDefinition; }
		}
	}
}
