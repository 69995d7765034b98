using System;

namespace Jalnora.Packages.Patterns.Definition
{
	/// <summary>
	/// A pattern definition item that is of little use on its own (only holds a reference
	/// to a PatternDefinition) but is necessary to avoid having multiple copies of this
	/// PatternDefinition reference.
	/// </summary>
	public abstract class PatternDefinitionItem
	{
		private readonly PatternDefinition m_Definition;

		/// <summary>
		/// Constructs a definition item, which is the base class for <see cref="PatternElement"/>
		/// and <see cref="PatternFile"/>.
		/// </summary>
		protected PatternDefinitionItem(PatternDefinition definition)
		{
			// A definition is required; a null argument throws an ArgumentNullException.
			if (definition == null)
				throw new ArgumentNullException("definition");
			m_Definition = definition;
		}

		/// <summary>
		/// Retrieves the definition this object was instantiated from.
		/// </summary>
		public PatternDefinition Definition
		{
			get { return m_Definition; }
		}
	}
}
