using System;
using System.Collections.Generic;

using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Base of the parts an entity (a KB object, a model) is made of: an entity of the part's
	/// type that is stored as a component of its parent.
	/// </summary>
	/// <typeparam name="TParent">The type of the owner.</typeparam>
	public abstract class KBPart<TParent> : Entity, Services.ISerializableToTextWriter where TParent : Entity
	{
		private readonly TParent m_KBParent;

		protected KBPart(Model model, Guid partType, TParent parent)
			: base(model, partType)
		{
			m_KBParent = parent;
			Compound = parent;
		}

		/// <summary>
		/// The entity the part belongs to.
		/// </summary>
		public TParent KBParent
		{
			get { return m_KBParent; }
		}

		/// <summary>
		/// The references the part's data makes to other entities, without their source (the
		/// owner sets it). Parts that refer to others override it.
		/// </summary>
		public virtual IEnumerable<Jalnora.Udm.Framework.References.EntityReference> GetPartReferences()
		{
			yield break;
		}

		// Object and model parts implement the serialization themselves (they list the
		// interface again); a part of another kind has no text form.
		void Services.ISerializableToTextWriter.Serialize(System.IO.TextWriter writer)
		{
			throw new NotSupportedException();
		}

		void Services.ISerializableToTextWriter.Serialize(System.IO.TextWriter writer, SerializationMode mode)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Checks the part's data and reports problems to <paramref name="output"/>; parts with
		/// rules override it. True when the data is valid.
		/// </summary>
		public virtual bool ValidateData(OutputMessages output)
		{
			return true;
		}

		/// <summary>
		/// Validates the part (its data).
		/// </summary>
		public virtual bool Validate(OutputMessages output)
		{
			return ValidateData(output);
		}
	}
}
