/*
 * Abstract base for property objects that point at a knowledge-base object through a stored
 * reference, with equality and hashing keyed on that reference and entity references forwarded
 * from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
	public abstract class DocumentReference : PropertiesObject, IHasEntityReferences
	{
		public KBObjectReference Document
		{
			get { return GetPropertyValue<KBObjectReference>("PWFDocRef"); }
			set { SetPropertyValue("PWFDocRef", value); }
		}

		public override bool Equals(object obj)
		{
			if (!(obj is DocumentReference other))
				return false;

			// Two instances whose Document is null compare equal to each other.
			if (Document != null)
				return Document.Equals(other.Document);

			return (other.Document == null);
		}

		public override int GetHashCode()
		{
			if (Document != null)
				return Document.GetHashCode();

			return base.GetHashCode();
		}

		/// <summary>
		/// Yields no references when Document is null.
		/// </summary>
		public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			if (Document != null)
			{
				foreach (EntityReferenceTo reference in Document.GetReferences(context))
					yield return reference;
			}
		}
	}
}
