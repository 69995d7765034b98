/*
 * Key made of three GUIDs for object class, part and content type, with value equality. Equals and
 * GetHashCode agree, so two keys built from the same three GUIDs find the same dictionary entry.
 */
namespace Jalnora.Common.Language
{
	using System;
	using Jalnora.Architecture.Language;

	class DefinitionKey
	{
		private Guid m_ObjectClassGuid;
		private Guid m_PartGuid;
		private Guid m_ContentType;

		public DefinitionKey(Guid objectClass, Guid partGuid, Guid contentType)
		{
			ObjectClass = objectClass;
			Part = partGuid;
			ContentType = contentType;
		}
		private Guid ObjectClass
		{
			get { return m_ObjectClassGuid; }
			set { m_ObjectClassGuid = value; }
		}
		private Guid Part
		{
			get { return m_PartGuid; }
			set { m_PartGuid = value; }
		}
		private Guid ContentType
		{
			get { return m_ContentType; }
			set { m_ContentType = value; }
		}
		public override bool Equals(object obj)
		{
			// Object's own Equals compares references, so passing the same instance returns true
			// at once.
			if (base.Equals(obj))
				return true;

			if (obj == null)
				return false;

			// Exact type match, so a subclass instance never equals a plain DefinitionKey and
			// equality stays symmetric.
			if (GetType() != obj.GetType())
				return false;

			DefinitionKey that = (DefinitionKey)obj;

			if (this.ObjectClass.Equals(that.ObjectClass) &&
				(this.Part.Equals(that.Part)) &&
				(this.ContentType.Equals(that.ContentType)))
				return true;

			return false;
		}
		public override int GetHashCode()
		{
			// XOR of the three hashes. Swapping two GUIDs between fields gives the same hash, and
			// Equals still tells those keys apart.
			return ObjectClass.GetHashCode() ^ Part.GetHashCode() ^ ContentType.GetHashCode();
		}
		public static bool operator ==(DefinitionKey left, DefinitionKey right)
		{
			// Two nulls are equal and a null left side is unequal. For a non-null left, Equals
			// returns false when right is null.
			if (Object.ReferenceEquals(left, null) && Object.ReferenceEquals(right, null))
				return true;

			if (Object.ReferenceEquals(left, null))
				return false;

			return left.Equals(right);
		}
		public static bool operator !=(DefinitionKey left, DefinitionKey right)
		{
			return !(left == right);
		}

		public override string ToString()
		{
			return String.Format("{0}-{1}-{2}", ObjectClass, Part, ContentType);
		}
	}
}
