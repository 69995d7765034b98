/*
 * Defines two keys that identify a KBObject within a KBModel: KBObjectKey uses the model plus an
 * EntityKey, and KBObjectNameKey uses the model, a type Guid and a QualifiedName. Both classes
 * keep the model in a Jalnora.Common.WeakReference and read it back through Target whenever Model
 * is used. Equality compares the model and the key parts, hashing XORs those same parts, and the
 * ==/!= operators delegate to Equals. Name keys can also be ordered and parsed from a string that
 * begins with a type Guid.
 */
using System;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Resources;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectKey
	{
		/// <summary>
		/// Every use of Model, including equality, hashing, ToString and GetObject, reads this
		/// reference's Target.
		/// </summary>
		readonly Jalnora.Common.WeakReference<KBModel> m_Model;
		readonly EntityKey m_Key;
		public KBObjectKey(KBObject obj) : this(obj.Model, obj.Key)
		{
		}
		public KBObjectKey(KBModel model, EntityKey key)
		{
			m_Model = new Jalnora.Common.WeakReference<KBModel>(model);
			m_Key = key;
		}
        /// <summary>
        /// Resolves the live object by looking Key up in the model's object collection.
        /// </summary>
        public KBObject GetObject()
        {
            return Model.Objects.Get(Key);
        }
		public KBModel Model
		{
			get
			{
				return m_Model.Target;
			}
		}
		public EntityKey Key
		{
			get
			{
				return m_Key;
			}
		}
		public Guid Type
		{
			get
			{
				return Key.Type;
			}
		}
		public int Id
		{
			get
			{
				return Key.Id;
			}
		}
		public override string ToString()
		{
			// Produces "modelId-typeGuid-objectId".
			return string.Format("{0}-{1}-{2}", Model.Id, Type, Id);
		}
		public override bool Equals(object obj)
		{
			// object.Equals is reference equality, so comparing an instance with itself returns
			// true at once.
			if (base.Equals(obj)) return true;
			if (obj == null) return false;
			// Requires the exact same runtime type, so an instance of a subclass never equals a
			// KBObjectKey.
			if (GetType() != obj.GetType()) return false;
			KBObjectKey other = (KBObjectKey)obj;
			return other.Model.Equals(Model) && other.Key.Equals(Key);
		}
		public override int GetHashCode()
		{
			// XORs the hashes of the same two parts that Equals compares, so equal keys get equal
			// hashes.
			return Model.GetHashCode() ^ Key.GetHashCode();
		}
		public static bool operator ==(KBObjectKey left, KBObjectKey right)
		{
			// The object casts keep these null checks from calling this operator again. A null
			// left operand with a non-null right operand gives false; otherwise Equals decides,
			// and Equals returns false for a null argument.
			if ((object)left == null && (object)right == null) return true;
			if ((object)left == null) return false;
			return left.Equals(right);
		}
		public static bool operator !=(KBObjectKey left, KBObjectKey right)
		{
			return !(left == right);
		}
	}
    public class KBObjectNameKey : IComparable, IComparable<KBObjectNameKey>
	{
		readonly Jalnora.Common.WeakReference<KBModel> m_Model;
		readonly Guid m_Type;
		readonly QualifiedName m_QualifiedName;
		public KBObjectNameKey(IKBObject kbObject) : this(kbObject.Model, kbObject.Key.Type, kbObject.QualifiedName)
		{
		}
		public KBObjectNameKey(KBModel model, Guid type, QualifiedName qualifiedName)
		{
			m_Model = new Jalnora.Common.WeakReference<KBModel>(model);
			m_Type = type;
			m_QualifiedName = qualifiedName;
		}
		public KBModel Model
		{
			get
			{
				return m_Model.Target;
			}
		}
		public Guid Type
		{
			get
			{
				return m_Type;
			}
		}
        public KBObjectDescriptor TypeDescriptor
        {
            get
            {
                return KBObjectDescriptor.Get(Type);
            }
        }
		public QualifiedName QualifiedName
		{
			get
			{
				return m_QualifiedName;
			}
		}
		public string ObjectName
		{
			get
			{
				return this.QualifiedName.ObjectName;
			}
		}
		/// <summary>
		/// The model is passed in because the parsed string holds only a type and a name. The text
		/// after the Guid prefix becomes the QualifiedName. On failure, key is null and the method
		/// returns false.
		/// </summary>
		public static bool TryParse(string s, KBModel model, out KBObjectNameKey key)
		{
            Guid type;
            string name;
            if (GuidString.TryParseGuidPrefix(s, out type, out name))
            {
                key = new KBObjectNameKey(model, type, new QualifiedName(name));
				return true;
			}
			key = null;
			return false;
		}

		public override string ToString()
		{
			return string.Format("{0}-{1}", Type, this.QualifiedName.ToString());
		}
		/// <summary>
		/// Yields, for example, Description 'Name' when the type has a registered descriptor, and
		/// just the qualified name when it does not.
		/// </summary>
		public string GetFullName()
		{
            if (TypeDescriptor != null)
                return string.Format("{0} '{1}'", TypeDescriptor.Description, QualifiedName.ToString());

            return QualifiedName.ToString();
		}
        public override bool Equals(object obj)
        {
            if (base.Equals(obj)) return true;
            if (obj == null) return false;
            if (GetType() != obj.GetType()) return false;
            KBObjectNameKey other = (KBObjectNameKey)obj;
            return other.Model.Equals(Model) && other.Type.Equals(Type) && other.QualifiedName.Equals(QualifiedName);
        }
        /// <summary>
        /// A null argument reaches the typed overload and returns 1. A non-null argument of any
        /// other type throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj != null && (!(obj is KBObjectNameKey)))
            {
                throw new ArgumentException(Messages.FormatCannotCompareTypes(GetType().Name, obj.GetType().Name));
            }
            return CompareTo((KBObjectNameKey)obj);
        }
        /// <summary>
        /// A null key sorts before any key. Otherwise keys compare by model key, then type Guid,
        /// then qualified name, and the first non-zero result decides.
        /// </summary>
        public int CompareTo(KBObjectNameKey other)
        {
            if (other == null)
            {
                return 1;
            }
            int value;
            value = Model.Key.CompareTo(other.Model.Key);
            if (value != 0)
            {
                return value;
            }
            value = Type.CompareTo(other.Type);
            if (value != 0)
            {
                return value;
            }
            return QualifiedName.CompareTo(other.QualifiedName);
        }
        public override int GetHashCode()
        {
            // XORs the hashes of the three parts that Equals compares.
            return Model.GetHashCode() ^ Type.GetHashCode() ^ QualifiedName.GetHashCode();
        }
        public static bool operator ==(KBObjectNameKey left, KBObjectNameKey right)
        {
            if ((object)left == null && (object)right == null) return true;
            if ((object)left == null) return false;
            return left.Equals(right);
        }
        public static bool operator !=(KBObjectNameKey left, KBObjectNameKey right)
        {
            return !(left == right);
        }
    }
}
