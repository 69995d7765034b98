/*
 * Abstract base for pattern instance objects. The constructor resolves the pattern definition from
 * the engine by id. Subclasses supply the specification and the type of the part that holds the
 * instance data, which PatternPart looks up among the object's parts.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Common.Helpers.Strings;

namespace Jalnora.Packages.Patterns.Objects
{
	public abstract class PatternBase : KBObject
	{
		private KBObject m_Owner;
		private PatternDefinition m_Definition;

		public PatternBase(KBModel model, Guid type, Guid patternId) : base(model, type)
		{
			m_Definition = PatternEngine.GetPatternDefinition(patternId);
			// An empty id is allowed to leave the definition null; any other id without a
			// registered definition throws.
			if (patternId != Guid.Empty && m_Definition == null)
				throw new GxException(Messages.FormatMissingPatternDefinition(patternId));
		}

		/// <summary>
		/// Falls back to the instance itself when no owner has been set.
		/// </summary>
		public KBObject OwnerObject { get { return m_Owner ?? this; } set { m_Owner = value; } }

		public virtual PatternDefinition Definition
		{
			get { return m_Definition; }
			protected set { m_Definition = value; }
		}

		/// <summary>
		/// Yields null when no part of that type exists or the part is not a PatternBasePart.
		/// </summary>
		public PatternBasePart PatternPart { get { return this.Parts[PatternPartType] as PatternBasePart; } }

		internal abstract Specification.SpecificationRoot Specification { get; }

		protected abstract Guid PatternPartType { get; }

	}

}
