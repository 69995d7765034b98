/*
 * Describes one entity type inside a kb: its key (kb plus id), name, namespace, last object id,
 * two int flags and a Mode marker that new instances start at New. Instances are made through the
 * static CreateEntityTypeData factories, and Id and KB read and write through the current Key
 * object.
 */
using System;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.DataObjects
{
	[Serializable]
	public class EntityTypeData
	{
		protected Mode m_Mode;
		protected EntityTypeKey m_Key;
		protected string m_Name;
		protected int m_LastObjectId;
		protected string m_Namespace;
		protected int m_IsModelable;
		protected int m_IsInternalNode;
		protected EntityTypeData()
		{
			m_Key = new EntityTypeKey();
			m_Mode = Mode.New;
		}
		/// <summary>
		/// Copy constructor: gives the copy its own EntityTypeKey built from the source key.
		/// Namespace is read through its getter, so a null namespace on the source becomes an empty
		/// string on the copy.
		/// </summary>
		protected EntityTypeData(EntityTypeData entityType)
		{
			m_Key = new EntityTypeKey(entityType.Key);
			m_Name = entityType.Name;
			m_LastObjectId = entityType.LastObjectId;
			m_Namespace = entityType.Namespace;
			m_IsModelable = entityType.IsModelable;
			m_IsInternalNode = entityType.IsInternalNode;
			m_Mode = entityType.Mode;
		}
		/// <summary>
		/// Chains to the parameterless constructor so that Key exists before KB is written into it.
		/// </summary>
		protected EntityTypeData(string kB) : this()
		{
			KB = kB;
		}
		public static EntityTypeData CreateEntityTypeData()
		{
			return new EntityTypeData();
		}
		public static EntityTypeData CreateEntityTypeData(EntityTypeData entityType)
		{
			return new EntityTypeData(entityType);
		}
		public static EntityTypeData CreateEntityTypeData(string kB)
		{
			return new EntityTypeData(kB);
		}
		public EntityTypeKey Key
		{
			get
			{
				return (m_Key);
			}
			set
			{
				m_Key = value;
			}
		}
		public int Id
		{
			get
			{
				return (Key.Id);
			}
			set
			{
				Key.Id = value;
			}
		}
		public string KB
		{
			get
			{
				return (Key.KB);
			}
			set
			{
				Key.KB = value;
			}
		}
		public Mode Mode
		{
			get
			{
				return (m_Mode);
			}
			set
			{
				m_Mode = value;
			}
		}
		public string Name
		{
			get
			{
				return (m_Name);
			}
			set
			{
				m_Name = value;
			}
		}
		public int LastObjectId
		{
			get
			{
				return (m_LastObjectId);
			}
			set
			{
				m_LastObjectId = value;
			}
		}
		public string Namespace
		{
			get
			{
				// Callers never get null from this getter; an unset namespace reads as an empty
				// string.
				if (m_Namespace == null)
				{
					return ("");
				}
				return (m_Namespace);
			}
			set
			{
				m_Namespace = value;
			}
		}
		public int IsModelable
		{
			get
			{
				return (m_IsModelable);
			}
			set
			{
				m_IsModelable = value;
			}
		}
		public int IsInternalNode
		{
			get
			{
				return (m_IsInternalNode);
			}
			set
			{
				m_IsInternalNode = value;
			}
		}
		public static EntityTypeKey CreateKey(string kb, int id)
		{
			return new EntityTypeKey(kb, id);
		}
	}
}
