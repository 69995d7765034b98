/*
 * Holds a reference to a knowledge base object in one of three forms: an entity key, a live
 * KBObject, or a name-and-type key for an object that was not found. Setting EntityKey or KBObject
 * switches the reference to that form and clears the others. Type, KeyString, equality and hashing
 * read whichever form is present, preferring the key. GetKBObject resolves the reference against a
 * given model and can cache the result. Serialization writes only the key's type and id, so a
 * deserialized reference carries a key but no cached object or missing-object name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using System.ComponentModel;
using Jalnora.Common.Properties.Design;
using Jalnora.Common;

namespace Jalnora.Architecture.Common.Objects
{
    [KmwElement(Name = "ObjectReference", CustomSerializerType = typeof(KBObjectReferenceKmwSerializer))]
    [TypeConverter(typeof(KBObjectReferenceConverter))]
    [CustomPropertyFeel(Suggest = true, AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource)]
    [Serializable]
    public class KBObjectReference : IHasEntityReferences, ISerializable
    {
        /// <summary>
        /// The link types of the references a reference property declares.
        /// </summary>
        private enum RelationType
        {
            /// <summary>
            /// GetReferences casts this value to int as the link type of each reference it
            /// declares.
            /// </summary>
            To = LinkType.UsedObject
        }

        static KBObjectReference m_None;
        EntityKey m_EntityKey;
        KBObjectNameKey m_MissingObject;
        KBObject m_KBObject;

        public static KBObjectReference None
        {
            get
            {
                // Created on first access and then shared by every caller of None.
                if (m_None == null)
                {
                    m_None = new KBObjectReference(EntityKey.Empty);
                }
                return m_None;
            }
        }

        public static bool IsNone(KBObjectReference kbObjRef)
        {
            // The check goes through the EntityKey property, so when an object is cached, its key
            // is what gets compared with Empty.
            return kbObjRef == null || kbObjRef.EntityKey == EntityKey.Empty;
        }

        public KBObjectReference() { }
        public KBObjectReference(EntityKey key)
        {
            m_EntityKey = key;
        }

        public KBObjectReference(KBObject kbObject)
        {
            m_KBObject = kbObject;
        }

        public KBObjectReference(KBObjectNameKey missingObject)
        {
            m_MissingObject = missingObject;
        }
        /// <summary>
        /// Only a key is rebuilt here. A null type string gives Guid.Empty as the type, and a
        /// reference written without a key reads back without one.
        /// </summary>
        protected KBObjectReference(SerializationInfo info, StreamingContext context)
        {
            // GetInt32 throws when the name is absent, so the entries are scanned first; ObjectId
            // is present only when GetObjectData had a key to write.
            bool hasKey = false;
            foreach (SerializationEntry entry in info)
            {
                if (entry.Name == "ObjectId")
                    hasKey = true;
            }
            if (!hasKey)
                return;
            Guid objectType = Guid.Empty;
            // The type is stored as Guid text; the Guid constructor throws on text it cannot
            // parse.
            string strObjectType = info.GetString("ObjectType");
            if (strObjectType != null)
                objectType = new Guid(strObjectType);
            int objectId = info.GetInt32("ObjectId");
            m_EntityKey = new EntityKey(objectType, objectId);
        }

        /// <summary>
        /// !!!!!!!!!!!!!!
        /// !!! WARNING !!!
        /// !!!!!!!!!!!!!!
        /// 
        /// This property should be only used internally by KBObjectReferenceConverter and KBObjectReferenceKmwSerializer.
        /// </summary>
        public EntityKey EntityKey
        {
            // A cached object's key takes precedence over m_EntityKey, so the reference follows
            // the object it holds.
            get { return m_KBObject != null ? m_KBObject.Key : m_EntityKey; }
            set
            {
                // Dropping the cached object and missing name makes Type, GetName and Equals read
                // the new key.
                m_EntityKey = value;
                m_MissingObject = null;
                m_KBObject = null;
            }
        }


        internal KBObjectNameKey MissingObjectKey
        {
            get { return m_MissingObject; }
        }

        internal KBObject KBObject
        {
            get { return m_KBObject; }
            set
            {
                m_KBObject = value;
                // Assigning null clears all three fields, which leaves a reference with no key at
                // all.
                m_EntityKey = value != null ? value.Key : null;
                m_MissingObject = null;
            }
        }

        public Guid Type
        {
            get
            {
                // The order is: a non-empty key, then the missing object's type, then the
                // converter's UnknownType as a fallback.
                if (EntityKey != null && EntityKey != EntityKey.Empty)
                {
                    return EntityKey.Type;
                }
                if (m_MissingObject != null)
                {
                    return m_MissingObject.Type;
                }
                return KBObjectReferenceConverter.UnknownType;
            }
        }

        public string KeyString
        {
            get
            {
                // This follows the same order as Type and gives null when nothing is set; ToString
                // turns that null into an empty string.
                if (EntityKey != null && EntityKey != EntityKey.Empty)
                {
                    return EntityKey.ToString();
                }
                if (m_MissingObject != null)
                {
                    return m_MissingObject.ToString();
                }
                return null;
            }
        }

        public override string ToString()
        {
            return KeyString ?? string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj as KBObjectReference == null)
                return false;

            KBObjectReference other = (KBObjectReference)obj;
            // For example, two references built from equal KBObjectNameKey values and without
            // entity keys are equal through the second clause. Two references with no key and no
            // missing object compare unequal.
            return (EntityKey != null && other.EntityKey != null && EntityKey.Equals(other.EntityKey)) ||
                   (MissingObjectKey != null && other.MissingObjectKey != null && MissingObjectKey.Equals(other.MissingObjectKey));
        }

        public static bool operator ==(KBObjectReference left, KBObjectReference right)
        {
            // The casts to object keep these null checks from calling back into this operator.
            if ((object)left == null && (object)right == null)
            {
                return true;
            }

            if ((object)left == null)
            {
                return false;
            }

            // When right is null and left is not, Equals returns false.
            return left.Equals(right);
        }

        public static bool operator !=(KBObjectReference left, KBObjectReference right)
        {
            return !(left == right);
        }

        public override int GetHashCode()
        {
            // The hash uses the same precedence as Equals, so references that are equal by key
            // hash alike.
            if (EntityKey != null) return EntityKey.GetHashCode();
            if (MissingObjectKey != null) return MissingObjectKey.GetHashCode();
            return base.GetHashCode();
        }

        public string GetName(KBModel model)
        {
            // A cached object or a stored missing name is used first; only a bare key needs a
            // lookup in the model.
            if (m_KBObject != null)
            {
                return KBObjectReferenceHelper.GetName(m_KBObject);
            }
            if (m_MissingObject != null)
            {
                return m_MissingObject.ObjectName;
            }
            return KBObjectReferenceHelper.GetName(model, EntityKey);
        }

        public string GetFullQualifiedName(KBModel model)
        {
            if (m_KBObject != null)
            {
                return m_KBObject.QualifiedName.ToString();
            }
            if (m_MissingObject != null)
            {
                return m_MissingObject.QualifiedName.ToString();
            }
            return KBObjectReferenceHelper.GetFullQualifiedName(model, EntityKey);
        }

        public KBObject GetKBObject(KBModel model)
        {
            return GetKBObject(model, false);
        }

        public KBObject GetKBObject(KBModel model, bool keepCached)
        {
            KBObject obj;
            // An object cached from another model is fetched again by its key from the requested
            // model, so callers get an instance of their own model.
            if (!m_KBObject.IsNull())
            {
                //I found the object in the current model, return it.
                if (object.ReferenceEquals(m_KBObject.Model, model))
                {
                    return m_KBObject;
                }

                //strange, this can happen with System Objects I don't know why
                obj = KBObject.Get(model, m_KBObject.Key);
            }
            else if (m_EntityKey != null && m_EntityKey != EntityKey.Empty)
            {
                //this is the normal case. After the Load of the object, the KBObjectReferences are serialized and the cached KBObject is lost,
                //we only know the EntityKey of the object that I need to get again.
                obj = model.Objects.Get(m_EntityKey);
            }
            else if (m_MissingObject != null && m_MissingObject.Type != KBObjectReferenceConverter.UnknownType)
            {
                //This could happen with old objects and the object is missing. We store the type and name of the object.
                ResolveResult resolveResult;
                // The name is resolved from the root module using the stored type, and the first
                // match is taken, or null when nothing matches.
                model.Objects.ResolveName(model.RootModule, m_MissingObject.Type, m_MissingObject.ObjectName, out resolveResult);
                obj = resolveResult.Matches.Count > 0 ? resolveResult.Matches[0] : null;
            }
            else
            {
                //We can't obtain the object
                obj = null;
            }

            // With keepCached, the found object is stored through the KBObject setter, which also
            // replaces the key and clears the missing name. A failed lookup leaves the state
            // unchanged.
            if (keepCached && !obj.IsNull())
            {
                KBObject = obj;
            }
            return obj;
        }

        #region IHasReferences Members

        public virtual IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
        {
            KBObjectReferenceSettingsAttribute settings = KBObjectReferenceHelper.GetSettings(context);
            // Without settings, a Hard reference is declared. With settings, their
            // DeclareReferences value is used, and Void suppresses the reference entirely.
            if (settings == null || settings.DeclareReferences != ReferenceType.Void)
            {
                // Only the key form yields a reference, so a reference that holds only a
                // missing-object name declares nothing.
                if (EntityKey != null && EntityKey != EntityKey.Empty)
                {
                    ReferenceType referenceType = (settings != null) ? settings.DeclareReferences : ReferenceType.Hard;
                    yield return new EntityReferenceTo(this.EntityKey, (int)RelationType.To, referenceType);
                }
            }
        }
        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // When the key is null, nothing is written, and the deserialization constructor then
            // reads the reference back without a key. The missing-object name and the cached
            // object are never written.
            if (EntityKey != null)
            {
                info.AddValue("ObjectType", EntityKey.Type.ToString());
                info.AddValue("ObjectId", EntityKey.Id);
            }
        }

        #endregion

    }
}
