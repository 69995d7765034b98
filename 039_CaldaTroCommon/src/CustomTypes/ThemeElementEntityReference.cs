/*
 * Refers to a theme element either by model entity key or, when the entity is absent, by name
 * alone. The internal setters keep the two states apart: setting a key clears the name, and
 * setting a name empties the key. IsMissingEntity is judged from the key only. Equality, hashing
 * and ToString follow whichever state holds, and GetReferences reports a dependency only for a
 * real key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.CustomTypes
{
	public class ThemeElementEntityReference<TEntity> :
		IHasEntityReferences
		where TEntity : ThemeElementKBObject
	{
		public ThemeElementEntityReference() { }

		public ThemeElementEntityReference(EntityKey key)
		{
			this.EntityKey = key;
		}

		internal ThemeElementEntityReference(string missingEntityName)
		{
			this.MissingEntityName = missingEntityName;
		}

		public bool IsMissingEntity
		{
			// A null or empty key counts as missing even when no name was set, as after the
			// default constructor.
			get { return EntityKey.IsNullOrEmpty(this.EntityKey); }
		}
		private EntityKey m_EntityKey;
		public EntityKey EntityKey
		{
			get { return m_EntityKey; }
			internal set
			{
				m_EntityKey = value;
				m_MissingEntityName = null;
			}
		}

		private string m_MissingEntityName;
		public string MissingEntityName
		{
			get { return m_MissingEntityName; }
			internal set
			{
				m_EntityKey = EntityKey.Empty;
				m_MissingEntityName = value;
			}
		}

		public TEntity GetEntity(KBModel model)
		{
			TEntity entity = null;
			if(!EntityKey.IsNullOrEmpty(m_EntityKey))
			{
				// Yields null when the object with that key is not a TEntity.
				entity = KBObject.Get(model, m_EntityKey) as TEntity;
			}
			return entity;
		}

		public override string ToString()
		{
			// For a default-constructed reference this returns a null name.
			if(this.IsMissingEntity)
				return MissingEntityName;
			return EntityKey.ToString();
		}

		public override bool Equals(object obj)
		{
			var other = obj as ThemeElementEntityReference<TEntity>;
			if(other == null)
				return false;

			if(this.IsMissingEntity)
			{
				// Two missing references are equal when their names match ignoring case; a missing
				// reference never equals a keyed one.
				return other.IsMissingEntity &&
					String.Equals(MissingEntityName, other.MissingEntityName, StringComparison.InvariantCultureIgnoreCase);
			}
			return this.EntityKey.Equals(other.EntityKey);
		}

		public override int GetHashCode()
		{
			if(this.IsMissingEntity)
			{
				if(MissingEntityName == null)
					return string.Empty.GetHashCode();
				return MissingEntityName.GetHashCode();
			}
			return this.EntityKey.GetHashCode();
		}

		public virtual IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			// Missing references report no dependency.
			if(!EntityKey.IsNullOrEmpty(this.EntityKey))
			{
				yield return new EntityReferenceTo(this.EntityKey, 1, ReferenceType.Reference);
			}
		}
	}
}
