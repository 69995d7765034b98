/*
 * Builds a key from a model, a class and an object name, used to look up and sort objects by name.
 * Equality and hashing compare names case-insensitively. CompareTo orders by model, then class,
 * then name.
 */
using System;

namespace GXKnowledgeBase
{
	internal sealed class GXObjectNameKey : IComparable
	{
		private int m_Model;
		private GXClass m_ObjClass;
		private string m_Name;

		public GXObjectNameKey ( int model, GXClass objClass, string name )
		{
			m_Model = model;
			m_ObjClass = objClass;
			m_Name = name;
		}

		public int Model { get { return m_Model; } }

		public GXClass ObjClass { get { return m_ObjClass; } }

		public string Name { get { return m_Name; } }

		public override string ToString ()
		{
			return string.Format("[Mdl:{0} {1}:{2}]", m_Model, GXClassInfo.GetInfo (m_ObjClass).ClassPrefix, m_Name);
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj.GetType() == this.GetType())
			{
				GXObjectNameKey key = (GXObjectNameKey) obj;
				// Names are lowered before comparison, so "Customer" and "CUSTOMER" in the same
				// model and class are equal keys.
				return (this.Model == key.Model) && (this.ObjClass == key.ObjClass) && (this.Name.ToLower() == key.Name.ToLower());
			}
			return false;
		}

		public override int GetHashCode()
		{
			// The name is lowered here as well, so keys that Equals treats as equal always hash
			// alike.
			return m_Model.GetHashCode() ^ m_ObjClass.GetHashCode() ^ m_Name.ToLower().GetHashCode();
		}

		public int CompareTo(object obj)
		{
			if (obj is GXObjectNameKey)
			{
				int compared = 0;

				GXObjectNameKey objKey = (GXObjectNameKey) obj;
				compared = this.Model.CompareTo (objKey.Model);
				compared = (compared == 0) ? this.ObjClass.CompareTo (objKey.ObjClass) : compared;
				// The name is reached only when model and class tie, and it uses the string's own
				// CompareTo rather than the lowered form.
				compared = (compared == 0) ? this.Name.CompareTo (objKey.Name) : compared;

				return compared;
			}
			else
			{
				throw new ArgumentException("obj is not an instance of the GXObjectNameKey class.");
			}
		}
	}
}
