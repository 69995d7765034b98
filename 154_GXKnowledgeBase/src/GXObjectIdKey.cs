/*
 * Defines two immutable three-part keys for knowledge base objects: one built from a modification
 * time, a class and an id, and one built from a model number, a class and an id. Equals and
 * GetHashCode use all three fields, so either key can be used in hashed collections. CompareTo
 * orders keys field by field, consulting the next field only when the earlier ones tie. ToString
 * resolves the class to its prefix through GXClassInfo, for readable log and debug output.
 */
using System;
using System.Globalization;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Key of modification time, class and id, compared with the time first so that sorted keys
	/// come out in modification order.
	/// </summary>
	internal sealed class GXObjectModifiedIdKey : IComparable
	{
		private DateTime m_modified;
		private GXClass m_ObjClass;
		private int m_Id;

		public GXObjectModifiedIdKey ( DateTime modified, GXClass objClass, int id )
		{
			m_modified = modified;
			m_ObjClass = objClass;
			m_Id = id;
		}

		public DateTime Modified { get { return m_modified; } }

		public GXClass ObjClass { get { return m_ObjClass; } }

		public int Id { get { return m_Id; } }

		public override string ToString ()
		{
			return string.Format("[Modified:{0} {1}:{2}]", m_modified.ToString(CultureInfo.InvariantCulture), GXClassInfo.GetInfo (m_ObjClass).ClassPrefix, m_Id);
		}

		public override bool Equals(object obj)
		{
			// Requires the exact runtime type, so a null or a key of any other type is simply
			// unequal rather than raising an exception.
			if (obj != null && obj.GetType() == this.GetType())
			{
				GXObjectModifiedIdKey key = (GXObjectModifiedIdKey) obj;
				return (this.Modified == key.Modified) && (this.ObjClass == key.ObjClass) && (this.Id == key.Id);
			}
			return false;
		}

		public override int GetHashCode()
		{
			// XOR of the three field hashes; equal keys have identical fields, so they always
			// produce the same hash.
			return m_modified.GetHashCode() ^ m_ObjClass.GetHashCode() ^ m_Id.GetHashCode();
		}

		public int CompareTo(object obj)
		{
			if (obj is GXObjectModifiedIdKey)
			{
				int compared = 0;

				GXObjectModifiedIdKey objKey = (GXObjectModifiedIdKey) obj;
				compared = this.Modified.CompareTo (objKey.Modified);
				// The class is consulted only when the times tie, and the id only when the class
				// ties too, giving a lexicographic order.
				compared = (compared == 0) ? this.ObjClass.CompareTo (objKey.ObjClass) : compared;
				compared = (compared == 0) ? this.Id.CompareTo (objKey.Id) : compared;

				return compared;
			}
			else
			{
				// CompareTo rejects null and foreign types outright instead of ranking them.
				throw new ArgumentException("obj is not an instance of the GXObjectModifiedIdKey class.");
			}
		}
	}

	/// <summary>
	/// Key of model, class and id; the same three fields drive Equals, GetHashCode and CompareTo.
	/// </summary>
	internal sealed class GXObjectIdKey : IComparable
	{
		private int m_Model;
		private GXClass m_ObjClass;
		private int m_Id;

		public GXObjectIdKey ( int model, GXClass objClass, int id )
		{
			m_Model = model;
			m_ObjClass = objClass;
			m_Id = id;
		}

		public int Model { get { return m_Model; } }

		public GXClass ObjClass { get { return m_ObjClass; } }

		public int Id { get { return m_Id; } }

		public override string ToString ()
		{
			return string.Format("[Mdl:{0} {1}:{2}]", m_Model, GXClassInfo.GetInfo (m_ObjClass).ClassPrefix, m_Id);
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj.GetType() == this.GetType())
			{
				GXObjectIdKey key = (GXObjectIdKey) obj;
				return (this.Model == key.Model) && (this.ObjClass == key.ObjClass) && (this.Id == key.Id);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return m_Model.GetHashCode() ^ m_ObjClass.GetHashCode() ^ m_Id.GetHashCode();
		}

		public int CompareTo(object obj)
		{
			if (obj is GXObjectIdKey)
			{
				int compared = 0;

				GXObjectIdKey objKey = (GXObjectIdKey) obj;
				// Example: (model 1, class A, id 9) against (model 2, class A, id 3) gives -1 from
				// the model alone, and the ids are never compared.
				compared = this.Model.CompareTo (objKey.Model);
				compared = (compared == 0) ? this.ObjClass.CompareTo (objKey.ObjClass) : compared;
				compared = (compared == 0) ? this.Id.CompareTo (objKey.Id) : compared;

				return compared;
			}
			else
			{
				throw new ArgumentException("obj is not an instance of the GXObjectIdKey class.");
			}
		}
	}
}
